/*
 * Imports old-template nsNhanSu rows directly into the labour table, using batched transactions.
 * For each row it looks up a pay history by ma_so, builds a new nsLaoDong and resolves district
 * and commune codes through the catalogue services. It then looks for a stored worker by card
 * number, or by name, birth date and gender. A stored match is overwritten when _ghiDe is set;
 * otherwise the row is inserted along with a sync row. Batches are committed as the loop runs, any
 * failure rolls back, and the grid update is always ended on the UI thread.
 */
using System;
using System.Globalization;
using System.Threading;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using FX.Core;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class FImportExcel595 : FGiaoDienMau
    {
        private void ImportData(object arg)
        {
            // Services are resolved once per call and reused for every row.
            var serviceQuaTrinhDong = IoC.Resolve<JALRERO.Core.Interfaces.InsQuaTrinhDongService>();
            var serviceQuaTrinhDong595 = IoC.Resolve<InsQuaTrinhDong595Service>();
            var serviceNhanSu = IoC.Resolve<JALRERO.Core.Interfaces.InsNhanSuService>();
            var serviceLaoDong = IoC.Resolve<InsLaoDongService>();
            var serviceLaoDongSyn = IoC.Resolve<InsLaoDongSynService>();
            var serviceHuyen = IoC.Resolve<IdmHuyenService>();
            var serviceXa = IoC.Resolve<IdmXaService>();
            FLoading1 waitingForm = (FLoading1)arg;
            // The vi-VN culture applies to the parsing and formatting below on this thread,
            // including float.TryParse and the date ToString.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");

            var count = 0;
            gNyq17c6q8.BeginUpdate();
            // This territory code scopes every lookup below: by ma_so, by card number and by name.
            string mabhxh = CommonServices.GetCurrentTerritory();
            var transaction = serviceLaoDong.BeginTransaction();

            try
            {
                foreach (JALRERO.Core.Domain.nsNhanSu nsNhanSu in _importData.Keys)
                {
                    nsLaoDong laoDongInDatabase = null;
                    nsQuaTrinhDong595 lsuDong = null;
                    SetWaitingText(waitingForm, string.Format("Đã import {0}/{1} bản ghi", count + 1, _importData.Count));

                    // A matching pay history decides TienLuong and the allowances, and whether a
                    // history row lsuDong is written at all.
                    var quaTrinhDong = (JALRERO.Core.Domain.nsQuaTrinhDong)serviceQuaTrinhDong.FindOneByMaSo(nsNhanSu.ma_so, mabhxh);

                    nsLaoDong nsLaoDong = new nsLaoDong();
                    nsLaoDong.Id = Guid.NewGuid();
                    nsLaoDong.HoTen = nsNhanSu.ho_ten;
                    nsLaoDong.MaSo = nsNhanSu.ma_so;
                    nsLaoDong.DanToc = nsNhanSu.dan_toc;
                    nsLaoDong.GioiTinh = nsNhanSu.gioi_tinh;
                    nsLaoDong.CMT = nsNhanSu.dinh_danh;
                    nsLaoDong.DienThoai = nsNhanSu.dt_lien_he;
                    nsLaoDong.Idtinh = nsNhanSu.dia_chi_ma_tinh;

                    // Order matters: the commune lookup takes the resolved district code, so an
                    // unmatched district passes the empty string on.
                    dmHuyen huyen = (dmHuyen)serviceHuyen.FindOneByMaTinhAndMaHuyen(nsLaoDong.Idtinh, nsNhanSu.dia_chi_ma_huyen);
                    nsLaoDong.Idhuyen = huyen != null ? huyen.GetDanhMuc() : "";

                    dmXa xa = (dmXa)serviceXa.FindOneByOtherCode_TinhHuyenXa(nsLaoDong.Idtinh, nsLaoDong.Idhuyen, nsNhanSu.dia_chi_ma_xa);
                    nsLaoDong.Idxa = xa != null ? xa.GetDanhMuc() : "";

                    nsLaoDong.Diachi = nsNhanSu.dia_chi_chi_tiet;
                    nsLaoDong.MaTinhNoiLamViec = nsNhanSu.tinh_noi_tl;

                    dmHuyen huyenNTLD = (dmHuyen)serviceHuyen.FindOneByMaTinhAndMaHuyen(nsLaoDong.MaTinhNoiLamViec, nsNhanSu.huyen_noi_tl);
                    nsLaoDong.MaHuyenNoiLamViec = huyenNTLD != null ? huyenNTLD.GetDanhMuc() : "";

                    dmXa xaNTLD = (dmXa)serviceXa.FindOneByOtherCode_TinhHuyenXa(nsLaoDong.MaTinhNoiLamViec, nsLaoDong.MaHuyenNoiLamViec, nsNhanSu.xa_noi_tl);
                    nsLaoDong.MaXaNoiLamViec = xaNTLD != null ? xaNTLD.GetDanhMuc() : "";
                    nsLaoDong.MaNoiLamViec = nsNhanSu.cv_noi_tl;

                    nsLaoDong.MaSoThe = nsNhanSu.ma_so_the;
                    nsLaoDong.Email = nsNhanSu.email;
                    nsLaoDong.Mabv = nsNhanSu.ma_cs_kcb;
                    nsLaoDong.Mucdong = (int?)nsNhanSu.muc_dong_drarolor;
                    nsLaoDong.Tenbv = nsNhanSu.ten_cs_kcb;
                    nsLaoDong.MaKV = nsNhanSu.ma_kv;
                    nsLaoDong.NoiCapCMT = "";
                    nsLaoDong.NgayCapCMT = "";
                    nsLaoDong.NgaySinh = nsNhanSu.ngay_sinh;

                    // Only a six-character yyyyMM value is converted: the first four characters
                    // give the year, the next two the month, and the day is fixed at 1, written as
                    // dd/MM/yyyy. Any other length leaves TuThang unset.
                    if (!string.IsNullOrEmpty(nsNhanSu.tu_thang) && nsNhanSu.tu_thang.Length == 6)
                        nsLaoDong.TuThang = new DateTime(int.Parse(nsNhanSu.tu_thang.Substring(0, 4)), int.Parse(nsNhanSu.tu_thang.Substring(4, 2)), 1).ToString("dd/MM/yyyy");

                    if (!string.IsNullOrEmpty(nsNhanSu.den_thang) && nsNhanSu.den_thang.Length == 6)
                        nsLaoDong.DenThang = new DateTime(int.Parse(nsNhanSu.den_thang.Substring(0, 4)), int.Parse(nsNhanSu.den_thang.Substring(4, 2)), 1).ToString("dd/MM/yyyy");

                    nsLaoDong.GhiChu = "";
                    nsLaoDong.ChucVu = nsNhanSu.chuc_vu;

                    float temp = 0f;
                    // A failed parse leaves temp at 0, so a blank or unreadable rate becomes 0.
                    float.TryParse(nsNhanSu.ty_le_dong, out temp);
                    nsLaoDong.TyleDong = temp;
                    nsLaoDong.ThaisanID = 0;
                    nsLaoDong.CoMaSoThe = string.IsNullOrEmpty(nsNhanSu.ma_so_the) ? 0 : 1;
                    nsLaoDong.MucHuong = (double?)nsNhanSu.muc_dong_drarolor;
                    nsLaoDong.MaTinh = nsNhanSu.ma_tinh;
                    nsLaoDong.DiaChiLienHe = nsNhanSu.dia_chi_lien_he;
                    nsLaoDong.MaBienLai = "";
                    nsLaoDong.NgayBienLai = null;
                    nsLaoDong.MauThuKy = "";
                    nsLaoDong.Tungay = null;

                    if (quaTrinhDong != null)
                    {
                        // he_so_luong is used only when it has a positive value; null or 0 falls
                        // back to muc_luong.
                        if (quaTrinhDong.he_so_luong.HasValue && quaTrinhDong.he_so_luong.Value > 0)
                            nsLaoDong.TienLuong = (float?)quaTrinhDong.he_so_luong;
                        else
                            nsLaoDong.TienLuong = (float?)quaTrinhDong.muc_luong;

                        nsLaoDong.PhuCapCV = (float?)quaTrinhDong.phu_cap_chuc_vu;
                        nsLaoDong.PhuCapTNVK = (int?)quaTrinhDong.phu_cap_vuot_khung;
                        nsLaoDong.PhuCapTNNghe = (int?)quaTrinhDong.phu_cap_thu_nhap_nghe;
                        nsLaoDong.PhuCapLuong = (int?)quaTrinhDong.phu_cap_luong;
                        // phu_cap_khac is used when set; otherwise cac_khoan_bo_sung is used.
                        nsLaoDong.PhuCapBosung = (int?)quaTrinhDong.phu_cap_khac ?? (int?)quaTrinhDong.cac_khoan_bo_sung;

                        // The history row copies the pay values just set and points at the new
                        // worker's Id. On overwrite it is re-pointed to the stored record's Id.
                        lsuDong = new nsQuaTrinhDong595();
                        lsuDong.Id = Guid.NewGuid();
                        lsuDong.NgayTao = DateTime.Now;
                        lsuDong.LaoDongId = nsLaoDong.Id;
                        lsuDong.TienLuong = nsLaoDong.TienLuong;
                        lsuDong.PhuCapCV = nsLaoDong.PhuCapCV;
                        lsuDong.PhuCapTNVK = nsLaoDong.PhuCapTNVK;
                        lsuDong.PhuCapTNNghe = nsLaoDong.PhuCapTNNghe;
                        lsuDong.PhuCapLuong = nsLaoDong.PhuCapLuong;
                        lsuDong.PhuCapBosung = nsLaoDong.PhuCapBosung;
                        lsuDong.TyleDong = nsLaoDong.TyleDong;
                        lsuDong.Mucdong = nsLaoDong.Mucdong;
                        lsuDong.MaSoThe = nsLaoDong.MaSoThe;
                    }

                    laoDongInDatabase = null;
                    // The card number is trimmed before the lookup. When it is blank, name, birth
                    // date and gender are used instead.
                    if (!string.IsNullOrEmpty(nsLaoDong.MaSoThe))
                    {
                        nsLaoDong.MaSoThe = nsLaoDong.MaSoThe.Trim();
                        laoDongInDatabase = (nsLaoDong)serviceLaoDong.FindOneByMaSoThe(nsLaoDong.MaSoThe, mabhxh);
                    }
                    else
                    {
                        laoDongInDatabase = (nsLaoDong)serviceLaoDong.FindOneByHoTenNgaySinhGioiTinh(nsLaoDong.HoTen, nsLaoDong.NgaySinh, nsLaoDong.GioiTinh.Value, mabhxh);
                    }

                    if (laoDongInDatabase != null)
                    {
                        // The prompt runs on the UI thread through Invoke. Once _khongHoiLai is
                        // set, no prompt appears and the current _ghiDe applies to every later
                        // match.
                        if (!_khongHoiLai)
                            Invoke(new Action(() => ConfirmOverwrite(laoDongInDatabase)));

                        // Without _ghiDe, a stored match is left untouched and nothing is written
                        // for this row.
                        if (_ghiDe)
                        {
                            // The built values are copied onto the stored record, and MaTinh is
                            // replaced with jNFqmpMOkI before Update.
                            ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDong>(nsLaoDong, laoDongInDatabase, new string[] { "Id" });
                            laoDongInDatabase.MaTinh = jNFqmpMOkI;
                            serviceLaoDong.Update(laoDongInDatabase);
                            if (lsuDong != null)
                            {
                                lsuDong.LaoDongId = laoDongInDatabase.Id;
                                serviceQuaTrinhDong595.CreateNew(lsuDong);
                            }
                        }
                    }
                    else
                    {
                        // Only new workers get a sync row; overwritten ones do not.
                        nsLaoDong.MaTinh = jNFqmpMOkI;
                        serviceLaoDong.CreateNew(nsLaoDong);
                        if (lsuDong != null)
                            serviceQuaTrinhDong595.CreateNew(lsuDong);
                        serviceLaoDongSyn.CommitTransactionSync(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(nsLaoDong)); //Đồng bộ dữ liệu sang bảng dữ liệu dồng bộ
                    }

                    // Because count starts at 0, the first commit comes right after row 1, then
                    // after rows 101, 201 and so on. A fresh transaction opens after each commit.
                    if (count % 100 == 0)
                    {
                        serviceLaoDong.CommitTransaction(transaction);
                        transaction = serviceLaoDong.BeginTransaction();
                    }
                    count++;
                }

                // Commits the final partial batch before the waiting form is closed on the UI
                // thread.
                serviceLaoDong.CommitTransaction(transaction);
                BeginInvoke(new Action(() => waitingForm.CloseWaiting()));
            }
            catch (Exception ex)
            {
                // The rollback covers the transaction opened after the last batch commit; the
                // error is then shown in a message box.
                serviceLaoDong.RollBackTransaction(transaction);
                BeginInvoke(new Action(() => waitingForm.CloseWaiting()));
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
            }
            finally
            {
                // EndUpdate always runs, queued to the UI thread, to pair with the BeginUpdate
                // made before the loop.
                BeginInvoke(new Action(() => gNyq17c6q8.EndUpdate()));
            }
        }
    }
}
