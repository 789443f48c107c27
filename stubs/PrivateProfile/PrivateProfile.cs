// Stand-in for the Windows profile functions (kernel32 GetPrivateProfileString / WritePrivateProfileString), which Mono
// does not have: the same reads and writes of "[section]" / "key=value" lines, in managed code. Compiled into JALRERO.System.Log
// (JALRERO.System.Log); both IniFile classes (JALRERO.System.Log's System.IniFile, JALRERO.Utils's JALRERO.Frm.Utils.IniFile) read and write through it.
namespace System
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public static class PrivateProfile
    {
        public static int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string filePath)
        {
            string value = defaultValue ?? "";
            if (File.Exists(filePath))
            {
                string current = null;
                foreach (string line in File.ReadAllLines(filePath))
                {
                    string text = line.Trim();
                    if (text.StartsWith("[") && text.EndsWith("]"))
                        current = text.Substring(1, text.Length - 2).Trim();
                    else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && text.Contains("=")
                        && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // Quotes around the value are kept here, whereas Windows drops a matching
                        // pair of single or double quotation marks.
                        value = text.Substring(text.IndexOf('=') + 1).Trim();
                        break;
                    }
                }
            }
            returnedString.Length = 0;
            returnedString.Append(value.Length < size ? value : value.Substring(0, size - 1));
            return returnedString.Length;
        }

        /// <summary>A null key removes the section, a null value the key; the file is made when missing.</summary>
        public static long WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            try
            {
                List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath)) : new List<string>();
                int start = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                int end = start < 0 ? -1 : lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                if (end < 0)
                    end = lines.Count;
                if (key == null)
                {
                    if (start >= 0)
                        lines.RemoveRange(start, end - start);
                }
                else
                {
                    int found = start < 0 ? -1 : lines.FindIndex(start + 1, end - start - 1, l => l.Contains("=")
                        && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
                    if (found >= 0 && value == null)
                        lines.RemoveAt(found);
                    else if (found >= 0)
                        lines[found] = key + "=" + value;
                    else if (value != null && start < 0)
                        lines.AddRange(new[] { "[" + section + "]", key + "=" + value });
                    else if (value != null)
                        lines.Insert(end, key + "=" + value);
                }
                File.WriteAllLines(filePath, lines);
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }
    }
}
