/*
 * Checks the path from the native side to a managed handler registered through the wrapper.
 * Messages are raised through VTIInterface.Notify or the wrapper's static Callback, and each test
 * checks the command that comes back and the messages the handler saw.
 */
using System;
using System.Collections.Generic;
using NameSpaceVTIInterfaceCLIWrapper;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One class, so that these tests, which share the static handler, never run in parallel.
	/// </summary>
	public class CallbackTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so this list starts empty in every test and
		/// records messages in arrival order.
		/// </summary>
		private readonly List<VTIInterfaceCLIWrapper.CallbackMsg_t> seen = new List<VTIInterfaceCLIWrapper.CallbackMsg_t>();

		private void AbortOnWriteFailed(VTIInterfaceCLIWrapper.CallbackMsg_t message, out Enum cmd)
		{
			this.seen.Add(message);
			cmd = message == VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteFailed
				? VTIInterfaceCLIWrapper.CallbackCmd_t.cbcAbort
				: VTIInterfaceCLIWrapper.CallbackCmd_t.cbcNone;
		}

		[Fact]
		public void RegisteredHandlerAnswersTheNativeSide()
		{
			using (VTIInterfaceCLIWrapper wrapper = new VTIInterfaceCLIWrapper())
			{
				wrapper.SetCallback(this.AbortOnWriteFailed);
				Assert.Equal(VTI.VTIInterface.tagCallbackCmd.cbcAbort, VTI.VTIInterface.Notify(VTI.VTIInterface.tagCallbackMsg.cbmWriteFailed));
				// Notify also returns cbcNone when no handler is registered, so the check of seen
				// below is what shows the handler was called.
				Assert.Equal(VTI.VTIInterface.tagCallbackCmd.cbcNone, VTI.VTIInterface.Notify(VTI.VTIInterface.tagCallbackMsg.cbmReadFailed));
			}
			Assert.Equal(new[] { VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteFailed, VTIInterfaceCLIWrapper.CallbackMsg_t.cbmReadFailed }, this.seen.ToArray());
		}

		[Fact]
		public unsafe void NullCommandPointerStillTellsTheHandler()
		{
			using (VTIInterfaceCLIWrapper wrapper = new VTIInterfaceCLIWrapper())
			{
				wrapper.SetCallback(this.AbortOnWriteFailed);
				// A null command pointer leaves nowhere to write the answer, yet the handler must
				// still receive the message.
				VTIInterfaceCLIWrapper.Callback(VTI.VTIInterface.tagCallbackMsg.cbmWriteFailed, null);
			}
			Assert.Equal(new[] { VTIInterfaceCLIWrapper.CallbackMsg_t.cbmWriteFailed }, this.seen.ToArray());
		}

		[Fact]
		public unsafe void WithNoHandlerTheCommandIsLeftAsItWas()
		{
			using (VTIInterfaceCLIWrapper wrapper = new VTIInterfaceCLIWrapper())
			{
				wrapper.SetCallback(null);
				// Preset to cbcAbort, not cbcNone, so any write to cmd would show as a change.
				VTI.VTIInterface.tagCallbackCmd cmd = VTI.VTIInterface.tagCallbackCmd.cbcAbort;
				VTIInterfaceCLIWrapper.Callback(VTI.VTIInterface.tagCallbackMsg.cbmWriteFailed, &cmd);
				Assert.Equal(VTI.VTIInterface.tagCallbackCmd.cbcAbort, cmd);
			}
		}
	}
}
