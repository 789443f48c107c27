/*
 * Adds a D02 form variant that binds a D02TS/TK1TS model service and checks a three-level grid of
 * labourer rows, appendix rows under them, and member rows under each appendix. ValidateData walks
 * the grid's data rows and picks a check by band key. It adds a default appendix or member where
 * one is missing and flags that row as failed. It highlights failing rows and cells and expands
 * their ancestors. GetTeamplate maps index keys to template file paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02TK1 : tkD02
    {
        private System.ComponentModel.IContainer components;

        public tkD02TK1(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            // The same service instance is stored in both model and _model, so code reading either
            // field sees this form's model.
            model = new JALRERO.Interfaces595.Model.D02TS_TK1TS_Model_595_Service(dotKeKhai);
            _model = model;
        }

        public override bool ValidateData()
        {
            // The result is inverted from the name: true means at least one row failed, false
            // means every row passed.
            bool hasError = false;
            // Commits pending cell edits into the bound objects, so ListObject reads below see
            // what the user typed.
            ugDanhSach.UpdateData();

            try
            {

                ThongTinKhac thongTinKhac = new D02TS_ThongTinKhac_595();
                if (txtSoTheDRAROLOR.Value != null)
                    thongTinKhac.SoTheDRAROLOR = (int)txtSoTheDRAROLOR.Value;

                if (txtSoToBiaSoJALRERO.Value != null)
                    thongTinKhac.SoToBiaSoJALRERO = (int)txtSoToBiaSoJALRERO.Value;

                if (txtSoToRoiSoJALRERO.Value != null)
                    thongTinKhac.SoToRoiSoJALRERO = (int)txtSoToRoiSoJALRERO.Value;

                // Passing null for both band arguments enumerates data rows of every band, so
                // appendix and member rows are visited as well as top-level rows.
                foreach (UltraGridRow row in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    var rowError = false;
                    var bandKey = row.Band.Key;
                    if (bandKey == _mapName.NameProperty(x => x.ListTK1TS_PhuLuc_595))
                    {
                        // ValidateToRow's return is used as an error flag, true when the row is
                        // invalid.
                        rowError = this.ValidateToRow<Core595.Domain.TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(row);
                        var hasThanhVien = row.ChildBands[0].Rows.Count > 0;
                        if (!hasThanhVien)
                        {
                            // With no member, one is built from the parent labourer's name, birth,
                            // ID and place codes and marked as the participant (NguoiThamGia = 1).
                            var phuLuc = (TK1TS_PhuLuc_595_Model)row.ListObject;
                            var laoDong = (D02TS_LaoDong_595_Model)row.ParentRow.ListObject;
                            var thanhVien = new TK1TS_ThanhVien_595_Model();
                            thanhVien.HoTen = laoDong.HoTen;
                            thanhVien.Matinh_KS = laoDong.Matinh_KS;
                            thanhVien.Mahuyen_KS = laoDong.Mahuyen_KS;
                            thanhVien.Maxa_KS = laoDong.Maxa_KS;
                            thanhVien.NguoiThamGia = 1;
                            thanhVien.NgaySinh = laoDong.NgaySinh;
                            thanhVien.CMND = laoDong.CMND;
                            if (laoDong.GioiTinh.HasValue)
                                thanhVien.GioiTinh = laoDong.GioiTinh.Value;
                            phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model> { thanhVien };
                            // Refreshes grid values after the member list is replaced; false means
                            // the schema did not change.
                            bindingSource.ResetBindings(false);
                        }
                        // An auto-added member still counts as an error. An otherwise valid
                        // appendix with no members gets a member and fails this pass, so the user
                        // reviews it before saving.
                        if (rowError || !hasThanhVien)
                        {
                            hasError = true;
                            row.ParentRow.ExpandAll();
                        }
                    }
                    else if (bandKey == _mapName_TK1TS_PhuLuc_595_Model.NameProperty(x => x.ListThanhVien_595))
                    {
                        rowError = this.ValidateToRow<Core595.Domain.TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(row);
                        if (rowError)
                        {
                            hasError = true;
                            // The grandparent is the labourer row, which is expanded down to the
                            // failing member.
                            row.ParentRow.ParentRow.ExpandAll();
                        }
                    }
                    else if (bandKey == typeof(D02TS_LaoDong_595_Model).Name)
                    {
                        var itemObject = (D02TS_LaoDong_595_Model)row.ListObject;
                        var valid2 = this.ValidateToRow<Core595.Domain.D02_TS.D02TS_LaoDong_595, D02TS_LaoDong_595_Model>(row);
                        var valid3 = this.ValidateToRow<Core595.Domain.TK1_TS.TK1TS_LaoDong_595, D02TS_LaoDong_595_Model>(row);
                        // Despite the names, valid2 to valid4 are error flags. valid4 holds when
                        // the row has no MasoJALRERO code and no appendix.
                        var valid4 = StringUtil.IsNull(itemObject.MasoJALRERO) && itemObject.ListTK1TS_PhuLuc_595.Count < 1;
                        if (valid2 | valid3 | valid4)
                        {
                            rowError = true;
                            hasError = true;
                            if (valid4)
                            {
                                // A blank appendix is added for the user to fill in. On a later
                                // pass its empty member list triggers the default member above.
                                itemObject.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model> { new TK1TS_PhuLuc_595_Model() };
                                bindingSource.ResetBindings(false);
                            }
                        }

                        // A phone number is required only when PA matches a code of Giam type in
                        // ListPhuongAn.GiamHan.
                        if (itemObject != null && StringUtil.IsNotNull(itemObject.PA)
                            && ListPhuongAn.GiamHan.Where(c => c.Loai == LoaiPhuongAn.Giam).Any(c => c.ma == itemObject.PA))
                        {
                            var cell = row.Cells["SoDienThoai"];
                            // Clears the old cell mark first, so a corrected number loses it on
                            // this pass.
                            Highlight.HighlightGrid_CellClear(ugDanhSach, cell);
                            if (StringUtil.IsNull(itemObject.SoDienThoai))
                            {
                                Highlight.HighlightGrid_Cell(ugDanhSach, cell, "Bắt buộc");
                                rowError = true;
                                hasError = true;
                            }
                            else if (!IsPhoneNumber(itemObject.SoDienThoai))
                            {
                                Highlight.HighlightGrid_Cell(ugDanhSach, cell, "Không hợp lệ");
                                rowError = true;
                                hasError = true;
                            }
                        }
                    }

                    // Every visited row is marked or unmarked, so highlights from an earlier run
                    // do not linger.
                    if (rowError)
                        Highlight.HighlightGrid_Row(UgDanhSach, row, "Dữ liệu chi tiết không hợp lệ");
                    else
                        Highlight.HighlightGrid_RowClear(UgDanhSach, row);
                }
                return hasError;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                // Any exception is logged and reported as a failure, the same as invalid data.
                return true;
            }
        }
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // Each key is an index to its template paths, filled into the FILE_MAU_D02_TK1
            // pattern. Key 0 has two paths, and keys 1 and 2 have one each.
            return new Dictionary<int, List<string>>
            {
                {0,new List<string>{Application.StartupPath + string.Format(Properties.Resources.FILE_MAU_D02_TK1, "D02_TK1"), Application.StartupPath + string.Format(Properties.Resources.FILE_MAU_D02_TK1, 595) } },
                {1,new List<string>{Application.StartupPath + string.Format(Properties.Resources.FILE_MAU_D02_TK1, 597) } },
                {2,new List<string>{Application.StartupPath + string.Format(Properties.Resources.FILE_MAU_D02_TK1, 125) } }
            };
        }


        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not during finalization, and
            // the base class is disposed after them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
