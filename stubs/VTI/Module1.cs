// Stand-in for the C++ runtime pieces that the wrapper calls, which can't be had here: the
// accessors of the native violation objects and the copy and destruction of a native value.
internal static class Module1
{
	internal static unsafe VTI.PanelDesc.tagPDViolationType oh(VTI.PanelDesc.CPanelDescViolation* obj)
	{
		return obj->m_violType;
	}

	internal static unsafe byte oi(VTI.PanelDesc.CPanelDescViolation* obj)
	{
		return obj->m_lastValidFlags;
	}

	internal static unsafe VTI.DisplayResolution.tagResolutionValueType nv(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_resValType;
	}

	internal static unsafe VTI.DisplayResolution.tagViolationType nw(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_violType;
	}

	internal static unsafe int nx(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_upperLimit;
	}

	internal static unsafe int ny(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_lowerLimit;
	}

	internal static unsafe int nz(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_invalidVal;
	}

	internal static unsafe void kb(std.NativeValue* target, std.NativeValue* source)
	{
		*target = *source;
	}

	internal static unsafe void kc(std.NativeValue* target)
	{
		*target = default(std.NativeValue);
	}
}
