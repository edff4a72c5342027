/*
 * Checks the config version and the managed views of native violation structs. Each test fills a
 * native struct on the stack, passes its address to a wrapper constructor and compares the managed
 * fields with what was set. Values outside the native enums must throw an Exception with a fixed
 * message.
 */
using System;
using NameSpaceVTIInterfaceCLIWrapper;
using Xunit;

namespace Tests
{
	public class ViolationTests
	{
		[Fact]
		public void ConfigVersionIs3Point6()
		{
			// The version parts come back as strings, not numbers.
			Assert.Equal("3", GetVTIConfigVersion.GetMajorVersion());
			Assert.Equal("6", GetVTIConfigVersion.GetMinorVersion());
		}

		[Fact]
		public unsafe void PanelDescViolationCopiesTypeAndFlags()
		{
			VTI.PanelDesc.CPanelDescViolation native = new VTI.PanelDesc.CPanelDescViolation();
			native.m_violType = VTI.PanelDesc.tagPDViolationType.pdvtDataNotSetOrRead;
			native.m_lastValidFlags = 0x2A;
			PanelDescViolation violation = new PanelDescViolation(&native);
			Assert.Equal(panelDescViolationType.pdvtDataNotSetOrRead, violation.m_violType);
			Assert.Equal(0x2A, violation.m_lastValidFlags);
		}

		[Fact]
		public unsafe void DispResViolationCopiesAllFiveFields()
		{
			VTI.DisplayResolution.CDisplayResolutionViolation native = new VTI.DisplayResolution.CDisplayResolutionViolation();
			native.m_resValType = VTI.DisplayResolution.tagResolutionValueType.rvVerBackPorch;
			native.m_violType = VTI.DisplayResolution.tagViolationType.vtValueToSmall;
			native.m_upperLimit = 40;
			native.m_lowerLimit = 10;
			// Five distinct values, so a swapped field fails; 3 is below the lower limit 10,
			// matching vtValueToSmall.
			native.m_invalidVal = 3;
			DispResViolation violation = new DispResViolation(&native);
			Assert.Equal(resolutionValueType.rvVerBackPorch, violation.m_resValType);
			Assert.Equal(dispResViolationType.vtValueToSmall, violation.m_violType);
			Assert.Equal(40, violation.m_upperLimit);
			Assert.Equal(10, violation.m_lowerLimit);
			Assert.Equal(3, violation.m_invalidVal);
		}

		[Fact]
		public unsafe void NativeValuesWithNoManagedCaseThrow()
		{
			VTI.PanelDesc.CPanelDescViolation panel = new VTI.PanelDesc.CPanelDescViolation();
			panel.m_violType = (VTI.PanelDesc.tagPDViolationType)99;
			// C# does not allow a local whose address is taken to be used inside a lambda, so the
			// pointer is taken here and the lambda captures the pointer instead.
			VTI.PanelDesc.CPanelDescViolation* panelPointer = &panel;
			Assert.Equal("A undefined pdViolationType_t was passed.", Assert.Throws<Exception>(() => new PanelDescViolation(panelPointer)).Message);

			VTI.DisplayResolution.CDisplayResolutionViolation resolution = new VTI.DisplayResolution.CDisplayResolutionViolation();
			VTI.DisplayResolution.CDisplayResolutionViolation* resolutionPointer = &resolution;
			// The pointer refers to resolution itself, so this write is seen through it;
			// m_resValType is still 0, rvHorTotal, so only the violation type is out of range.
			resolution.m_violType = (VTI.DisplayResolution.tagViolationType)99;
			Assert.Equal("A undefined violationType_t was passed.", Assert.Throws<Exception>(() => new DispResViolation(resolutionPointer)).Message);

			// Both fields are now 99 and the expected message names resolutionValueType_t, so the
			// value type is checked before the violation type.
			resolution.m_resValType = (VTI.DisplayResolution.tagResolutionValueType)99;
			Assert.Equal("A undefined resolutionValueType_t was passed.", Assert.Throws<Exception>(() => new DispResViolation(resolutionPointer)).Message);
		}
	}
}
