/*
 * Imports an XML declaration file into the D05 grid, builds the appendix list for the current
 * batch, and describes the column layout of the SMS Excel sheet. ImportXML joins the file's D05TS
 * and TK1TS parts by MasoJALRERO. GetListPhuLuc joins stored D05 and TK1 rows by row ID, then
 * reads each TK1 row's appendix and members. Both import paths return new objects and leave the
 * caller's grid list untouched.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D05_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Service595;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JALRERO.Interfaces595.Model
{
    public partial class D05TS_Model_595_Service : BaseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            try
            {
                var result = new List<object>();
                // A clone keeps the caller's grid unchanged, including when the import fails and
                // null is returned.
                var data_latther = dataGrid != null ? ((List<D05TS_LaoDong_595_Model>)dataGrid).CloneObject() : new List<D05TS_LaoDong_595_Model>();
                if (!add_new)
                {
                    // Replacing rather than adding passes every current row's ID to
                    // AddDictoryDelete under key 0, and then empties the list. Key 0 is the key
                    // Delete sends to the D05 worker store.
                    this.AddDictoryDelete(data_latther.Select(m => m.ID).ToList(), 0);
                    data_latther.Clear();
                }
                List<FileToKhai> dataXml = this.ImportFileXMLConvert(fileName);
                var data05 = this.GetDataToKhai<D05TS>(dataXml);
                var data05_lapther = new List<D05TS_LaoDong_595_Model>();
                var ThongTinKhac05 = new D05TS_ThongTinKhac_595();
                // A file with no D05TS part leaves the info blank and adds no rows, so any TK1
                // workers in it find no match.
                if (data05 != null)
                {
                    var data05_def = (D05TS)data05;
                    data05_def.ThongTinKhac.ConvertOneParent(ThongTinKhac05);
                    data05_def.NoiDung.LaoDong.ConvertParent(data05_lapther);
                }
                var data01TK1 = this.GetDataToKhai<TK1TS>(dataXml);
                if (data01TK1 != null)
                {
                    var data01TK1_Def = (TK1TS)data01TK1;
                    List<TK1TS_LaoDong_595_Model> list_tk1 = TK1TS_Model_595_Service.ConvertTK1ToTk1Model(data01TK1_Def);
                    foreach (var json in list_tk1)
                    {
                        // SingleOrDefault throws when two D05 workers share a MasoJALRERO, and the
                        // catch below turns that into a null result.
                        var laodongs = data05_lapther.SingleOrDefault(m => m.MasoJALRERO == json.MasoJALRERO);
                        // trường hợp nếu ko có tồn tại
                        if (laodongs == null)
                        {
                            continue;
                        }
                        // The appendix list is taken from the TK1 worker, then its other fields
                        // are copied onto the D05 row.
                        laodongs.ListTK1TS_PhuLuc_595 = json.ListTK1TS_PhuLuc_595;
                        json.ConvertOneParent(laodongs, false);
                    }
                }
                // Imported rows follow any rows kept from the grid.
                data_latther.AddRange(data05_lapther);
                // Callers read the info at index 0 and the row list at index 1.
                result.Add(ThongTinKhac05);
                result.Add(data_latther);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable file, is logged to the Excel log and reported
                // as null instead of being thrown.
                LogFile.LogExceptionToFile(ex, LogFileType.EXCEL, "");
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<PhuLuc_TK1TS_Model> GetListPhuLuc()
        {
            var dotID = new Guid(dot_ke_khai.ID);
            var d05TSLaoDong_595s = modelD05LaoDong.GetDataByDotID(dotID, 0, int.MaxValue, "");
            var listTK1TS_LaoDong_595 = serviceLaoDong.GetDataByDotID(dotID, 0, int.MaxValue, "");
            var listPhuLuc_TK1TS = new List<PhuLuc_TK1TS_Model>();
            int stt = 1;
            foreach (var item in d05TSLaoDong_595s)
            {
                var obj = new PhuLuc_TK1TS_Model();
                // D05 and TK1 rows are paired by row ID. A D05 row with no TK1 row of the same ID,
                // or whose TK1 row has no appendix, is left out of the list.
                var tk1ts_laodong_595 = listTK1TS_LaoDong_595.SingleOrDefault(m => m.ID == item.ID);
                if (tk1ts_laodong_595 == null)
                {
                    continue;
                }
                var laodong_load = servicePhuLuc.GetByIDLaoDong(tk1ts_laodong_595.ID);
                if (laodong_load != null)
                {
                    laodong_load.ConvertOneParent(obj);
                    // Each member of the TK1 row is converted onto the same obj, after the
                    // appendix fields.
                    foreach (var tv_item in serviceThanhVien.GetByIDLaoDong(tk1ts_laodong_595.ID))
                    {
                        tv_item.ConvertOneParent(obj);
                    }
                    // STT only advances for rows that are added, so numbering stays contiguous.
                    // For example, three D05 rows where the middle one has no appendix give STT 1
                    // and 2.
                    obj.STT = stt;
                    listPhuLuc_TK1TS.Add(obj);
                    stt += 1;
                }
            }
            return listPhuLuc_TK1TS;
        }
        #region Mau Excel
        [MethodImpl(MethodImplOptions.NoInlining)]
        public D05Excel Teamplate_SMS()
        {
            D05Excel template = new D05Excel();
            // Entries here bind through ColumnName rather than NameProperty.
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.STT),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.MasoJALRERO),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.HoTen),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.TuThang),
            });
            // Text entries hold fixed cell text instead of a property. The empty ones keep columns
            // 4, 9 and 10 blank.
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Text = ""
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.Tyle),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.TyleNSNN)
            });
            // Column 7 always gets this literal label, not data from the row.
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Text = "Loai thu chi"
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.Phuongthuc),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Text = ""
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                Text = ""
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.PA),
            });
            template.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel()
            {
                ColumnName = laoDongPropertyDefault.NameProperty(m => m.Ghichu),
            });
            // Index runs 0 to 12 over the 13 entries in the order added, so Tyle is column 5, PA
            // column 11 and Ghichu column 12.
            int index = 0;
            foreach (var item in template.DanhSachTeamplateExcel)
            {
                item.Index = index++;
            }
            return template;
        }
        #endregion
    }
}
