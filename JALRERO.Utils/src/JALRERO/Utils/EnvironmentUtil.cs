/*
 * Reports whether the OS is older than version 6, whether .NET Framework 4 is installed, and kills
 * processes by executable name. The three static helpers share no state. The .NET check reads the
 * NDP registry key and falls back to the running CLR version when that key is absent.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Utils
{
    public class EnvironmentUtil
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isWindowsXP()
        {
            // Any major version below 6, such as 5.1, makes this return true.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isNet4Installed()
        {
            RegistryKey installed_versions;
            if (IntPtr.Size == 8)
            {
                installed_versions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");

            }
            else
            {
                installed_versions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
            }
            if (installed_versions == null)
            {
                // no .NET setup key in the registry (Mono): running on CLR 4 means .NET 4 is there
                return Environment.Version.Major >= 4;
            }
            bool isInstalled = false;

            // Only subkeys whose names contain "v4", such as "v4" or "v4.0", are checked.
            foreach (string versionKeyName in installed_versions.GetSubKeyNames().Where(x => x.Contains("v4")))
            {
                RegistryKey versionKey = installed_versions.OpenSubKey(versionKeyName);
                string name = versionKey.GetSubKeyNames().Where(x => x.ToLower() == "full").SingleOrDefault();
                if (name == null)
                {
                    versionKey.Close();
                    continue;
                }
                var versionKeyFull = versionKey.OpenSubKey(name);
                versionKey.Close();
                // A missing Install value defaults to 0, so it counts as not installed; the loop
                // stops at the first version found installed.
                isInstalled = Convert.ToInt32(versionKeyFull.GetValue("Install", 0)) == 1;
                versionKeyFull.Close();
                if (isInstalled)
                    break;
            }

            installed_versions.Close();
            return isInstalled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool KillProcess(string exe)
        {
            try
            {
                Process[] processes = Process.GetProcesses();
                try
                {
                    // ProcessName has no extension, so ".exe" is appended; the comparison is
                    // case-sensitive, so "notepad.exe" does not match "Notepad.exe".
                    foreach (var process in processes.Where(p => string.Concat(p.ProcessName, ".exe") == exe))
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                }
                finally
                {
                    // Every process object is disposed, matched or not, even when a kill throws.
                    foreach (var proc in processes)
                        proc.Dispose();
                }

                // Returns true even when no process matched.
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // A failed kill returns false, but processes already killed stay killed.
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
