using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FX.Core;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using LORSANIA.Data;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using UltilsLog;
using JALRERO.Service595;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using DataObject;
using JALRERO.Core;
using static TokenUtil.KeyToken;
using static FX.MessageBoxs.MessageBoxEx;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSu595 : UserControl
    {
        #region Vùng đồng bộ dữ liệu nhân sự
        private void DongBoNhanSu()
        {
            try
            {
                var frmWaiting = Frm3s.GetWaiting();
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ trong giây lát!");
                var total = 0;
                var totalRow = 0;
                var pageSize = 50;
                bool doNotShowMessageConfirm = false;
                bool isOverride = false;

                var service = IoC.Resolve<InsLaoDongService>();
                var phuLucService = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
                var thanhVienService = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
                var service_ns = IoC.Resolve<InsPhongBan595Service>();
                //Gọi Webservice lấy danh sách nhân sự
                var _service = new Service595.Model.NsLaoDongModel_Service();
                List<NsLaoDongModel> listNsFrmServer = new List<NsLaoDongModel>();
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ tải thông tin từ Hệ thông TK1TS V5.0 ...");
                int soLuong = 0;
                int i = 0;
                bool hasError = false;
                do
                {
                    try
                    {
                        var collectionLoadMore = _service.GetEmployeeFromServer(
                                CurrentContext.ThongTinChung.TenDonVi,
                                CurrentContext.ThongTinChung.MaBenhVien.ToString(),
                                i,
                                pageSize,
                                out totalRow);
                        listNsFrmServer.AddRange(collectionLoadMore);
                        i++;
                        soLuong = collectionLoadMore.Count;
                        if (soLuong == 0)
                            break;
                        total += soLuong;
                        Frm3s.UpdateWaiting(frmWaiting, $"Vui lòng chờ, xử lý {total}...");
                    }
                    catch (Exception e)
                    {
                        e.Process();
                        hasError = true;
                        break;
                    }
                } while (true);
                if (hasError)
                {
                    WaitingData(() => { });
                    return;
                }
                Frm3s.UpdateWaiting(frmWaiting, "Vui lòng chờ xử lý nhân sự...");
                total = 0;

                var before = service.GetBefore();
                var rowIndex = -1;
                var fromDB = service.Query.Where(x => x.ToChucID == CurrentContext.ThongTinChung.IdDonVi).ToList();
                foreach (var nsFromServer in listNsFrmServer)
                {
                    //Tăng số thứ tự hiển thị lên
                    total++;
                    rowIndex++;
                    Frm3s.UpdateWaiting(frmWaiting, $"Vui lòng chờ đồng bộ {total}. {listNsFrmServer.Count}...");

                    nsFromServer.Ho = nsFromServer.Ho == null ? null : nsFromServer.Ho.Trim().ToUpper();
                    nsFromServer.Ten = nsFromServer.Ten == null ? null : nsFromServer.Ten.Trim().ToUpper();
                    nsFromServer.MaPhongBan = nsFromServer.MaPhongBan == null ? null : nsFromServer.MaPhongBan.Trim();
                    //tìm trùng mã
                    nsLaoDong nsLaoDong = null;
                    nsLaoDong = fromDB.Where(x => x.MaSo.ToLower() == nsFromServer.MaSo.ToLower()).FirstOrDefault();
                    //Nếu trùng họ tên thì lấy luôn
                    if (nsLaoDong == null)
                    {
                        nsFromServer.Ho = nsFromServer.Ho == null ? "" : nsFromServer.Ho;
                        nsFromServer.Ten = nsFromServer.Ten == null ? "" : nsFromServer.Ten;
                        nsFromServer.NgaySinh = nsFromServer.NgaySinh == null ? "" : nsFromServer.NgaySinh;
                        if (!nsFromServer.NgaySinh.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                                x.Ho.ToLower() == nsFromServer.Ho.ToLower()
                                && x.Ten.ToLower() == nsFromServer.Ten.ToLower()
                                && x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower())
                            .FirstOrDefault();
                        }
                        if (nsLaoDong == null && !nsFromServer.Ten.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                            x.Ten.ToLower() == nsFromServer.Ten.ToLower()
                                && x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower()
                            ).FirstOrDefault();
                        }
                        if (nsLaoDong == null && !nsFromServer.NgaySinh.IsNullOrEmpty())
                        {
                            nsLaoDong = fromDB.Where(x =>
                            x.NgaySinh.ToLower() == nsFromServer.NgaySinh.ToLower()
                            ).FirstOrDefault();
                        }
                    }

                    if (nsLaoDong != null)
                    {
                        if (!doNotShowMessageConfirm)
                        {
                            var msg = "Hệ thống đã có nhân sự " + nsFromServer.Ho;
                            msg += " mã số " + nsFromServer.MaSo;
                            msg += " ngày sinh " + nsFromServer.NgaySinh;
                            msg += " mã BH " + nsFromServer.MaJALRERO;
                            msg += ". Bạn vui lòng bấm OK để thu hồi nhân sự trùng.";
                            WaitingData(() =>
                            {
                                MessageBoxEx.Show(msg, MessageBoxIcon.Error);
                            });
                        }
                        if (isOverride)
                        {
                            fromDB.Remove(nsLaoDong);
                            ConvertProcess.ConvertOneParent(nsFromServer, nsLaoDong, false, new string[] { "Id" });
                            nsLaoDong.MaTinh = "31";
                            nsLaoDong.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                            nsLaoDong.TrangThai = 3;
                            nsLaoDong.IdServer = nsFromServer.Id.ToString();
                            nsLaoDong.DaDongBo = true;
                            service.Update(nsLaoDong);
                            fromDB.Add(nsLaoDong);
                            var phuLucServer = phuLucService.GetByID(nsLaoDong.Id);
                            if (phuLucServer == null)
                            {
                                if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                                {
                                    var phuLuc = new TK1TS_PhuLuc_595();
                                    ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLuc);
                                    phuLuc.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                                    phuLuc.NhanSuID = nsLaoDong.Id;
                                    phuLuc.IdServer = nsFromServer.ListTK1TS_PhuLuc_595[0].Id.ToString();
                                    phuLucService.CreateNew(phuLuc);
                                    if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                                        foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                        {
                                            var thanhVienLocal = new TK1TS_ThanhVien_595();
                                            ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                            thanhVienLocal.PhuLucID = phuLuc.Id;
                                            thanhVienLocal.NhanSuID = nsLaoDong.Id;
                                            thanhVienLocal.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                                            thanhVienLocal.IdServer = thanhVienServer.Id.ToString();
                                            thanhVienService.CreateNew(thanhVienLocal);
                                        }
                                }
                            }
                            else
                            {
                                if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                                {
                                    ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLucServer, false, new string[] { "Id", "ToChucID" });
                                    phuLucServer.IdServer = nsFromServer.ListTK1TS_PhuLuc_595[0].Id.ToString();
                                    phuLucService.Update(phuLucServer);
                                    var thanhVienServerLocals = thanhVienService.GetByIDPhuLuc(phuLucServer.Id);
                                    if (thanhVienServerLocals != null && thanhVienServerLocals.Count() > 0)
                                    {
                                        if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null &&
                                           nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count() > 0)
                                            foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                            {
                                                TK1TS_ThanhVien_595 thanhVienLocal =
                                                    thanhVienServerLocals.Where(x =>
                                                    x.Ho.ToLower() == thanhVienServer.Ho.ToLower() &&
                                                    x.Ten.ToLower() == thanhVienServer.Ten.ToLower() &&
                                                    x.Mqh.ToLower() == thanhVienServer.Mqh.ToLower() &&
                                                    ((x.Cccd.ToLower() != "" && x.Cccd.ToLower() == thanhVienServer.Cccd.ToLower())
                                                    || (x.NgaySinh.ToLower() != "" && x.NgaySinh.ToLower() == thanhVienServer.NgaySinh.ToLower())
                                                    )).FirstOrDefault();
                                                if (thanhVienLocal != null)
                                                {
                                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal, false, "Id", "ToChucID", "PhuLucID");
                                                    thanhVienLocal.IdServer = thanhVienServer.Id.ToString();
                                                    thanhVienService.Update(thanhVienLocal);
                                                }
                                                else
                                                {
                                                    thanhVienLocal = new TK1TS_ThanhVien_595();
                                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                                    thanhVienLocal.PhuLucID = phuLucServer.Id;
                                                    thanhVienLocal.NhanSuID = nsLaoDong.Id;
                                                    thanhVienLocal.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                                                    thanhVienLocal.IdServer = thanhVienServer.Id.ToString();
                                                    thanhVienService.CreateNew(thanhVienLocal);
                                                }
                                            }
                                    }
                                    else
                                    {
                                        if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null &&
                                           nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count() > 0)
                                            foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                            {
                                                TK1TS_ThanhVien_595 thanhVienLocal = new TK1TS_ThanhVien_595();
                                                ConvertProcess.ConvertOneParent(thanhVienServer, thanhVienLocal);
                                                thanhVienLocal.PhuLucID = phuLucServer.Id;
                                                thanhVienLocal.NhanSuID = nsLaoDong.Id;
                                                thanhVienLocal.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                                                thanhVienLocal.IdServer = thanhVienServer.Id.ToString();
                                                thanhVienService.CreateNew(thanhVienLocal);
                                            }
                                    }
                                }
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        //Nếu không tìm thấy
                        nsLaoDong = new nsLaoDong();
                        ConvertProcess.ConvertOneParent(nsFromServer, nsLaoDong);
                        nsLaoDong.DangLamViec_F = true;
                        nsLaoDong.MaTinh = "31";
                        nsLaoDong.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                        nsLaoDong.TrangThai = 1;
                        nsLaoDong.IdServer = nsFromServer.Id.ToString();
                        nsLaoDong.DaDongBo = true;
                        if (!nsFromServer.MaPhongBan.IsNullOrEmpty() && service_ns.Getbykey(nsFromServer.MaPhongBan) == null)
                        {
                            if (!service_ns.CheckExist(CurrentContext.ThongTinChung.IdDonVi))
                            {
                                service_ns.CreateDefault(CurrentContext.ThongTinChung.IdDonVi,
                                    CurrentContext.ThongTinChung.TenDonVi,
                                    CurrentContext.ThongTinChung.MaBenhVien);
                            }
                            var ns = service_ns.Query.Where(x => x.to_chuc_id ==
                            CurrentContext.ThongTinChung.IdDonVi && x.parent_id == "").FirstOrDefault();
                            if (ns != null)
                            {
                                nsLaoDong.PhongBanID = ns.Id;
                            }
                        }
                        service.CreateNew(nsLaoDong);
                        fromDB.Add(nsLaoDong);
                        //Thêm thành viên của nhân sự đang đồng bộ
                        if (nsFromServer.ListTK1TS_PhuLuc_595 != null && nsFromServer.ListTK1TS_PhuLuc_595.Count > 0)
                        {
                            var phuLuc = new TK1TS_PhuLuc_595();
                            ConvertProcess.ConvertOneParent(nsFromServer.ListTK1TS_PhuLuc_595[0], phuLuc);
                            phuLuc.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                            phuLuc.NhanSuID = nsLaoDong.Id;
                            phuLuc.IdServer = nsFromServer.ListTK1TS_PhuLuc_595[0].Id.ToString();
                            phuLucService.CreateNew(phuLuc);
                            if (nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595 != null && nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595.Count > 0)
                                foreach (var thanhVienServer in nsFromServer.ListTK1TS_PhuLuc_595[0].ListThanhVien_595)
                                {
                                    var thanhvien = new TK1TS_ThanhVien_595();
                                    ConvertProcess.ConvertOneParent(thanhVienServer, thanhvien);
                                    thanhvien.PhuLucID = phuLuc.Id;
                                    thanhvien.NhanSuID = nsLaoDong.Id;
                                    thanhvien.ToChucID = CurrentContext.ThongTinChung.IdDonVi;
                                    thanhvien.IdServer = thanhVienServer.Id.ToString();
                                    thanhVienService.CreateNew(thanhvien);
                                }
                        }
                    }
                    try
                    {
                        if (rowIndex % 100 == 0)
                        {
                            service.EndTrans(before);
                            before = service.GetBefore();
                        }
                    }
                    catch (Exception x)
                    {
                        x.Process();
                        service.Rollback(before);
                        before = service.GetBefore();
                    }
                }
                try
                {
                    service.EndTrans(before);
                }
                catch (Exception e)
                {
                    e.Process();
                    service.Rollback(before);
                }
                WaitingData(() =>
                {
                    Get_Data();
                });
            }
            catch (Exception e)
            {
                e.Process();
                WaitingData(() =>
                {
                    Get_Data();
                });
            }
        }
        #endregion
    }
}
