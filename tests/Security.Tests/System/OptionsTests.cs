/*
 * Ticks an option on the options screen, presses save while a timer answers any message box, then
 * checks the ini file and a new screen. The ini path is read from IniFile's private field, and the
 * file's earlier content is put back or the file is deleted afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRERO.Frm.ModuleDungChung;
using Xunit;

namespace Security.Tests.SystemScreens
{
    /// <summary>
    /// Options FOption (main-window menu): a ticked option is saved with [Lưu] into the program's ini file
    /// (JALRERO.Utils\ECLookUplite.ini beside it, through JALRERO.Utils IniFile) and shown ticked when the screen opens again.
    /// </summary>
    public class OptionsTests
    {
        [Fact]
        public void TickedOption_IsSavedInTheIniFile_AndShownAgain()
        {
            // The path sits in IniFile's private strFile field, read by reflection from the
            // singleton; backslashes are changed to the platform's separator.
            string ini = ((string)typeof(JALRERO.Frm.Utils.IniFile).GetField("strFile", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(JALRERO.Frm.Utils.IniFile.Instance)).Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                string tag;
                using (var form = new FOption())
                {
                    form.Show();
                    CheckBox[] options = form.Controls.OfType<CheckBox>().Where(c => c.Tag != null).ToArray();
                    // The chosen box is unticked and its Tag is unique among tagged boxes, so the
                    // later lookup by Tag with Single finds exactly this box.
                    CheckBox option = options.First(c => !c.Checked && options.Count(o => Equals(o.Tag, c.Tag)) == 1);
                    tag = option.Tag.ToString();
                    option.Checked = true;
                    using (var answer = new Timer { Interval = 100 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            // A timer tick runs on the UI thread while a modal box is open, so it
                            // presses the first button of every other form that thread owns.
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f != form).ToList())
                                box.Controls.OfType<Button>().FirstOrDefault()?.PerformClick();
                        };
                        answer.Start();
                        ((global::Infragistics.Win.Misc.UltraButton)form.Controls.Find("_btnLuu", true).Single()).PerformClick();
                    }
                }

                Assert.Contains(tag + "=true", File.ReadAllText(ini));
                using (var again = new FOption())
                    Assert.True(again.Controls.OfType<CheckBox>().Single(c => Equals(c.Tag, tag)).Checked);
            }
            finally
            {
                if (saved != null) File.WriteAllText(ini, saved); else File.Delete(ini);
            }
        }
    }
}
