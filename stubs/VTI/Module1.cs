// Stand-in for the C++ runtime pieces that the wrapper calls, which can't be had here: the
// accessors of the native violation objects and the copy and destruction of a native string.
internal static class Module1
{
	internal static unsafe VTI.PanelDesc.tagPDViolationType GetViolationType(VTI.PanelDesc.CPanelDescViolation* obj)
	{
		return obj->m_violType;
	}

	internal static unsafe byte GetLastValidFlags(VTI.PanelDesc.CPanelDescViolation* obj)
	{
		return obj->m_lastValidFlags;
	}

	internal static unsafe VTI.DisplayResolution.tagResolutionValueType GetResolutionValueType(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_resValType;
	}

	internal static unsafe VTI.DisplayResolution.tagViolationType GetViolationType(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_violType;
	}

	internal static unsafe int GetUpperLimit(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_upperLimit;
	}

	internal static unsafe int GetLowerLimit(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_lowerLimit;
	}

	internal static unsafe int GetInvalidValue(VTI.DisplayResolution.CDisplayResolutionViolation* obj)
	{
		return obj->m_invalidVal;
	}

	internal static unsafe void CopyConstruct(std.basic_string* target, std.basic_string* source)
	{
		*target = *source;
	}

	internal static unsafe void Destruct(std.basic_string* target)
	{
		*target = default(std.basic_string);
	}
}
