using System.Globalization;
using System.Windows.Forms;
using JALRERO.Enum;
using JALRERO.Frm;
using Xunit;

namespace Security.Tests.Utils
{
    /// <summary>Shared JALRERO.Frm/JALRERO.Utils utilities the screens rest on: tab order from position, money formats.</summary>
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

        [Fact]
        public void TienSms_GroupsWholeAmountsByThousands()
        {
            Assert.Equal("1,234", 1234d.ToString(DinhDangTien.Tien_SMS, CultureInfo.InvariantCulture));
            Assert.Equal("1.234.567", 1234567d.ToString(DinhDangTien.Tien_SMS, new CultureInfo("vi-VN")));
        }
    }
}
