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
            int STT = 1;
            int TongSoBanGhi = 0;
            #region Danh sách người tham gia
            var All = FX.Core.IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>().SearchDataActive(HamDungChung.MaDonVi(), UserModuleModel.Instance.UserName,
                        Constant.TypeDanhSach_NgayThamGia.ToString(), 1, Int32.MaxValue, ref TongSoBanGhi);

            // Lấy toàn bộ danh sách tham gia JALRERO và thông tin tham gia
            foreach (var item in All)
            {
                var itm = new NsLaoDongModel();
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(item, itm);
                itm.STT = STT;
                if (string.IsNullOrEmpty(itm.MaPhongBan))
                {
                    itm.MaPhongBan = HamDungChung.MaDonVi();
                }
                else
                {
                    var PB = _phongBanService.Getbykey(itm.MaPhongBan);
                    if (PB != null)
                    {
                        itm.MaPhongBan = PB.TenPhongBan;
                    }
                    else
                    {
                        itm.MaPhongBan = HamDungChung.MaDonVi();
                    }
                }
                lstData.Add(itm);
                var ToBoSung = TK1TS_PhuLuc_595.GetByIDLaoDong(item.ID_LaoDong);
                if (ToBoSung != null && ToBoSung.NguoiThamGiaBaoHiem != null)
                {
                    foreach (var NguoiThamGia in TK1TS_ThanhVien_595.GetByIDLaoDong(item.ID_LaoDong))
                    {
                        PhuLuc_TK1TS_Model model = new PhuLuc_TK1TS_Model();
                        ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595, PhuLuc_TK1TS_Model>(ToBoSung, model);
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595, PhuLuc_TK1TS_Model>(NguoiThamGia, model);
                        model.NguoiThamGiaBaoHiem = NguoiThamGia.NguoiThamGia ?? 0;
                        model.STT = STT;
                        lstPhuLuc.Add(model);
                    }
                }
                STT++;
            }
            #endregion
            if (lstData != null)
            {
                #region Tạo cột trong bảng Excel
                PropertyDefault<NsLaoDongModel> pro_lstData = new PropertyDefault<NsLaoDongModel>();
                TeamplateExcel TeamplateExcel = new TeamplateExcel();
                List<DictonaryWriteExcel> DanhSachTeamplateExcel = TeamplateExcel.DanhSachTeamplateExcel;
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // STT
                    Name = pro_lstData.NameProperty(p => p.STT),
                    Index = CellExcel.STT
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Mã số JALRERO
                    Name = pro_lstData.NameProperty(p => p.MasoJALRERO),
                    Index = CellExcel.MasoJALRERO
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Họ và tên
                    Name = pro_lstData.NameProperty(p => p.HoTen),
                    Index = CellExcel.HoTen
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Ngày/tháng/năm sinh
                    Name = pro_lstData.NameProperty(p => p.NgaySinh),
                    Index = CellExcel.NgaySinh
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Giới tính
                    Name = pro_lstData.NameProperty(p => p.GioiTinh),
                    Index = CellExcel.GioiTinh
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Dân tộc
                    Name = pro_lstData.NameProperty(p => p.DanToc),
                    Index = CellExcel.DanToc
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Quốc tịch
                    Name = pro_lstData.NameProperty(p => p.QuocTich),
                    Index = CellExcel.QuocTich
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Số CMND/ Căn cước công dân
                    Name = pro_lstData.NameProperty(p => p.CMND),
                    Index = CellExcel.CMND
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Số điện thoại liên hệ
                    Name = pro_lstData.NameProperty(p => p.SoDienThoai),
                    Index = CellExcel.SoDienThoai
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Nơi đăng ký khai sinh
                    Name = pro_lstData.NameProperty(p => p.Matinh_KS),
                    Index = CellExcel.Matinh_KS
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.Mahuyen_KS),
                    Index = CellExcel.Mahuyen_KS
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.Maxa_KS),
                    Index = CellExcel.Maxa_KS
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Hộ khẩu thường trú
                    Name = pro_lstData.NameProperty(p => p.Matinh_NN),
                    Index = CellExcel.Matinh_NN
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.Mahuyen_NN),
                    Index = CellExcel.Mahuyen_NN
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.Maxa_NN),
                    Index = CellExcel.Maxa_NN
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.Diachi_NN),
                    Index = CellExcel.Diachi_NN
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Bộ phận đơn vị
                    Name = pro_lstData.NameProperty(p => p.MaPhongBan),
                    Index = CellExcel.MaPhongBan
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Chức vụ trong đơn vị
                    Name = pro_lstData.NameProperty(p => p.ChucVu),
                    Index = CellExcel.ChucVu
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // PhuCapBosung
                    Name = pro_lstData.NameProperty(p => p.PhuCapBosung),
                    Index = CellExcel.PhuCapBosung
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // TienTudong
                    Name = pro_lstData.NameProperty(p => p.TienTudong),
                    Index = CellExcel.TienTudong
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.TyleNSNN),
                    Index = CellExcel.TyleNSNN
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // tuthang
                    Name = pro_lstData.NameProperty(p => p.TuThang),
                    Index = CellExcel.TuThang

                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // denthang
                    Name = pro_lstData.NameProperty(p => p.DenThang),
                    Index = CellExcel.DenThang
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.TyleDong),
                    Index = CellExcel.TyleDong
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.MucHuong),
                    Index = CellExcel.MucHuong
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p=>p.CCNS),
                    Index = CellExcel.CCNS
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.MavungSS),
                    Index = CellExcel.MavungSS
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.MavungLTT),
                    Index = CellExcel.MavungLTT
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.TienLuong),
                    Index = CellExcel.TienLuong
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.PhuCapLuong),
                    Index = CellExcel.PhuCapLuong
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.PhuCapCV),
                    Index = CellExcel.PhuCapCV
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.PhuCapTNNghe),
                    Index = CellExcel.PhuCapTNNghe
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    Name = pro_lstData.NameProperty(p => p.PhuCapTNVK),
                    Index = CellExcel.PhuCapTNVK
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    // Mã hộ gia đình
                    Name = pro_lstData.NameProperty(p => p.Maho_Giadinh),
                    Index = CellExcel.Maho_Giadinh
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //ho ten Cha Me giam ho
                    Name = pro_lstData.NameProperty(p => p.Ten_ChaMe_Giamho),
                    Index = CellExcel.Ten_ChaMe_Giamho
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //Noi thuc hien Kham benh chua benh
                    Name = pro_lstData.NameProperty(p => p.MaBenhVien),
                    Index = CellExcel.MaBV
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //Noi thuc hien Kham benh chua benh
                    Name = pro_lstData.NameProperty(p => p.MaTinhBenhVien),
                    Index = CellExcel.MaTinhBV
                });
                DanhSachTeamplateExcel.Add(new DictonaryWriteExcel
                {
                    //he so chenh lech bao luu luong
                    Name = pro_lstData.NameProperty(p => p.HeSoChenhLechBaoLuu),
                    Index = CellExcel.HeSoChenhLechBaoLuu
                });
                #endregion

                if (Convert.ToString(Application.UserAppDataRegistry.GetValue("HienThiTenDiaDanh", null)) == "1")
                {
                    // Đổi mã tỉnh, huyện, xã sang tên
                    foreach (var itm in lstData)
                    {
                        if (!string.IsNullOrEmpty(itm.Matinh_KS))
                            itm.Matinh_KS = _dmTinhService.GetByMa(itm.Matinh_KS).Ten;
                        if (!string.IsNullOrEmpty(itm.Mahuyen_KS))
                            itm.Mahuyen_KS = _dmHuyenService.GetByMa(itm.Mahuyen_KS).Ten;
                        if (!string.IsNullOrEmpty(itm.Maxa_KS))
                            itm.Maxa_KS = _dmXaService.GetByMa(itm.Maxa_KS).Ten;
                        if (!string.IsNullOrEmpty(itm.Matinh_NN))
                            itm.Matinh_NN = _dmTinhService.GetByMa(itm.Matinh_NN).Ten;
                        if (!string.IsNullOrEmpty(itm.Mahuyen_NN))
                            itm.Mahuyen_NN = _dmHuyenService.GetByMa(itm.Mahuyen_NN).Ten;
                        if (!string.IsNullOrEmpty(itm.Maxa_NN))
                            itm.Maxa_NN = _dmXaService.GetByMa(itm.Maxa_NN).Ten;
                    }
                }

                ExcelWrite excelWrite = new ExcelWrite();
                excelWrite.WriteList(path, "DanhSachDung", lstData, TeamplateExcel.DanhSachTeamplateExcel, 2, null, null);
            }
            ZMessageNotify.OkInformation("Không có thông tin mã thẻ, mã số JALRERO, họ tên trong danh sách người tham gia", "Thông báo");
        }
        #endregion
    }
}
