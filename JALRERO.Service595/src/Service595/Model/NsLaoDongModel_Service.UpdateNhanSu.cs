/*
 * Saves an employee received as a model by first matching it to a stored one, then saving its
 * appendix through SavePhuLucAndSearch; SavePhuLuc saves an appendix without sync mirroring.
 * Matching tries, in order, the ID, the insurance number within the organisation, an exact search
 * on name, birth date and gender, and then an approximate one; both name searches run only when
 * the gender is set. An unmatched employee is inserted with a fresh ID, while a matched one is
 * overwritten with the stored salary possibly kept. The resolved ID is written back into the model
 * before the appendix is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Interfaces595;
using LORSANIA.Data;
using UltilsLog;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service
    {
        /// <summary>
        /// Returns false after logging any exception; no transaction is opened here, so writes made
        /// before a failure are not undone by this method.
        /// </summary>
        public bool UpdateNhanSuAndSearch(NsLaoDongModel nsLaoDongModel)
        {
            try
            {
                nsLaoDongModel.DaDongBo = false;
                nsLaoDong laoDong = ConvertProcess.ConvertOneParent<NsLaoDongModel, nsLaoDong>(nsLaoDongModel);

                nsLaoDong nsLaoDongDb = null;
                Guid id;

                if (laoDong.ID != Guid.Empty)
                {
                    nsLaoDongDb = dsInsLaoDongService.Getbykey(laoDong.ID);
                }

                // Tìm theo mã số.
                if (nsLaoDongDb == null && !String.IsNullOrWhiteSpace(laoDong.MasoJALRERO))
                {
                    // Used only when the ID found no row; a blank insurance number skips this
                    // step.
                    nsLaoDongDb = dsInsLaoDongService.GetItem_ByMaSoJALRERO(laoDong.MasoJALRERO, nsLaoDongModel.ToChucID);
                }

                if (nsLaoDongDb == null)
                {
                    // Find by info of person.
                    var gioiTinh = nsLaoDongModel.GioiTinh;
                    if (gioiTinh.HasValue)
                    {
                        nsLaoDongDb = dsInsLaoDongService.SearchByHoTenVaNgaySinh(nsLaoDongModel.HoTen, nsLaoDongModel.NgaySinh, gioiTinh.Value, nsLaoDongModel.ToChucID);
                    }

                    if (nsLaoDongDb == null)
                    {
                        gioiTinh = nsLaoDongModel.GioiTinh;
                        if (gioiTinh.HasValue)
                        {
                            // The approximate search runs only after the exact one found nothing.
                            nsLaoDongDb = dsInsLaoDongService.SearchByHoTenaNgaySinh_GanDung(nsLaoDongModel.HoTen, nsLaoDongModel.NgaySinh, gioiTinh.Value, nsLaoDongModel.ToChucID);
                        }
                    }
                }

                if (nsLaoDongDb == null)
                {
                    id = Guid.NewGuid();
                    laoDong.ID = id;
                    nsLaoDongModel.ID = id;

                    // Insert and sync mirror use the same fresh ID, which is also put in the model
                    // so the appendix step links to it.
                    dsInsLaoDongService.CreateNew(laoDong);
                    InsLaoDongSynService.CreateNew(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(laoDong));
                }
                else
                {
                    bool capNhatLuong = false;

                    id = nsLaoDongDb.ID;
                    laoDong.ID = id;
                    nsLaoDongModel.ID = id;

                    // The stored salary is kept aside before the copy, because the copy overwrites
                    // TienLuong with the incoming value.
                    double? tienLuong = nsLaoDongDb.TienLuong;

                    // A blank employee code in the model leaves the stored MaNhanVien in place by
                    // naming it in the copy's exclusion list; otherwise every property is copied.
                    if (String.IsNullOrWhiteSpace(nsLaoDongModel.MaNhanVien))
                        ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDong>(laoDong, nsLaoDongDb, false, new string[] { "MaNhanVien" });
                    else
                        ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDong>(laoDong, nsLaoDongDb, false, new string[0]);

                    // The new salary is accepted when TuThang is blank, or when it reads
                    // month/year with that month not before the current one. If the current month
                    // is 6 of year N, "6/N" and "1/N+1" keep the new salary, while "5/N", a text
                    // without "/" or a non-numeric part restores the old one.
                    if (String.IsNullOrWhiteSpace(nsLaoDongModel.TuThang))
                    {
                        capNhatLuong = true;
                    }
                    else
                    {
                        string[] thoi_gian = nsLaoDongModel.TuThang.Split('/');
                        if (thoi_gian.Count() > 1)
                        {
                            int thang = 0;
                            int nam = 0;

                            if (int.TryParse(thoi_gian[0], out thang)
                                && int.TryParse(thoi_gian[1], out nam)
                                && (nam > DateTime.Now.Year
                                    || (nam == DateTime.Now.Year && thang >= DateTime.Now.Month)))
                            {
                                capNhatLuong = true;
                            }
                        }
                    }

                    if (!capNhatLuong)
                        nsLaoDongDb.TienLuong = tienLuong;

                    // The loaded row, now carrying the copied values, is what gets updated and
                    // mirrored.
                    dsInsLaoDongService.Update(nsLaoDongDb);
                    InsLaoDongSynService.Update(ConvertProcess.ConvertOneParent<nsLaoDong, nsLaoDongSyn>(nsLaoDongDb));
                }

                // The appendix is saved under the resolved ID, whether the employee was new or
                // matched.
                SavePhuLucAndSearch(nsLaoDongModel, laoDong.ID);

                return true;
            }
            catch (Exception ex)
            {
                ex.LogExceptionToFile(LogFileType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Deletes the listed members, then upserts the first appendix of the model and its
        /// members, with no sync mirroring; a null model or one without an appendix returns before
        /// any delete. dsIDThanhVienDelete must not be null.
        /// </summary>
        public void SavePhuLuc(NsLaoDongModel nsLaoDong, Guid ID_LaoDong_595, List<Guid> dsIDThanhVienDelete)
        {
            var propertyDefault = new PropertyDefault<TK1TS_ThanhVien_595>();

            if (nsLaoDong == null) return;

            // Phu lục 3.
            var phuLuc = nsLaoDong.ListTK1TS_PhuLuc_595.FirstOrDefault();
            if (phuLuc == null) return;

            // Object đã có trong DB.
            var phuLuc595 = tk1ts_phulucService.GetByIDLaoDong(ID_LaoDong_595);

            // update thanh vien delete.
            foreach (var id in dsIDThanhVienDelete)
            {
                tk1ts_thanhvienService.Delete(tk1ts_thanhvienService.Getbykey(id));
            }

            Guid id595;
            // An existing appendix keeps its ID and only gets its employee link reset; a new one
            // gets a fresh ID and the model's organisation ID.
            if (phuLuc595 != null)
            {
                ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>
                (phuLuc, phuLuc595, false, new string[] { propertyDefault.NameProperty(p => p.ID) });
                id595 = phuLuc595.ID;

                // thay đổi id.
                phuLuc595.ID_LaoDong_595 = ID_LaoDong_595;

                // update.
                tk1ts_phulucService.Update(phuLuc595);
            }
            else
            {
                var objIn = new TK1TS_PhuLuc_595();
                ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595_Model, TK1TS_PhuLuc_595>
                (phuLuc, objIn, false, new string[] { propertyDefault.NameProperty(p => p.ID) });
                objIn.ID = Guid.NewGuid();
                id595 = objIn.ID;

                // thay đổi id.
                objIn.ID_LaoDong_595 = ID_LaoDong_595;
                objIn.to_chuc_id = nsLaoDong.ToChucID;

                // create.
                tk1ts_phulucService.CreateNew(objIn);
            }

            var ds595 = phuLuc.ListThanhVien_595;
            if (ds595 != null)
            {
                // Thêm/sửa thành viên.
                foreach (var vm in ds595)
                {
                    // Members are matched only by their own ID: there is no IDServer fallback and
                    // no check of the appendix they belong to, so a found member is moved onto
                    // this appendix.
                    var obj = tk1ts_thanhvienService.Getbykey(vm.ID);

                    if (obj != null)
                    {
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>
                        (vm, obj, false, new string[] { propertyDefault.NameProperty(p => p.ID) });

                        obj.ID_PhuLuc_595 = id595;
                        obj.ID_LaoDong_595 = ID_LaoDong_595;

                        tk1ts_thanhvienService.Update(obj);
                    }
                    else
                    {
                        obj = new TK1TS_ThanhVien_595();
                        // A new member copies every property, the model's ID included, which is
                        // then replaced by a fresh one.
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595_Model, TK1TS_ThanhVien_595>(vm, obj, new string[0]);

                        obj.ID = Guid.NewGuid();
                        obj.ID_PhuLuc_595 = id595;
                        obj.ID_LaoDong_595 = ID_LaoDong_595;

                        tk1ts_thanhvienService.CreateNew(obj);
                    }
                }
            }
        }
    }
}
