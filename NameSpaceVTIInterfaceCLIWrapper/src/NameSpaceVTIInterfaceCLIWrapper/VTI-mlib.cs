/*
 * Wraps a native VTI display interface for managed callers. The PanelDescViolation and
 * DispResViolation constructors read a native violation object through accessors in Module1 and
 * copy it into managed enums and fields, throwing on an unknown violation kind.
 * VTIInterfaceCLIWrapper holds the protocol, key, polarity and flag constants and bridges native
 * callbacks. SetCallback stores a managed handler in a static field, keeps a delegate to the
 * static Callback alive with a GCHandle and passes its function pointer to the native side.
 * Callback then turns each native message into a CallbackMsg_t and the handler's answer back into
 * a native command.
 */
using Microsoft.VisualC;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NameSpaceVTIInterfaceCLIWrapper
{
	/// <summary>
	/// Reports the configuration version as strings: GetMajorVersion gives "3" and GetMinorVersion
	/// gives "6".
	/// </summary>
	public class GetVTIConfigVersion
	{
		public static string GetMajorVersion()
		{
			return Convert.ToString(3);
		}

		public static string GetMinorVersion()
		{
			return Convert.ToString(6);
		}
	}

	/// <summary>
	/// Managed copy of a native panel-description violation, filled once in the constructor.
	/// </summary>
	public class PanelDescViolation
	{
		public panelDescViolationType m_violType;
		public byte m_lastValidFlags;

		/// <summary>
		/// obj must point to a valid native violation; it is only read here and not kept, so the
		/// managed object does not depend on it afterwards.
		/// </summary>
		public unsafe PanelDescViolation(VTI.PanelDesc.CPanelDescViolation* obj)
		{
			// Each native kind maps to the managed member of the same name through explicit cases
			// rather than a cast, so a native value outside the four known ones reaches the
			// default branch.
			switch (Module1.GetViolationType(obj))
			{
				case VTI.PanelDesc.tagPDViolationType.pdvtNone:
				{
					this.m_violType = panelDescViolationType.pdvtNone;
					break;
				}
				case VTI.PanelDesc.tagPDViolationType.pdvtVSyncWithoutVRate:
				{
					this.m_violType = panelDescViolationType.pdvtVSyncWithoutVRate;
					break;
				}
				case VTI.PanelDesc.tagPDViolationType.pdvtErrorInResolution:
				{
					this.m_violType = panelDescViolationType.pdvtErrorInResolution;
					break;
				}
				case VTI.PanelDesc.tagPDViolationType.pdvtDataNotSetOrRead:
				{
					this.m_violType = panelDescViolationType.pdvtDataNotSetOrRead;
					break;
				}
				default:
				{
					// Thrown before m_lastValidFlags is read, so a failed construction yields no
					// object.
					throw new Exception("A undefined pdViolationType_t was passed.");
				}
			}
			this.m_lastValidFlags = Module1.GetLastValidFlags(obj);
		}
	}

	/// <summary>
	/// Values 0 to 3 line up one to one with the cases handled in PanelDescViolation.
	/// </summary>
	public enum panelDescViolationType
	{
		pdvtDataNotSetOrRead = 3,
		pdvtErrorInResolution = 2,
		pdvtVSyncWithoutVRate = 1,
		pdvtNone = 0
	}

	public enum panelDescValueType
	{
		pdvDriveDelay = 1,
		pdvDriveStrength = 0
	}

	/// <summary>
	/// Managed copy of a native display-resolution violation: which timing value broke, how it
	/// broke, its allowed limits and the rejected value.
	/// </summary>
	public class DispResViolation
	{
		public resolutionValueType m_resValType;

		public dispResViolationType m_violType;

		public int m_upperLimit;

		public int m_lowerLimit;

		public int m_invalidVal;

		public unsafe DispResViolation(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
		{
			// The native value type is read into a local first because the conversion takes it by
			// ref.
			VTI.DisplayResolution.tagResolutionValueType resolutionValue = Module1.GetResolutionValueType(obj);
			// The conversion of the value type is done by NativeConversions and written straight into
			// m_resValType.
			NativeConversions.ToManagedResolutionValueType(ref resolutionValue, out this.m_resValType);
			// As in PanelDescViolation, an unknown native kind throws instead of being cast.
			switch (Module1.GetViolationType(obj))
			{
				case VTI.DisplayResolution.tagViolationType.vtNone:
				{
					this.m_violType = dispResViolationType.vtNone;
					break;
				}
				case VTI.DisplayResolution.tagViolationType.vtValueToSmall:
				{
					this.m_violType = dispResViolationType.vtValueToSmall;
					break;
				}
				case VTI.DisplayResolution.tagViolationType.vtValueToLarge:
				{
					this.m_violType = dispResViolationType.vtValueToLarge;
					break;
				}
				case VTI.DisplayResolution.tagViolationType.vtInvalidResolutionType:
				{
					this.m_violType = dispResViolationType.vtInvalidResolutionType;
					break;
				}
				case VTI.DisplayResolution.tagViolationType.vtNotModifiable:
				{
					this.m_violType = dispResViolationType.vtNotModifiable;
					break;
				}
				default:
				{
					throw new Exception("A undefined violationType_t was passed.");
				}
			}

			// The limits and the invalid value are read only after the kind has been mapped, so
			// they are never read for an unknown kind.
			this.m_upperLimit = Module1.GetUpperLimit(obj);
			this.m_lowerLimit = Module1.GetLowerLimit(obj);
			this.m_invalidVal = Module1.GetInvalidValue(obj);
		}
	}

	public enum dispResViolationType
	{
		vtNotModifiable = 4,
		vtInvalidResolutionType = 3,
		vtValueToLarge = 2,
		vtValueToSmall = 1,
		vtNone = 0
	}

	/// <summary>
	/// Horizontal timing values take 0 to 4, vertical ones 5 to 9, then vertical frequency 10 and
	/// pixel frequency 11.
	/// </summary>
	public enum resolutionValueType
	{
		rvPixelFreq = 11,
		rvVerFreq = 10,
		rvVerFrontPorch = 9,
		rvVerBackPorch = 8,
		rvVerSyncWidth = 7,
		rvVerActive = 6,
		rvVerTotal = 5,
		rvHorFrontPorch = 4,
		rvHorBackPorch = 3,
		rvHorSyncWidth = 2,
		rvHorActive = 1,
		rvHorTotal = 0
	}

	/// <summary>
	/// Instances share one managed handler through a static field, so the last SetCallback call on
	/// any instance decides which handler Callback reaches.
	/// </summary>
	public class VTIInterfaceCLIWrapper : IDisposable
	{
		public const ushort ProtocolRevision1 = 1;

		/// <summary>
		/// Key constants are single bits of a 16-bit mask, so a set of keys is their OR; KeyUp |
		/// KeyDown gives 48, and KeyNone, 0, means no key.
		/// </summary>
		public const ushort KeyNone = 0;

		public const ushort KeyCol2Row2 = 256;

		public const ushort KeyCol2Row1 = 128;

		public const ushort KeyCol2Row0 = 64;

		public const ushort KeyDown = 32;

		public const ushort KeyUp = 16;

		public const ushort KeyCol1Row0 = 8;

		public const ushort KeyMenu = 4;

		public const ushort KeyNext = 2;

		public const ushort KeyOptions = 1;

		public const ushort KeyBasic = 32768;

		public const ushort KeySetup = 16384;

		public const ushort KeyOnOff = 8192;

		public const ushort KeyContrastUp = 4096;

		public const ushort KeyContrastDown = 2048;

		public const ushort KeySaturationUp = 1024;

		public const ushort KeySaturationDown = 512;

		/// <summary>
		/// Polarity constants are single bits of one byte; for example cPolHSLow | cPolVSLow is 3.
		/// </summary>
		public const byte cPolHSLow = 1;

		public const byte cPolVSLow = 2;

		public const byte cPolCLKLow = 4;

		public const byte cPolDELow = 8;

		public const byte cPolPWMLow = 16;

		public const byte cPolPWMENLow = 32;

		/// <summary>
		/// Flag constants are likewise single bits that combine in one byte.
		/// </summary>
		public const byte cFlagFreeRunDE = 1;

		public const byte cFlagHFlip = 2;

		public const byte cFlagVFlip = 4;

		public const byte cFlagFrameRate = 8;

		public const byte cFlagFrameSync = 16;

		public const byte cFlagEdidNative = 32;

		/// <summary>
		/// Unlike the flags above, these selectors are consecutive numbers 0 to 6, so ORing two of
		/// them gives another selector rather than a set: CcflDuty | CcflCurrent is 3, MaxDimPwm.
		/// </summary>
		public const byte cFSParamSel_CcflFreq = 0;

		public const byte cFSParamSel_CcflDuty = 1;

		public const byte cFSParamSel_CcflCurrent = 2;

		public const byte cFSParamSel_MaxDimPwm = 3;

		public const byte cFSParamSel_PllDevice = 4;

		public const byte cFSParamSel_InputMask = 5;

		public const byte cFSParamSel_TftFreqPitch = 6;

		public const uint VtiMaxInputs = 16u;

		public const uint StdCmdRepeats = 10u;

		public const uint StdWriteTimeout = 100u;

		public const uint StdReadTimeout = 1000u;

		public const uint StdRemoteCtrlSendDelay = 250u;

		public const uint StdRestartTime = 2000u;

		public const uint PanelNameLength = 20u;

		/// <summary>
		/// Throw-source selectors run 0 to 3; the selection, polarity and behaviour constants below
		/// are also plain numbered choices.
		/// </summary>
		public const byte IhOutMuxThrowSrc_Dim = 0;

		public const byte IhOutMuxThrowSrc_Cts = 1;

		public const byte IhOutMuxThrowSrc_InSig = 2;

		public const byte IhOutMuxThrowSrc_Cmd = 3;

		public const byte IhOutMuxSelection_ImgCutter = 0;

		public const byte IhOutMuxSelection_FirstCtrlUnit = 1;

		public const byte IhOutMuxThrowSrcPol_Low = 0;

		public const byte IhOutMuxThrowSrcPol_High = 1;

		public const byte IhOutMuxThrowSrcBehav_Static = 0;

		public const byte IhOutMuxThrowSrcBehav_Toggle = 1;

		public const byte IhOutMuxThrowSrcBehav_ToggleCirc = 2;

		public const uint IhOutMuxStdControlUnitCnt = 1u;

		public const byte IhOptValCnt = 2;

		public const byte IhOptFlagCnt = 8;

		/// <summary>
		/// Static, so it is shared by every instance and read by the static Callback; it stays null
		/// until SetCallback is first called.
		/// </summary>
		private static VTIInterfaceCLIWrapper.DelegateManagedNotify g_delManNotify;

		private object m_LockVTI;

		/// <summary>
		/// Kept in a field as well as in m_gchUnman, so the delegate whose function pointer the
		/// native side holds stays reachable.
		/// </summary>
		private VTIInterfaceCLIWrapper.DelegateUnmanagedNotify m_delUnmanNotify;

		/// <summary>
		/// Normal GCHandle that keeps m_delUnmanNotify from being collected; UnsetCallback and
		/// Dispose free it.
		/// </summary>
		private GCHandle m_gchUnman;

		/// <summary>
		/// Entry point for the native side, called with the native message and an optional pointer
		/// that receives the reply command.
		/// </summary>
		public static unsafe void Callback(VTI.VTIInterface.tagCallbackMsg message, VTI.VTIInterface.tagCallbackCmd* cmd)
		{
			// Starts at cbmReadTimeout, value 0, so a native message not matched by the switch
			// reaches the handler as cbmReadTimeout.
			VTIInterfaceCLIWrapper.CallbackMsg_t managedMessage = new VTIInterfaceCLIWrapper.CallbackMsg_t();
			Enum managedCommand = null;
			if (VTIInterfaceCLIWrapper.g_delManNotify != null)
			{
				// Preset to cbcNone before the handler runs.
				managedCommand = VTIInterfaceCLIWrapper.CallbackCmd_t.cbcNone;
				switch (message)
				{
					case VTI.VTIInterface.tagCallbackMsg.cbmReadTimeout:
					{
						managedMessage = VTIInterfaceCLIWrapper.CallbackMsg_t.cbmReadTimeout;
						break;
					}
					case VTI.VTIInterface.tagCallbackMsg.cbmWriteTimeout:
					{
						managedMessage = VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteTimeout;
						break;
					}
					case VTI.VTIInterface.tagCallbackMsg.cbmReadFailed:
					{
						managedMessage = VTIInterfaceCLIWrapper.CallbackMsg_t.cbmReadFailed;
						break;
					}
					case VTI.VTIInterface.tagCallbackMsg.cbmWriteFailed:
					{
						managedMessage = VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteFailed;
						break;
					}
					case VTI.VTIInterface.tagCallbackMsg.cbmIntermediateStepProcessed:
					{
						managedMessage = VTIInterfaceCLIWrapper.CallbackMsg_t.cbmIntermediateStepProcessed;
						break;
					}
				}
				// The handler leaves its answer in managedCommand, which the cast below unboxes as
				// a CallbackCmd_t.
				VTIInterfaceCLIWrapper.g_delManNotify(managedMessage, out managedCommand);
				// A null cmd gets no reply; otherwise only cbcAbort is passed on as abort, and
				// every other answer becomes cbcNone.
				if (cmd != null)
				{
					*cmd = ((VTIInterfaceCLIWrapper.CallbackCmd_t)managedCommand == VTIInterfaceCLIWrapper.CallbackCmd_t.cbcAbort
						? VTI.VTIInterface.tagCallbackCmd.cbcAbort
						: VTI.VTIInterface.tagCallbackCmd.cbcNone);
				}
			}
		}

		/// <summary>
		/// Only creates the lock object; no callback is registered until SetCallback.
		/// </summary>
		public VTIInterfaceCLIWrapper()
		{
			this.m_LockVTI = new object();
		}

		/// <summary>
		/// Frees the handle of an earlier registration, so repeated SetCallback calls do not leave
		/// earlier delegates held.
		/// </summary>
		private void UnsetCallback()
		{
			if (this.m_gchUnman.IsAllocated)
			{
				this.m_gchUnman.Free();
			}
		}

		/// <summary>
		/// Registers the managed handler that Callback hands the native messages to, and hands
		/// Callback to the native interface. A null handler leaves the native commands untouched.
		/// </summary>
		public unsafe void SetCallback(VTIInterfaceCLIWrapper.DelegateManagedNotify delManNotify)
		{
			this.UnsetCallback();
			// Replaces the handler for all instances, not just this one.
			VTIInterfaceCLIWrapper.g_delManNotify = delManNotify;
			this.m_delUnmanNotify = new VTIInterfaceCLIWrapper.DelegateUnmanagedNotify(VTIInterfaceCLIWrapper.Callback);
			// Allocated before the pointer is handed over, so the delegate is already held when
			// the native side can first call it.
			this.m_gchUnman = GCHandle.Alloc(this.m_delUnmanNotify);
			VTI.VTIInterface.SetCallback(Marshal.GetFunctionPointerForDelegate(this.m_delUnmanNotify));
		}

		/// <summary>
		/// Only the disposing path frees the handle; with false nothing is released.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (this.m_gchUnman.IsAllocated)
				{
					this.m_gchUnman.Free();
				}
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public enum CallbackCmd_t
		{
			cbcAbort = 1,
			cbcNone = 0
		}

		public enum CallbackMsg_t
		{
			cbmIntermediateStepProcessed = 4,
			cbmWriteFailed = 3,
			cbmReadFailed = 2,
			cbmWriteTimeout = 1,
			cbmReadTimeout = 0
		}

		public enum ComResponse_t
		{
			EComTimeout = 3,
			EComReadSuccess = 2,
			EComWriteSuccess = 1,
			EComNone = 0
		}

		/// <summary>
		/// cmd is typed Enum, so Callback has to unbox it before mapping it to a native command.
		/// </summary>
		public delegate void DelegateManagedNotify(VTIInterfaceCLIWrapper.CallbackMsg_t message, out Enum cmd);

		/// <summary>
		/// Shape of the native callback whose function pointer is passed to
		/// VTI.VTIInterface.SetCallback.
		/// </summary>
		public unsafe delegate void DelegateUnmanagedNotify(VTI.VTIInterface.tagCallbackMsg message, VTI.VTIInterface.tagCallbackCmd* cmd);

		public enum VTIAuxSrcDependency_t
		{
			asdVTI = 2,
			asdCppCommon = 1,
			asdDisplayAVR = 0
		}
	}

	/// <summary>
	/// Named resolutions start at 4, and userDefined, 12, follows the presets.
	/// </summary>
	public enum resolution
	{
		WQVGA = 4,
		VGA = 5,
		SVGA = 6,
		XGAP = 7,
		XGA = 8,
		WXGAP = 9,
		SXGA = 10,
		UXGA = 11,
		userDefined = 12
	}

	/// <summary>
	/// Values run without gaps from 0, unspecified, to 16.
	/// </summary>
	public enum VTIInput
	{
		EVTIInputUnspecified = 0,
		EVTIInputDVI = 1,
		EVTIInputVGA = 2,
		EVTIInputYC = 3,
		EVTIInputCVBS = 4,
		EVTIInputPVI24 = 5,
		EVTIInputVGA1 = 6,
		EVTIInputVGA2 = 7,
		EVTIInputPC = 8,
		EVTIInputAV1 = 9,
		EVTIInputAV2 = 10,
		EVTIInputAV3 = 11,
		EVTIInputAPIX1 = 12,
		EVTIInputAPIX2 = 13,
		EVTIInputTEST = 14,
		EVTIInputIRVIS = 15,
		EVTIInputDPDM = 16
	}
}

namespace std
{
	/// <summary>
	/// Opaque 28-byte value laid out sequentially; managed code only passes pointers to it to the
	/// helpers below.
	/// </summary>
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size=28)]
	[UnsafeValueType]
	internal struct basic_string
	{
		/// <summary>
		/// Forwards both pointers unchanged to Module1.CopyConstruct.
		/// </summary>
		public static unsafe void CopyConstruct(basic_string* target, basic_string* source)
		{
			Module1.CopyConstruct(target, source);
		}

		public static unsafe void Destruct(basic_string* target)
		{
			Module1.Destruct(target);
		}
	}
}
