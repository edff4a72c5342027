/*
 * Runs the wrapper as a caller would. It prints the config version and wraps one hand-built native
 * panel description violation and one display resolution violation, printing their managed fields.
 * It then registers a managed handler, has the native side raise two messages, and prints the
 * command each comes back with.
 */
using System;
using NameSpaceVTIInterfaceCLIWrapper;

namespace Example
{
	/// <summary>
	/// Uses the wrapper as a caller does, with native objects made in the stand-in for the driver.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Marked unsafe because the wrapper constructors get the addresses of stack locals, which
		/// stay valid only while Main runs.
		/// </summary>
		static unsafe void Main()
		{
			Console.WriteLine("Config version: " + GetVTIConfigVersion.GetMajorVersion() + "." + GetVTIConfigVersion.GetMinorVersion());

			VTI.PanelDesc.CPanelDescViolation nativePanel = new VTI.PanelDesc.CPanelDescViolation();
			nativePanel.m_violType = VTI.PanelDesc.tagPDViolationType.pdvtVSyncWithoutVRate;
			nativePanel.m_lastValidFlags = 6;
			PanelDescViolation panel = new PanelDescViolation(&nativePanel);
			Console.WriteLine("Panel description violation: " + panel.m_violType + ", last valid flags " + panel.m_lastValidFlags);

			VTI.DisplayResolution.CDisplayResolutionViolation nativeResolution = new VTI.DisplayResolution.CDisplayResolutionViolation();
			nativeResolution.m_resValType = VTI.DisplayResolution.tagResolutionValueType.rvHorSyncWidth;
			nativeResolution.m_violType = VTI.DisplayResolution.tagViolationType.vtValueToLarge;
			nativeResolution.m_upperLimit = 128;
			nativeResolution.m_lowerLimit = 8;
			// 200 lies above the upper limit of 128, which fits the vtValueToLarge type set above.
			nativeResolution.m_invalidVal = 200;
			DispResViolation resolution = new DispResViolation(&nativeResolution);
			Console.WriteLine("Display resolution violation: " + resolution.m_resValType + " " + resolution.m_violType
				+ ", " + resolution.m_invalidVal + " outside " + resolution.m_lowerLimit + " to " + resolution.m_upperLimit);

			using (VTIInterfaceCLIWrapper wrapper = new VTIInterfaceCLIWrapper())
			{
				wrapper.SetCallback(Program.Notify);
				// The native side starts the command at cbcNone and returns it as the handler left
				// it, so this prints cbcAbort and the next line prints cbcNone.
				Console.WriteLine("Native side got: " + VTI.VTIInterface.Notify(VTI.VTIInterface.tagCallbackMsg.cbmWriteFailed));
				Console.WriteLine("Native side got: " + VTI.VTIInterface.Notify(VTI.VTIInterface.tagCallbackMsg.cbmIntermediateStepProcessed));
			}
		}

		/// <summary>
		/// Aborts on a failed write and lets everything else go on.
		/// </summary>
		static void Notify(VTIInterfaceCLIWrapper.CallbackMsg_t message, out Enum cmd)
		{
			Console.WriteLine("Handler saw: " + message);
			// Every message other than cbmWriteFailed gets cbcNone, so timeouts, read failures and
			// intermediate steps never abort.
			cmd = message == VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteFailed
				? VTIInterfaceCLIWrapper.CallbackCmd_t.cbcAbort
				: VTIInterfaceCLIWrapper.CallbackCmd_t.cbcNone;
		}
	}
}
