// Stand-in for the native VTI driver's interface, which can't be had here: only what the wrapper
// uses.
namespace VTI
{
	public class VTIInterface
	{
		private static System.IntPtr callback;

		public static void SetCallback(System.IntPtr callback)
		{
			VTI.VTIInterface.callback = callback;
		}

		/// <summary>
		/// Calls the registered callback as the driver does when something happens, with a command
		/// that starts at cbcNone, and returns the command as the callback left it.
		/// </summary>
		public static unsafe VTI.VTIInterface.tagCallbackCmd Notify(VTI.VTIInterface.tagCallbackMsg message)
		{
			VTI.VTIInterface.tagCallbackCmd cmd = VTI.VTIInterface.tagCallbackCmd.cbcNone;
			if (VTI.VTIInterface.callback != System.IntPtr.Zero)
			{
				((delegate* unmanaged[Cdecl]<VTI.VTIInterface.tagCallbackMsg, VTI.VTIInterface.tagCallbackCmd*, void>)VTI.VTIInterface.callback)(message, &cmd);
			}
			return cmd;
		}

		public enum tagCallbackMsg
		{
			cbmReadTimeout,
			cbmWriteTimeout,
			cbmReadFailed,
			cbmWriteFailed,
			cbmIntermediateStepProcessed
		}

		public enum tagCallbackCmd
		{
			cbcNone,
			cbcAbort
		}

		public enum VTIInputs_e
		{
			EVTIInputUnspecified,
			EVTIInputDVI,
			EVTIInputVGA,
			EVTIInputYC,
			EVTIInputCVBS,
			EVTIInputPVI24,
			EVTIInputVGA1,
			EVTIInputVGA2,
			EVTIInputPC,
			EVTIInputAV1,
			EVTIInputAV2,
			EVTIInputAV3,
			EVTIInputAPIX1,
			EVTIInputAPIX2,
			EVTIInputTEST,
			EVTIInputIRVIS,
			EVTIInputDPDM
		}
	}
}
