/*
 * Reads and writes two string settings kept as child elements of one XML file in the program's
 * startup folder. The file name, element names, root name and second default come from
 * DecryptString by number. Every read and write loads the file anew. A missing file or element
 * yields the default, and any exception is logged and swallowed, so reads fall back to the default
 * and failed writes are lost.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace JALRERO.Frm.Configuration
{
	internal class AppConfigSettings
	{
		#region properties
		static AppConfigSettings()
		{
			configFileName = DecryptString(172102);
			primaryDefault = "";
			secondaryDefault = DecryptString(172138);
		}

		private static string ConfigFilePath
		{
			get { return Path.Combine(Application.StartupPath, (string)configFileName); }
		}

		public static string PrimarySetting
		{
			get { return GetValue(DecryptString(172050), primaryDefault); }
			set { SetValue(DecryptString(172050), value); }
		}

		public static string SecondarySetting
		{
			get { return GetValue(DecryptString(172070), secondaryDefault); }
			set { SetValue(DecryptString(172070), value); }
		}
		#endregion

		#region methods
		private static string GetValue(object key, object defaultValue)
		{
			if (!File.Exists(ConfigFilePath))
			{
				return (string)defaultValue;
			}
			try
			{
				XmlDocument document = new XmlDocument();
				// With no resolver, Load fetches no external DTDs or entities that the file
				// references.
				document.XmlResolver = null;
				document.Load(ConfigFilePath);
				// The key is used as an XPath relative to the root, so it matches a direct child
				// element of that name.
				XmlElement element = document.DocumentElement.SelectSingleNode((string)key) as XmlElement;
				if (element == null)
				{
					return (string)defaultValue;
				}
				return element.InnerText;
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
				return (string)defaultValue;
			}
		}

		public AppConfigSettings()
		{
		}

		public static void SetValue(object key, object value)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				XmlElement root = null;
				if (File.Exists(ConfigFilePath))
				{
					document.Load(ConfigFilePath);
					root = document.DocumentElement;
				}
				else
				{
					// A new file gets a root element first, so the setting can be added beneath it
					// before the file is saved.
					root = document.CreateElement((string)DecryptString(172090));
					document.AppendChild(root);
				}
				XmlElement element = document.DocumentElement.SelectSingleNode((string)key) as XmlElement;
				if (element == null)
				{
					element = document.CreateElement((string)key);
					root.AppendChild(element);
				}
				// Replaces any earlier value, and Save then rewrites the whole file.
				element.InnerText = (string)value;
				document.Save(ConfigFilePath);
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
		}

		/// <summary>
		/// Returns the string that RuntimeSupport.HiddenStrings.Get holds for id, looked up on
		/// every call.
		/// </summary>
		private static object DecryptString(int id)
		{
			return RuntimeSupport.HiddenStrings.Get(id);
		}
		#endregion

		#region fields
		private static object configFileName;
		private static object primaryDefault;
		private static object secondaryDefault;
		#endregion
	}
}
