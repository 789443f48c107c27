/*
 * Tests the validation helpers on plain WinForms forms. ValidateHighlight checks a map from
 * controls to InputType and highlights the failing controls through error providers.
 * ValidateData.ValData checks a list of InputParam and records one result per entry plus a list of
 * errors. The asserts show that Control returns true when every entry passes, while TextBox and
 * the key-value overload of Control return true when something fails.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Data.Validate;
using JALRERO.Frm.Utils;
using Xunit;

namespace Security.Tests.Validate
{
    public class ValidateHighlightTests
    {
        /// <summary>
        /// Returning the form lets each test dispose it with using. ValidateHighlight is built over
        /// that form with a null second argument.
        /// </summary>
        private static (Form form, ValidateHighlight vh) NewForm()
        {
            var form = new Form();
            return (form, new ValidateHighlight(form, null));
        }

        [Fact]
        public void EmptyRequiredAndBadPhoneAreHighlighted_GoodFormPasses()
        {
            var (form, vh) = NewForm();
            using (form)
            {
                // Whitespace-only text counts as empty for NotEmpty, and ghiChu has the ALL type,
                // so it is expected to pass empty.
                var ten = new TextBox { Text = "  " };
                var dienThoai = new TextBox { Text = "12345" };
                var ghiChu = new TextBox { Text = "" };
                form.Controls.AddRange(new Control[] { ten, dienThoai, ghiChu });
                var input = new Dictionary<Control, InputType>
                {
                    { ten, InputType.NotEmpty }, { dienThoai, InputType.PhoneNumber }, { ghiChu, InputType.ALL }
                };
                Assert.False(vh.Control(input));
                // TextBox reports in the opposite sense to Control: true here, in the same failing
                // state in which Control gave false.
                Assert.True(vh.TextBox(input));

                ten.Text = "Công ty A";
                // A ten-digit number starting with 0 passes the PhoneNumber rule, unlike the
                // five-digit "12345".
                dienThoai.Text = "0912345678";
                Assert.True(vh.Control(input));
                Assert.False(vh.TextBox(input));
            }
        }

        [Fact]
        public void WarningAfterAnEarlierCheck_IsShownByItsOwnWarningProvider()
        {
            var (form, vh) = NewForm();
            using (form)
            {
                var ten = new TextBox { Text = "" };
                form.Controls.Add(ten);
                var input = new Dictionary<Control, InputType> { { ten, InputType.NotEmpty } };
                vh.Control(input);
                // Control must run first. The warning call is then expected to add its own
                // provider at the end of _lstErrorProvider, and GetError returns "" when a control
                // has no message.
                vh.TextBoxShowWarring(input);
                ErrorProvider warning = vh._lstErrorProvider[vh._lstErrorProvider.Count - 1];
                Assert.NotEqual("", warning.GetError(ten));
            }
        }

        [Fact]
        public void PhoneWithADigitTooManyIsHighlighted()
        {
            var (form, vh) = NewForm();
            using (form)
            {
                // Twelve digits fail the PhoneNumber rule, where the ten digits of the previous
                // test passed.
                var dienThoai = new TextBox { Text = "091234567890" };
                form.Controls.Add(dienThoai);
                Assert.False(vh.Control(new Dictionary<Control, InputType> { { dienThoai, InputType.PhoneNumber } }));
            }
        }

        [Fact]
        public void RulesOfValData()
        {
            var v = new ValidateData();
            v.ValData(new List<InputParam>
            {
                new InputParam { Input = "12a", InputType = InputType.InputType_Int_NOTEmpty },
                new InputParam { Input = "42", InputType = InputType.InputType_Int_NOTEmpty },
                new InputParam { Input = "31/02/2020", InputType = InputType.Date },
                new InputParam { Input = "", InputType = InputType.Date },
                new InputParam { Input = "", InputType = InputType.NotNullDate },
                new InputParam { Input = "a@b.vn", InputType = InputType.Email },
                new InputParam { Input = "ab", InputType = InputType.Email },
                new InputParam { Input = " ", InputType = InputType.Nomal_Not_Space },
            });
            Assert.Equal(new[] { false, true, false, true, false, true, false, false }, v.OutPut.ConvertAll(o => o.Result).ToArray());
            Assert.Equal(5, v.Errors.Count);
        }

        [Fact]
        public void ComboValueNotInListIsHighlighted()
        {
            var (form, vh) = NewForm();
            using (form)
            {
                var combo = new UltraComboEditor();
                form.Controls.Add(combo);
                // Items.Add takes the value "01" with display text, so the NotInList check
                // compares combo.Value against item values: "99" fails and "01" passes.
                combo.Items.Add("01", "Hà Nội");
                combo.Value = "99";
                var input = new Dictionary<Control, InputType> { { combo, InputType.NotInList } };
                Assert.False(vh.Control(input));
                combo.Value = "01";
                Assert.True(vh.Control(input));
            }
        }

        [Fact]
        public void KeyValueOverloadReportsErrors()
        {
            var (form, vh) = NewForm();
            using (form)
            {
                var box = new TextBox();
                form.Controls.Add(box);
                var input = new Dictionary<KeyValuePair<Control, string>, InputType>
                {
                    { new KeyValuePair<Control, string>(box, ""), InputType.InputType_Varchar_NOTEmpty }
                };
                // With empty text under InputType_Varchar_NOTEmpty, this overload returns true,
                // marking that an error was found.
                Assert.True(vh.Control(input));
                vh.ClearAllHighlight();
            }
        }
    }
}
