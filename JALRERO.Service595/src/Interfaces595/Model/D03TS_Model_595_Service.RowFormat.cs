/*
 * Relays excelWrite progress to subscribers of Reading, and sets cell styles for the rows of the
 * main D03TS sheet built in ExportExcel. ExportExcel calls AddDinhDangChoDongTeamplate once for
 * each skeleton row before writing, and the method styles the STT_str and HoTen cells according to
 * the row's Loai.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using LORSANIA.Data;

using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Frm.Utils;

using JALRERO.Service595;
using JALRERO.Core595;

using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace JALRERO.Interfaces595.Model
{
    // MẪU D03_TS HCM
    public partial class D03TS_Model_595_Service : BaseModel
    {
        #region Đọc ghi file Excel
        //-----------------------------------------------------------
        public event Action<object, WriteExcelEventArgs> Reading
        {
            add { _writeExcelHandler += value; }
            remove { _writeExcelHandler -= value; }
        }

        /// <summary>
        /// Raises the event again with this service as sender and a new args object that carries
        /// only Message. When nobody has subscribed, nothing happens.
        /// </summary>
        public void excelWrite_Reading(object arg1, WriteExcelEventArgs arg2)
        {
            if (_writeExcelHandler == null)
            {
                return;
            }
            _writeExcelHandler(this, new WriteExcelEventArgs { Message = arg2.Message });
        }
        #endregion

        #region @@@ Ghi dòng cho team plate
        //-----------------------------------------------------------
        public void AddDinhDangChoDongTeamplate(D03TS_LaoDong_595_HN_ModelExcel hsMau)
        {
            // The header template is built with empty arguments, only to get its column list.
            D03Excel hsTeamplate = (D03Excel)TeamPlate_TNHS("", "", "", "", "", "", "");
            #region Định dạng cho D03TS_LD_591_HCM
            {
                {
                    // Stt
                    hsMau.style_excel = new List<DictonaryWriteExcel>();
                    DictonaryWriteExcel sTeamplate_Stt = new DictonaryWriteExcel();
                    // Loai 0, 12 and 34 make the STT cell bold, and Loai 6 sets sInsert. Any other
                    // Loai sets neither.
                    if (hsMau.Loai == 0 || hsMau.Loai == 34 || hsMau.Loai == 12)
                        sTeamplate_Stt.bFont = true;
                    else
                    if (hsMau.Loai == 6)
                        sTeamplate_Stt.sInsert = true;
                    sTeamplate_Stt.sColumns = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel c) => c.STT_str);
                    hsMau.style_excel.Add(sTeamplate_Stt);

                    // họ tên
                    DictonaryWriteExcel sTeamplate_HoTen = ObjectUtil.CloneObject<DictonaryWriteExcel>(sTeamplate_Stt);
                    sTeamplate_HoTen.sColumns = meD03TSLaoDongIndex.NameProperty((D03TS_LaoDong_595_HN_ModelExcel c) => c.HoTen);
                    hsMau.style_excel.Add(sTeamplate_HoTen);

                    // Loai 0 rows are bold in every template column. A column that already has an
                    // entry is switched to bold, and each other column gets a new bold entry, so
                    // no column is listed twice.
                    if (hsMau.Loai == 0)
                    {
                        foreach (DictonaryWriteExcel hotro in hsTeamplate.DanhSachTeamplateExcel)
                        {
                            if (hsMau.style_excel.Any(x => x.sColumns == hotro.sColumns))
                            {
                                hsMau.style_excel.FirstOrDefault(x => x.sColumns == hotro.sColumns).bFont = true;
                                continue;
                            }
                            DictonaryWriteExcel htMoi = new DictonaryWriteExcel();
                            htMoi.sColumns = hotro.sColumns;
                            htMoi.bFont = true;
                            hsMau.style_excel.Add(htMoi);
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
