/// <summary>
/// Translates values between the managed wrapper types and the native VTI library's types. Each
/// enum conversion is an explicit switch that maps members by name, so it does not depend on the
/// two enums having the same numeric values. The input conversion falls back to Unspecified for any
/// value it does not list, while the resolution and panel conversions throw System.Exception
/// instead. Strings cross the boundary through the native CStr export, which returns a
/// null-terminated char pointer that ToManagedString copies into a managed string. Every member is
/// static and no state is shared, so the methods can be called in any order.
/// </summary>
internal class NativeConversions {
    /// <summary>
    /// Binds to the CStr export of the native VTI library. Because of the ThisCall convention, the
    /// string pointer is passed as the implicit this argument, so it must point to a live native
    /// string object. The returned pointer refers to native memory and is only read through
    /// ToManagedString.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VTI", EntryPoint = "CStr", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* CStr(std.basic_string* strStd);
    /// <summary>
    /// Maps a native input enum value to the managed enum with the same member name; when adding an
    /// input on either side, add a case here as well.
    /// </summary>
    internal static NameSpaceVTIInterfaceCLIWrapper.VTIInput ToManagedVTIInput(VTI.VTIInterface.VTIInputs_e unmanagedVTIInput) {
        // Unspecified is preset, and the switch below has no default, so a native value that no
        // case lists (for example, one added to the native enum later) quietly becomes Unspecified
        // instead of throwing.
        NameSpaceVTIInterfaceCLIWrapper.VTIInput result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputUnspecified;
        switch (unmanagedVTIInput) {
        case VTI.VTIInterface.VTIInputs_e.EVTIInputUnspecified:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputUnspecified;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputDVI:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputDVI;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputVGA:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputVGA;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputYC:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputYC;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputCVBS:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputCVBS;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputPVI24:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputPVI24;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputVGA1:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputVGA1;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputVGA2:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputVGA2;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputPC:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputPC;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputAV1:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputAV1;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputAV2:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputAV2;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputAV3:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputAV3;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputAPIX1:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputAPIX1;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputAPIX2:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputAPIX2;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputTEST:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputTEST;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputIRVIS:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputIRVIS;
            break;
        case VTI.VTIInterface.VTIInputs_e.EVTIInputDPDM:
            result = NameSpaceVTIInterfaceCLIWrapper.VTIInput.EVTIInputDPDM;
            break;
        }
        return result;
    }
    /// <summary>
    /// The string constructor reads bytes from the CStr pointer up to the first null and decodes
    /// them with the platform's default encoding. It copies them into a new managed string, so the
    /// result stays valid whatever happens to the native buffer afterwards.
    /// </summary>
    internal static unsafe string ToManagedString(std.basic_string* strStd) {
        return new string(CStr(strStd));
    }
    /// <summary>
    /// Converts a managed resolution value selector to its native counterpart, one case for each of
    /// the twelve members. ToManagedResolutionValueType performs the inverse, so the two switches
    /// must list the same members.
    /// </summary>
    internal static VTI.DisplayResolution.tagResolutionValueType ToUnmanagedResolutionValueType(NameSpaceVTIInterfaceCLIWrapper.resolutionValueType resValTypeDotNet) {
        VTI.DisplayResolution.tagResolutionValueType result;
        switch (resValTypeDotNet) {
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorTotal:
            result = VTI.DisplayResolution.tagResolutionValueType.rvHorTotal;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorActive:
            result = VTI.DisplayResolution.tagResolutionValueType.rvHorActive;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorSyncWidth:
            result = VTI.DisplayResolution.tagResolutionValueType.rvHorSyncWidth;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorBackPorch:
            result = VTI.DisplayResolution.tagResolutionValueType.rvHorBackPorch;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorFrontPorch:
            result = VTI.DisplayResolution.tagResolutionValueType.rvHorFrontPorch;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerTotal:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerTotal;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerActive:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerActive;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerSyncWidth:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerSyncWidth;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerBackPorch:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerBackPorch;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerFrontPorch:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerFrontPorch;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerFreq:
            result = VTI.DisplayResolution.tagResolutionValueType.rvVerFreq;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvPixelFreq:
            result = VTI.DisplayResolution.tagResolutionValueType.rvPixelFreq;
            break;
        // This branch is reached only by a value outside the twelve listed members, such as an
        // integer cast to the enum. Throwing here stops an undefined selector from being passed on
        // to native code.
        default:
            throw new System.Exception("A undefined resolutionValueType was passed.");
        }
        return result;
    }
    /// <summary>
    /// The native value arrives by ref but is only read, never written. The result goes to the out
    /// parameter, which is assigned on every case that returns; the throwing default satisfies
    /// definite assignment without setting it.
    /// </summary>
    internal static void ToManagedResolutionValueType(ref VTI.DisplayResolution.tagResolutionValueType unmanagedResolutionValueType, out NameSpaceVTIInterfaceCLIWrapper.resolutionValueType managedResolutionValueType) {
        switch (unmanagedResolutionValueType) {
        case VTI.DisplayResolution.tagResolutionValueType.rvHorTotal:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorTotal;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvHorActive:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorActive;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvHorSyncWidth:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorSyncWidth;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvHorBackPorch:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorBackPorch;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvHorFrontPorch:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvHorFrontPorch;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerTotal:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerTotal;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerActive:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerActive;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerSyncWidth:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerSyncWidth;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerBackPorch:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerBackPorch;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerFrontPorch:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerFrontPorch;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvVerFreq:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvVerFreq;
            break;
        case VTI.DisplayResolution.tagResolutionValueType.rvPixelFreq:
            managedResolutionValueType = NameSpaceVTIInterfaceCLIWrapper.resolutionValueType.rvPixelFreq;
            break;
        // A native value that no case lists throws here rather than producing a default, unlike
        // ToManagedVTIInput, which quietly falls back to Unspecified.
        default:
            throw new System.Exception("A undefined resolutionValueType_t was passed.");
        }
    }
    /// <summary>
    /// Converts a managed panel description selector to the native one, covering only drive
    /// strength and drive delay. No managed-direction counterpart exists in this class.
    /// </summary>
    internal static VTI.PanelDesc.tagPanelDescValueType ToUnmanagedPanelDescValueType(NameSpaceVTIInterfaceCLIWrapper.panelDescValueType panelDescValTypeDotNet) {
        VTI.PanelDesc.tagPanelDescValueType result;
        switch (panelDescValTypeDotNet) {
        case NameSpaceVTIInterfaceCLIWrapper.panelDescValueType.pdvDriveStrength:
            result = VTI.PanelDesc.tagPanelDescValueType.pdvDriveStrength;
            break;
        case NameSpaceVTIInterfaceCLIWrapper.panelDescValueType.pdvDriveDelay:
            result = VTI.PanelDesc.tagPanelDescValueType.pdvDriveDelay;
            break;
        // Any other value, for example an integer cast to the enum, throws here, so an unmapped
        // selector never reaches native code.
        default:
            throw new System.Exception("A undefined panelDescValueType was passed.");
        }
        return result;
    }
}
