/*
 * Windows Forms screen, derived from tkD02_HN, that backs a D02TS_TK1TS_Model_595_HNService model
 * with a three-level grid: D02TS_LaoDong_595_HN_Model rows, their ListTK1TS_PhuLuc_595 rows, and
 * ListThanhVien_595 rows beneath those. ValidateData walks every data row of ugDanhSach and tells
 * the levels apart by band key. It runs the generic ValidateToRow checks for each entity type,
 * adds a default child item where a level is empty, and highlights failing rows and cells. FileMau
 * and GetTeamplate build template paths from Application.StartupPath and the Templates.DanhSach3
 * format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Core;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Frm.Properties;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.Module595ToKhai
{
    public partial class tkD02TK1_HN : tkD02_HN
    {
        public tkD02TK1_HN(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            // The same service instance is assigned to both model and _model, so the two fields
            // refer to one object.
            model = new JALRERO.Interfaces595.Model.D02TS_TK1TS_Model_595_HNService(dotKeKhai);
            _model = model;
        }

        public override void FileMau()
        {
            // The format's placeholder receives "D02TK1_HN", and the result is appended to the
            // startup folder before FilePathProcess.FileMau gets it together with the file name
            // "D02-TK1-HN.xlsx".
            string link = Application.StartupPath + string.Format(Templates.DanhSach3, "D02TK1_HN");
            FilePathProcess.FileMau(link, "D02-TK1-HN.xlsx");
        }

        public override bool ValidateData()
        {
            var isError = false;
            // Commits pending cell edits to the bound objects first, so the checks below read
            // current values through ListObject rather than missing an edit still in progress.
            ugDanhSach.UpdateData();
            try
            {
                // DataRow with null bands enumerates data rows of every band, so LaoDong, PhuLuc
                // and ThanhVien rows all pass through this one loop.
                foreach (UltraGridRow gridRow in ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                {
                    var hasError = false;
                    if (gridRow.Band.Key == _mapName.NameProperty<List<TK1TS_PhuLuc_595_Model>>(x => x.ListTK1TS_PhuLuc_595))
                    {
                        hasError = this.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(gridRow);
                        // Matinh_HK, Mahuyen_HK and Maxa_HK are flagged CheckNotNull and
                        // CheckNotInList, stored under key 0, and handed to
                        // Highlight.ValidateToRow for cell-level marking.
                        var initGridRowCaption = new Dictionary<string, CauHinhCotGrid>();
                        initGridRowCaption.Add(_mapName.NameProperty(x => x.Matinh_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(x => x.Matinh_HK), CheckNotNull = true, CheckNotInList = true });
                        initGridRowCaption.Add(_mapName.NameProperty(x => x.Mahuyen_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(x => x.Mahuyen_HK), CheckNotNull = true, CheckNotInList = true });
                        initGridRowCaption.Add(_mapName.NameProperty(x => x.Maxa_HK), new CauHinhCotGrid { KeyCot = _mapName.NameProperty(x => x.Maxa_HK), CheckNotNull = true, CheckNotInList = true });
                        var initGridRowCaption_TK1TS_PhuLuc = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                        initGridRowCaption_TK1TS_PhuLuc.Add(0, initGridRowCaption);
                        Highlight.ValidateToRow<TK1TS_PhuLuc_595, TK1TS_PhuLuc_595_Model>(ugDanhSach, gridRow, initGridRowCaption_TK1TS_PhuLuc);
                        // A PhuLuc row without ThanhVien rows gets one member built from the
                        // parent LaoDong row's HoTen, KS codes, NgaySinh and CMND, with
                        // NguoiThamGia set to 1; the row is still counted as an error below.
                        var hasChildRows = gridRow.ChildBands[0].Rows.Count > 0;
                        if (!hasChildRows)
                        {
                            var phuLuc = (TK1TS_PhuLuc_595_Model)gridRow.ListObject;
                            var parent = (D02TS_LaoDong_595_HN_Model)gridRow.ParentRow.ListObject;
                            var itemObjectThanhVien = new TK1TS_ThanhVien_595_Model();
                            itemObjectThanhVien.HoTen = parent.HoTen;
                            itemObjectThanhVien.Matinh_KS = parent.Matinh_KS;
                            itemObjectThanhVien.Mahuyen_KS = parent.Mahuyen_KS;
                            itemObjectThanhVien.Maxa_KS = parent.Maxa_KS;
                            itemObjectThanhVien.NguoiThamGia = 1;
                            itemObjectThanhVien.NgaySinh = parent.NgaySinh;
                            itemObjectThanhVien.CMND = parent.CMND;
                            // GioiTinh is copied only when the parent has a value; otherwise the
                            // new member keeps the property's default.
                            if (parent.GioiTinh != null)
                            {
                                itemObjectThanhVien.GioiTinh = (int)parent.GioiTinh;
                            }
                            phuLuc.ListThanhVien_595 = new List<TK1TS_ThanhVien_595_Model> { itemObjectThanhVien };
                            // Refreshes the grid from the changed lists; false tells the binding
                            // that the schema did not change.
                            bindingSource.ResetBindings(false);
                        }
                        if (hasError || !hasChildRows)
                        {
                            isError = true;
                            // Expanding the owning LaoDong row makes the failing PhuLuc row and
                            // its new child visible.
                            gridRow.ParentRow.ExpandAll();
                        }
                    }
                    else if (gridRow.Band.Key == _mapName_TK1TS_PhuLuc_595_Model.NameProperty<List<TK1TS_ThanhVien_595_Model>>(x => x.ListThanhVien_595))
                    {
                        hasError = this.ValidateToRow<TK1TS_ThanhVien_595, TK1TS_ThanhVien_595_Model>(gridRow);
                        if (hasError)
                        {
                            isError = true;
                            // ThanhVien rows sit two levels down, so the grandparent LaoDong row
                            // is the one expanded.
                            gridRow.ParentRow.ParentRow.ExpandAll();
                        }
                    }
                    else if (gridRow.Band.Key == typeof(D02TS_LaoDong_595_HN_Model).Name)
                    {
                        var hasErrorTK1 = this.ValidateToRow<TK1TS_LaoDong_595, D02TS_LaoDong_595_HN_Model>(gridRow);
                        var hasErrorD02 = this.ValidateToRow<D02TS_LaoDong_595, D02TS_LaoDong_595_HN_Model>(gridRow);
                        var temp = (D02TS_LaoDong_595_HN_Model)gridRow.ListObject;
                        //chưa được tham gia JALRERO mà ít phụ lục thì báo lỗi
                        var thieuPhuLuc = StringUtil.IsNull(temp.MasoJALRERO) && temp.ListTK1TS_PhuLuc_595.Count < 1;
                        if (hasErrorTK1 | hasErrorD02 | thieuPhuLuc)
                        {
                            hasError = true;
                            isError = true;
                            if (thieuPhuLuc)
                            {
                                // With MasoJALRERO empty and no PhuLuc present, one blank PhuLuc
                                // is added so there is a row to fill in; the error flags stay set
                                // for this pass.
                                temp.ListTK1TS_PhuLuc_595 = new List<TK1TS_PhuLuc_595_Model> { new TK1TS_PhuLuc_595_Model() };
                                bindingSource.ResetBindings(false);
                            }
                        }
                        var itemObject = (D02TS_LaoDong_595_HN_Model)gridRow.ListObject;
                        if (itemObject != null)
                        {
                            // Dienthoai_LH is overwritten from SoDienThoai on every pass. The
                            // phone check below applies only when PA equals the ma of a GiamHan
                            // entry whose Loai is thatNghiep.
                            itemObject.Dienthoai_LH = itemObject.SoDienThoai;
                            if (StringUtil.IsNotNull(itemObject.PA)
                                && ListPhuongAn.GiamHan.Where(c => c.Loai == LoaiPhuongAn.thatNghiep).Any(c => c.ma == itemObject.PA))
                            {
                                // The old cell mark is cleared first, so a corrected number loses
                                // its message; an empty number and a number failing IsPhoneNumber
                                // each mark the cell and set both error flags.
                                Highlight.HighlightGrid_CellClear(ugDanhSach, gridRow.Cells["Dienthoai_LH"]);
                                if (StringUtil.IsNull(itemObject.SoDienThoai))
                                {
                                    Highlight.HighlightGrid_Cell(ugDanhSach, gridRow.Cells["Dienthoai_LH"], "Chưa nhập số điện thoại");
                                    hasError = true;
                                    isError = true;
                                }
                                else if (!IsPhoneNumber((string)itemObject.SoDienThoai))
                                {
                                    Highlight.HighlightGrid_Cell(ugDanhSach, gridRow.Cells["Dienthoai_LH"], "Số điện thoại không hợp lệ");
                                    hasError = true;
                                    isError = true;
                                }
                            }
                        }
                    }

                    // Every row visited is either marked or cleared on each pass, so rows fixed
                    // since the last run lose their highlight.
                    if (hasError)
                        Highlight.HighlightGrid_Row(UgDanhSach, gridRow, "Dòng dữ liệu có lỗi");
                    else
                        Highlight.HighlightGrid_RowClear(UgDanhSach, gridRow);
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                // Any exception is shown in a message box and reported as an error, so the caller
                // treats the data as not valid.
                return true;
            }
            return isError;
        }

        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // Key 0 holds two paths, for D02TS and D02GH, while keys 1 and 2 hold one path each;
            // all use the same StartupPath plus DanhSach3 pattern.
            var dic = new Dictionary<int, List<string>>();
            var listStr = new List<string> { 
                Application.StartupPath + string.Format(Templates.DanhSach3, Resources.D02TS), 
                Application.StartupPath + string.Format(Templates.DanhSach3, Resources.D02GH) 
            };
            dic.Add(0, listStr);
            dic.Add(1, new List<string> { Application.StartupPath + string.Format(Templates.DanhSach3, Resources.TKBientDong) });
            dic.Add(2, new List<string> { Application.StartupPath + string.Format(Templates.DanhSach3, Resources.TKBientDongFile) });
            return dic;
        }

        #region Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets the base form
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
