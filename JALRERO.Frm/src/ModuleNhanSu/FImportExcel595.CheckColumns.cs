/*
 * Two helpers for the Excel import form: one forwards read progress to a loading form, and the
 * other checks the name columns of a sheet and returns a message string.
 */
using JALRERO.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        private void OnReadExcelCompleted(
          FLoading1 loading,
          object sender,
          ReadExcelEventArgs e)
        {
            // Converts the read event into text and shows it on the given loading form.
            this.UpdateLoading(loading, this.GetReadExcelMessage(e));
        }

        private string CheckNameColumns(string sheetName)
        {
            FImportExcel595.hf columns = new FImportExcel595.hf();
            columns.hoten = "hoten";
            columns.ho = "ho";
            columns.ten = "ten";
            columns.norvovan = "norvovan";
            string str1 = "Mỗi sheet chỉ được phép chọn 1 cột";
            string str2 = "";
            string str3 = "Không có dữ liệu đăng ký";
            string str4 = "Không xác định được tên cột của họ, tên đệm và tên";
            string str5 = "Không xác định được tên cột của họ và tên đệm";
            string str6 = "Không xác định được tên cột của họ và tên";
            // The dictionary's bool values are never read; only its four keys seed the column
            // words passed to CheckExcelColumn.
            List<DictonaryWriteExcel> list = new List<DictonaryWriteExcel>();
            Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
            dictionary.Add(columns.hoten, false);
            dictionary.Add(columns.ho, false);
            dictionary.Add(columns.ten, false);
            dictionary.Add(columns.norvovan, false);
            foreach (string key in dictionary.Keys)
                list.Add(new DictonaryWriteExcel { WordExcel = key });
            // CheckExcelColumn receives the list and returns a numeric code. The checks below test
            // the list with the predicates of the columns helper and then branch on that code.
            int checkResult = ExcelProcess.CheckExcelColumn(sheetName, list, 0, 0, 0, 0);
            // Trace: if aqn matches, a match on aqo gives str6; otherwise code 28 gives the empty
            // str2 and any other code gives str3. If aqn fails and aqp or aqq finds no match, the
            // result is empty; otherwise 40 gives str4, 43 gives str5 and anything else gives
            // str1.
            if (list.Any<DictonaryWriteExcel>(new Func<DictonaryWriteExcel, bool>(columns.aqn)))
            {
                if (list.Any<DictonaryWriteExcel>(new Func<DictonaryWriteExcel, bool>(columns.aqo)))
                    return str6;
                if (checkResult == 28)
                    return str2;
                return str3;
            }
            if (!list.Any<DictonaryWriteExcel>(new Func<DictonaryWriteExcel, bool>(columns.aqp)))
                return "";
            if (!list.Any<DictonaryWriteExcel>(new Func<DictonaryWriteExcel, bool>(columns.aqq)))
                return "";
            switch (checkResult)
            {
                case 40:
                    return str4;
                case 43:
                    return str5;
                default:
                    return str1;
            }
        }
    }
}
