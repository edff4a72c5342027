// Stand-in for the native VTI driver's display resolution types, which can't be had here: only
// what the wrapper uses.
namespace VTI.DisplayResolution
{
	public struct CDisplayResolutionViolation
	{
		public VTI.DisplayResolution.tagResolutionValueType m_resValType;
		public VTI.DisplayResolution.tagViolationType m_violType;
		public int m_upperLimit;
		public int m_lowerLimit;
		public int m_invalidVal;
	}

	public enum tagResolutionValueType
	{
		rvHorTotal,
		rvHorActive,
		rvHorSyncWidth,
		rvHorBackPorch,
		rvHorFrontPorch,
		rvVerTotal,
		rvVerActive,
		rvVerSyncWidth,
		rvVerBackPorch,
		rvVerFrontPorch,
		rvVerFreq,
		rvPixelFreq
	}

	public enum tagViolationType
	{
		vtNone,
		vtValueToSmall,
		vtValueToLarge,
		vtInvalidResolutionType,
		vtNotModifiable
	}
}
