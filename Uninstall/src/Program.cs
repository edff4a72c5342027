/*
 * Starts MsiExec with the /x switch to remove the Windows Installer product identified by a fixed
 * product code.
 */
using System.Diagnostics;

namespace Uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            string productCode = "{31E94821-5256-4DAC-B051-05493BAADCDF}";
            Process msiExec = new Process();
            msiExec.StartInfo.FileName = "MsiExec.exe";
            msiExec.StartInfo.Arguments = "/x " + productCode;
            msiExec.StartInfo.UseShellExecute = false;
            // Main returns right after this, without waiting for the uninstall or checking its
            // exit code.
            msiExec.Start();
        }
    }
}
