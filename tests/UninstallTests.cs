using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
	public class UninstallTests
	{
		[Fact]
		public void StartHasMsiExecUninstallTheProduct()
		{
			// xunit shadow-copies under Mono, so the repo is found from the base directory: tests/bin/Debug/net48/.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
			ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(root, "Uninstall", "bin", "Debug", "net48", "Uninstall.exe"));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["PATH"] = Path.Combine(root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH");
			using (Process uninstall = Process.Start(start))
			{
				// The stand-in inherits the program's output, so the end of it comes after MsiExec is done.
				string output = uninstall.StandardOutput.ReadToEnd();
				Assert.Contains("uninstalling product {31E94821-5256-4DAC-B051-05493BAADCDF}", output);
			}
		}
	}
}
