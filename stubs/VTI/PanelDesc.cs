// Stand-in for the native VTI driver's panel description types, which can't be had here: only
// what the wrapper uses.
namespace VTI.PanelDesc
{
	public struct CPanelDescViolation
	{
		public VTI.PanelDesc.tagPDViolationType m_violType;
		public byte m_lastValidFlags;
	}

	public enum tagPDViolationType
	{
		pdvtNone = 0,
		pdvtVSyncWithoutVRate = 1,
		pdvtErrorInResolution = 2,
		pdvtDataNotSetOrRead = 3
	}

	public enum tagPanelDescValueType
	{
		pdvDriveStrength,
		pdvDriveDelay
	}
}
