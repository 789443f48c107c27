/*
 * Formats a numeric string as text through an Infragistics masked editor. The thread culture is
 * switched while parsing and formatting, and the caller's culture is restored before returning.
 */
using Infragistics.Win.UltraWinMaskedEdit;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System;

namespace JALRERO.Frm.Utils
{
    public static class ConvertUI
    {
        public static string ChuanHoaChuoiDangSoUS(this string input, string s = "", bool get = true)
        {
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // When StringUtil.IsNull holds for s, the mask is "n", which gives one digit after the
            // point.
            string mask = (StringUtil.IsNull(s) ? "n" : s);
            double value = input.ConvertStringToDoubleVN() ?? 0;
            UltraMaskedEdit modUltraMaskedEdit;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            {
                modUltraMaskedEdit = new UltraMaskedEdit();
                modUltraMaskedEdit.EditAs = EditAsType.String;
                // Each '#' and '0' in s becomes an 'n' slot, so s "##0" gives the mask
                // "nn,nnn.nnn".
                modUltraMaskedEdit.InputMask = "nn,nnn." + mask.Replace('#', 'n').Replace('0', 'n');
                modUltraMaskedEdit.Value = value;
            }
            // When get is true the editor's masked Text is returned; when false, its Value as a
            // string.
            object obj = (!get) ? modUltraMaskedEdit.Value.ToString() : modUltraMaskedEdit.Text;
            modUltraMaskedEdit.Dispose();
            Thread.CurrentThread.CurrentCulture = originalCulture;
            return (string)obj;
        }
    }
}
