/*
 * Answers environment questions for the signing tool: whether Windows is older than Vista, and
 * whether the registry records an installed .NET 4 full profile. It can also kill running
 * processes by executable name. Each method is static and stands alone, with no shared state.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.Diagnostics;

namespace JALRERO.SignService {
 public class EnvironmentUtil {
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public static bool isWindowsXP() {
 // Major version 5 covers XP and Server 2003; Vista and later report 6 or higher.
 return Environment.OSVersion.Version.Major < 6;
 }

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public static bool isNet4Installed() {
 RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
 if (rk == null) {
 // không có khóa cài đặt .NET trong registry (Mono): chương trình đang chạy trên CLR 4 thì đã có .NET 4
 return Environment.Version.Major >= 4;
 }

 Boolean check = false;

 // A v4 subkey counts only when it has a Full child whose Install value is 1; the loop stops at
 // the first such key.
 foreach (string str in rk.GetSubKeyNames().Where(x => x.Contains("v4"))) {
 RegistryKey insideKey = rk.OpenSubKey(str);

 String intallKey = insideKey.GetSubKeyNames()
 .Where(x => x.ToLower() == "full")
 .SingleOrDefault();

 if (intallKey == null) {
 insideKey.Close();
 continue;
 }

 RegistryKey fullKey = insideKey.OpenSubKey(intallKey);
 insideKey.Close();
 check = Convert.ToInt32(fullKey.GetValue("Install", 0)) == 1;
 fullKey.Close();

 if (check) {
 break;
 }
 }

 rk.Close();
 return check;
 }

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public static bool KillProcess(string exe) {
 try {
 Process[] all = Process.GetProcesses();
 try {
 // ProcessName has no extension, so exe must include ".exe" with matching case, e.g. "app.exe".
 foreach (var p in all.Where(x => x.ProcessName + ".exe" == exe)) {
 p.Kill();
 p.WaitForExit();
 }
 } finally {
 // Each Process returned by GetProcesses is disposed, whether it was killed or not.
 foreach (var p in all) p.Dispose();
 }

 return true;
 } catch (System.ComponentModel.Win32Exception) {
 return false;
 } catch (InvalidOperationException) {
 return false;
 }
 }
 }
}
