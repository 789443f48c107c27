using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using JALRERO.Enum;
using JALRERO.Frm;
using Xunit;

namespace Security.Tests.Utils
{
    /// <summary>Shared JALRERO.Frm/JALRERO.Utils utilities the screens rest on: tab order from position, the name image of a
    /// signature, an object written as XML, money formats.</summary>
    public class UtilsTests
    {
        private static Panel Layout(out Control a, out Control b, out Control c, out Panel box, out Control inner1, out Control inner2)
        {
            // two rows: a (left) and b (right) on top, c (left) and box (right) below; box holds inner2 above inner1.
            var panel = new Panel { Width = 400, Height = 300 };
            a = new TextBox { Left = 10, Top = 10 };
            b = new TextBox { Left = 200, Top = 10 };
            c = new TextBox { Left = 10, Top = 100 };
            box = new Panel { Left = 200, Top = 100, Width = 150, Height = 150 };
            inner1 = new TextBox { Left = 5, Top = 80 };
            inner2 = new TextBox { Left = 5, Top = 5 };
            box.Controls.Add(inner1);
            box.Controls.Add(inner2);
            // added out of screen order on purpose
            panel.Controls.Add(c);
            panel.Controls.Add(box);
            panel.Controls.Add(b);
            panel.Controls.Add(a);
            return panel;
        }

        [Fact]
        public void TabOrder_FollowsRowsOrColumns_AndGoesIntoContainers()
        {
            var panel = Layout(out var a, out var b, out var c, out var box, out var inner1, out var inner2);
            panel.OderByTabIndexControlInControlContainer();
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { a.TabIndex, b.TabIndex, c.TabIndex, box.TabIndex });
            Assert.True(inner2.TabIndex < inner1.TabIndex);

            panel.OderByTabIndexControlInControlContainer(isAcrossFirst: false);
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { a.TabIndex, c.TabIndex, b.TabIndex, box.TabIndex });
            Assert.True(inner2.TabIndex < inner1.TabIndex);
        }

        /// <summary>The name image of a signature stamp is written under Temp/&lt;date&gt; beside the program (its folder and name had no separator between them).</summary>
        [Fact]
        public void NameImage_IsWrittenUnderTheDaysFolder()
        {
            // the stamp's font ships beside the program (Application.StartupPath: here the test host's folder); DejaVu stands in for it
            string font = Path.Combine(Application.StartupPath, "Templates", "SVN-Jellyka-Mom-Wants-Me-To-Learn-Poetry.ttf");
            bool shipped = File.Exists(font);
            if (!shipped)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(font));
                File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", font);
            }
            try
            {
                string image = GenImage.GeneralName(Guid.NewGuid().ToString("N"), "Công ty A");
                Assert.True(File.Exists(image), image);
                File.Delete(image);
            }
            finally
            {
                if (!shipped) File.Delete(font);
            }
        }

        /// <summary>With no object to write, CreateObject answers false and leaves the file as it was (it emptied it).</summary>
        [Fact]
        public void CreateObject_WithNoObject_LeavesTheFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Hoso />");
            try
            {
                Assert.False(System.Xml.GenerateXML.CreateObject<string>(null, file));
                Assert.Equal("<Hoso />", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A list or object that fails to serialize midway raises the error (WriteFile logged it and left a cut-off file as if saved).</summary>
        [Fact]
        public void WriteFile_ThatFailsMidway_Throws()
        {
            string file = Path.GetTempFileName();
            var rows = new System.Collections.Generic.List<CauHinhCotGrid> { new CauHinhCotGrid { KeyCot = "GioLam", MaxValue = TimeSpan.FromHours(8) } };
            try
            {
                Assert.Throws<InvalidOperationException>(() => System.Xml.GenerateXML.WriteFile(rows, file));
                Assert.Throws<InvalidOperationException>(() => System.Xml.GenerateXML.WriteFile(rows[0], file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A row made from an entity keeps its zero and negative amounts (they were stored as empty).</summary>
        [Fact]
        public void CreateRow_KeepsZeroAndNegativeAmounts()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("SoTien", typeof(double));
            table.Columns.Add("DieuChinh", typeof(double));

            System.Data.DataRow row = table.CreateRow(new { SoTien = 0d, DieuChinh = -150000d });

            Assert.Equal(0d, row["SoTien"]);
            Assert.Equal(-150000d, row["DieuChinh"]);
        }

        [Fact]
        public void TienSms_GroupsWholeAmountsByThousands()
        {
            Assert.Equal("1,234", 1234d.ToString(DinhDangTien.Tien_SMS, CultureInfo.InvariantCulture));
            Assert.Equal("1.234.567", 1234567d.ToString(DinhDangTien.Tien_SMS, new CultureInfo("vi-VN")));
        }
    }
}
