/*
 * Builds the staff import workbook from the unit's current data. CreateExcelTeamplate loads every
 * active worker of the unit and turns each into an export model, giving it a running STT and a
 * department name in place of its key; it also gathers appendix rows per worker. It then maps
 * model properties to spreadsheet columns and, depending on a per-user registry switch, swaps
 * place codes for names. Finally it copies the bundled 638_TEMPLATE_NLD.xls over the target path
 * and writes the worker list into its DanhSachDung sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Core595;
using JALRERO.Core595.Model;
using JALRERO.Core595.Domain;

namespace JALRERO.Frm.ModuleNhanSu
{
    using Infragistics.Win.UltraWinGrid;
    using System.Linq.Expressions;

    public partial class UcNhanSu595 : UserControl
    {
        #region Excel
        public void CreateExcelTeamplate(string path)
        {
            var lstData = new List<NsLaoDongModel>();
            var lstPhuLuc = new List<PhuLuc_TK1TS_Model>();
            // STT numbers workers from 1 in fetch order and advances once per worker, even for a
            // worker with no appendix rows, so worker n always gets STT n.
            int STT = 1;
            int TongSoBanGhi = 0;
            #region Danh sách người tham gia
            // Asking for page 1 with page size Int32.MaxValue fetches every active worker of the
            // unit in one call. TongSoBanGhi receives the count the service reports.
            var All = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>().SearchDataActive(CurrentContext.ThongTinChung.IdDonVi, null,
                        null, 1, Int32.MaxValue, out TongSoBanGhi);

            // Lấy toàn bộ danh sách tham gia JALRERO và thông tin tham gia
            foreach (var item in All)
            {
                var itm = new NsLaoDongModel();
                // itm is filled from the entity before its STT and department are overwritten.
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item, itm);
                itm.STT = STT;
                // MaPhongBan is turned from a key into display text. An empty key, or a key that
                // Getbykey cannot resolve, becomes the unit's MaDonVi; a resolved key becomes that
                // department's ten. Example: a worker with no department shows MaDonVi, and one
                // whose key resolves shows the department's ten.
                if (string.IsNullOrEmpty(itm.MaPhongBan))
                {
                    itm.MaPhongBan = CurrentContext.ThongTinChung.MaDonVi;
                }
                else
                {
                    var PB = phongBanService.Getbykey(itm.MaPhongBan);
                    if (PB != null)
                    {
                        itm.MaPhongBan = PB.ten;
                    }
                    else
                    {
                        itm.MaPhongBan = CurrentContext.ThongTinChung.MaDonVi;
                    }
                }
                lstData.Add(itm);
                // Appendix rows are built only when the worker has an appendix record with a
                // non-null DSThanhVien. The members are then fetched separately by the worker's
                // ID, and each member yields one row that combines appendix fields with member
                // fields.
                var ToBoSung = tk1tsPhuLucService.GetByIDLaoDong(item.ID);
                if (ToBoSung != null && ToBoSung.DSThanhVien != null)
                {
                    foreach (var NguoiThamGia in tk1tsThanhVienService.GetByIDLaoDong(item.ID))
                    {
                        // Each member gets a new model, so every member row holds its own copy of
                        // the appendix fields.
                        PhuLuc_TK1TS_Model model = new PhuLuc_TK1TS_Model();
                        ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595, PhuLuc_TK1TS_Model>(ToBoSung, model);
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595, PhuLuc_TK1TS_Model>(NguoiThamGia, model);
                        // A null NguoiThamGia becomes 0.
                        model.NguoiThamGia = NguoiThamGia.NguoiThamGia ?? 0;
                        // The appendix row carries its worker's STT; for example, all members of
                        // the third worker get STT 3, which ties them to that worker's row.
                        model.STT = STT;
                        lstPhuLuc.Add(model);
                    }
                }
                STT++;
            }
            #endregion
            // lstData is created above, so this branch runs even when no workers were found, and
            // the template is then written without data rows.
            if (lstData != null)
            {
                #region Tạo cột trong bảng Excel
                // Each entry pairs a model property, named through a lambda with
                // pro_lstData.NameProperty, with a column letter. The list is handed to WriteList,
                // which puts each worker's value of that property into that column.
                PropertyDefault<NsLaoDongModel> pro_lstData = new PropertyDefault<NsLaoDongModel>();
                TeamplateExcel TeamplateExcel = new TeamplateExcel();
                // Entries are added through this local reference, and WriteList later reads the
                // list back through TeamplateExcel.DanhSachTeamplateExcel.
                List<DictonaryWriteExcel> DanhSachTeamplateExcel = TeamplateExcel.DanhSachTeamplateExcel;
                // Column A gets the running STT, so the first data row shows 1.
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // STT
                    NameProperty = pro_lstData.NameProperty(p => p.STT),
                    CellIndex = CellExcel.A
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Mã số JALRERO
                    NameProperty = pro_lstData.NameProperty(p => p.MasoJALRERO),
                    CellIndex = CellExcel.B
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Họ và tên
                    NameProperty = pro_lstData.NameProperty(p => p.HoTen),
                    CellIndex = CellExcel.C
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Ngày/tháng/năm sinh
                    NameProperty = pro_lstData.NameProperty(p => p.NgaySinh),
                    CellIndex = CellExcel.D
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Giới tính
                    NameProperty = pro_lstData.NameProperty(p => p.GioiTinh),
                    CellIndex = CellExcel.E
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Dân tộc
                    NameProperty = pro_lstData.NameProperty(p => p.DanToc),
                    CellIndex = CellExcel.F
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Quốc tịch
                    NameProperty = pro_lstData.NameProperty(p => p.QuocTich),
                    CellIndex = CellExcel.G
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Số CMND/ Căn cước công dân
                    NameProperty = pro_lstData.NameProperty(p => p.CMND),
                    CellIndex = CellExcel.H
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Số điện thoại liên hệ
                    NameProperty = pro_lstData.NameProperty(p => p.SoDienThoai),
                    CellIndex = CellExcel.I
                });
                // Columns J, K and L hold the three _KS fields. Columns M to P hold the _NN fields
                // plus Diachi_NN. The six code fields are the ones the place-name switch below may
                // rewrite.
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Nơi đăng ký khai sinh
                    NameProperty = pro_lstData.NameProperty(p => p.Matinh_KS),
                    CellIndex = CellExcel.J
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.Mahuyen_KS),
                    CellIndex = CellExcel.K
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.Maxa_KS),
                    CellIndex = CellExcel.L
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Hộ khẩu thường trú
                    NameProperty = pro_lstData.NameProperty(p => p.Matinh_NN),
                    CellIndex = CellExcel.M
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.Mahuyen_NN),
                    CellIndex = CellExcel.N
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.Maxa_NN),
                    CellIndex = CellExcel.O
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.Diachi_NN),
                    CellIndex = CellExcel.P
                });
                // Column Q receives the department display text set in the loop above, not the
                // stored key.
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Bộ phận đơn vị
                    NameProperty = pro_lstData.NameProperty(p => p.MaPhongBan),
                    CellIndex = CellExcel.Q
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Chức vụ trong đơn vị
                    NameProperty = pro_lstData.NameProperty(p => p.ChucVu),
                    CellIndex = CellExcel.R
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // PhuCapBosung
                    NameProperty = pro_lstData.NameProperty(p => p.PhuCapBosung),
                    CellIndex = CellExcel.S
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // TienTudong
                    NameProperty = pro_lstData.NameProperty(p => p.TienTudong),
                    CellIndex = CellExcel.T
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.TyleNSNN),
                    CellIndex = CellExcel.U
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // tuthang
                    NameProperty = pro_lstData.NameProperty(p => p.TuThang),
                    CellIndex = CellExcel.V

                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // denthang
                    NameProperty = pro_lstData.NameProperty(p => p.DenThang),
                    CellIndex = CellExcel.W
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.TyleDong),
                    CellIndex = CellExcel.X
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.MucHuong),
                    CellIndex = CellExcel.Y
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p=>p.CCNS),
                    CellIndex = CellExcel.AL // no column of its own in the template (638_TEMPLATE_NLD.xls): after the last one
                });
                // After the CCNS entry the mapping resumes at Z, so list order differs from column
                // order. Each letter from A to AK is used exactly once.
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.MavungSS),
                    CellIndex = CellExcel.Z
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.MavungLTT),
                    CellIndex = CellExcel.AA
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.TienLuong),
                    CellIndex = CellExcel.AB
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.PhuCapLuong),
                    CellIndex = CellExcel.AC
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.PhuCapCV),
                    CellIndex = CellExcel.AD
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.PhuCapTNNghe),
                    CellIndex = CellExcel.AE
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    NameProperty = pro_lstData.NameProperty(p => p.PhuCapTNVK),
                    CellIndex = CellExcel.AF
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Mã hộ gia đình
                    NameProperty = pro_lstData.NameProperty(p => p.Maho_Giadinh),
                    CellIndex = CellExcel.AG
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //ho ten Cha Me giam ho
                    NameProperty = pro_lstData.NameProperty(p => p.Ten_ChaMe_Giamho),
                    CellIndex = CellExcel.AH
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //Noi thuc hien Kham benh chua benh
                    NameProperty = pro_lstData.NameProperty(p => p.MaBenhVien),
                    CellIndex = CellExcel.AI
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //Noi thuc hien Kham benh chua benh
                    NameProperty = pro_lstData.NameProperty(p => p.MaTinhBenhVien),
                    CellIndex = CellExcel.AJ
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //he so chenh lech bao luu luong
                    NameProperty = pro_lstData.NameProperty(p => p.HeSoChenhLechBaoLuu),
                    CellIndex = CellExcel.AK
                });
                #endregion

                // The per-user registry value HienThiTenDiaDanh must equal "1" to switch place
                // codes to names; a missing value converts to an empty string and leaves the
                // codes. Each of the six fields is replaced only when it is non-empty, using the
                // ten of the record GetByMa returns. The change is made on the models in lstData,
                // before they are written.
                if (Convert.ToString(Application.UserAppDataRegistry.GetValue("HienThiTenDiaDanh", null)) == "1")
                {
                    // Đổi mã tỉnh, huyện, xã sang tên
                    foreach (var itm in lstData)
                    {
                        if (!string.IsNullOrEmpty(itm.Matinh_KS))
                            itm.Matinh_KS = tinhService.GetByMa(itm.Matinh_KS).ten;
                        if (!string.IsNullOrEmpty(itm.Mahuyen_KS))
                            itm.Mahuyen_KS = huyenService.GetByMa(itm.Mahuyen_KS).ten;
                        if (!string.IsNullOrEmpty(itm.Maxa_KS))
                            itm.Maxa_KS = xaService.GetByMa(itm.Maxa_KS).ten;
                        if (!string.IsNullOrEmpty(itm.Matinh_NN))
                            itm.Matinh_NN = tinhService.GetByMa(itm.Matinh_NN).ten;
                        if (!string.IsNullOrEmpty(itm.Mahuyen_NN))
                            itm.Mahuyen_NN = huyenService.GetByMa(itm.Mahuyen_NN).ten;
                        if (!string.IsNullOrEmpty(itm.Maxa_NN))
                            itm.Maxa_NN = xaService.GetByMa(itm.Maxa_NN).ten;
                    }
                }

                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TemplateExcel", "638_TEMPLATE_NLD.xls"), path, true); // the writer fills a fresh copy of the template (the link deletes the saved one first)
                ExcelWrite excelWrite = new ExcelWrite();
                // Writes lstData into the DanhSachDung sheet of the copy just made at path, using
                // the column list built above; when the switch was on, place names are written
                // instead of codes.
                excelWrite.WriteList(path, "DanhSachDung", lstData, TeamplateExcel.DanhSachTeamplateExcel, 2, null, null);
            }
            else
                ZMessageNotify.OkInformation("Không có thông tin mã thẻ, mã số JALRERO, họ tên trong danh sách người tham gia", "Thông báo");
        }
        #endregion
    }
}
