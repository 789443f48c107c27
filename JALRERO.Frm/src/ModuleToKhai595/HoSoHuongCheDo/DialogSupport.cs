using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595.HoSoHuongCheDo
{
    /// <summary>Layout helper the dossier dialogs call after InitializeComponent.</summary>
    internal static class ControlExtensions
    {
        /// <summary>Lets the dialog scale with the system font.</summary>
        internal static void SetAutoFont(ContainerControl control)
        {
            control.AutoScaleMode = AutoScaleMode.Font;
        }
    }

    /// <summary>Folders beside the program that the dossier dialogs read their sample files from.</summary>
    internal static class ConfigurationManager
    {
        internal const string ThuMucTemp = "Template";
    }
}
