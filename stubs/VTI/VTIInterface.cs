// Stand-in for the native VTI driver's interface, which can't be had here: only what the wrapper
// uses.
namespace VTI
{
	public class VTIInterface
	{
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
