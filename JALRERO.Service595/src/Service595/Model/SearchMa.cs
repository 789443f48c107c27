/*
 * Turns a free-text address into province, district and commune codes by matching it against
 * catalogue lists held in static fields and against the catalogue services' name searches.
 * ConvertDiaChi_byTinhHuyenXa first reads the last three comma- or semicolon-separated segments as
 * province, district and commune, and asks TimkiemTinhHuyenXa for a score from 0 to 3. If that
 * score falls short of 3, it scans the whole text for catalogue names and abbreviations, narrowing
 * province, then district, then commune. The pass with the higher score supplies the out codes,
 * and TimKiemMa carries the codes between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JALRERO.Core595.DanhMuc;
using System.Data.SqlClient;
using JALRERO.Interfaces595;

namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Static-only type: the lists and services are shared by every caller, are filled once in the
    /// static constructor and are not reloaded by this class.
    /// </summary>
    public class SearchMa
    {

        /// <summary>
        /// Full catalogue snapshots scanned by the second pass; filters build new lists from them,
        /// except the commune fallback, which iterates DmXas itself without changing it.
        /// </summary>
        public static List<dmTinh> DmTinhs;
        public static List<dmHuyen> DmHuyens;
        public static List<dmXa> DmXas;

        /// <summary>
        /// Services used for name normalisation (ChuanHoaTen) and for the direct lookups
        /// SearchTinh, SearchHuyen and SearchXa.
        /// </summary>
        public static IdmTinhService IdmTinhService;
        public static IdmHuyenService IdmHuyenService;
        public static IdmXaService IdmXaService;

        /// <summary>
        /// Runs once, before first use of any static member; if a resolve or GetAll throws, the
        /// type fails to initialise and every later access throws TypeInitializationException. The
        /// lists are loaded from separately resolved instances before the service fields are set.
        /// </summary>
        static SearchMa()
        {
            DmTinhs = FX.Core.IoC.Resolve<IdmTinhService>().GetAll();
            DmHuyens = FX.Core.IoC.Resolve<IdmHuyenService>().GetAll();
            DmXas = FX.Core.IoC.Resolve<IdmXaService>().GetAll();
            IdmTinhService = FX.Core.IoC.Resolve<IdmTinhService>();
            IdmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            IdmXaService = FX.Core.IoC.Resolve<IdmXaService>();
        }

        /// <summary>
        /// Tách địa chỉ
        /// </summary>
        /// <param name="diachi"></param>
        /// <param name="maTinh"></param>
        /// <param name="maHuyen"></param>
        /// <param name="maXa"></param>
        public static void ConvertDiaChi_byTinhHuyenXa(string diachi, out string maTinh, out string maHuyen, out string maXa, string maTinhDonVi = "")
        {
            // Out codes start empty, so the caller gets empty strings for empty input, or when an
            // exception is caught before a result is copied out.
            maXa = ""; maTinh = ""; maHuyen = "";
            try
            {
                if (!string.IsNullOrEmpty(diachi))
                {
                    diachi = diachi.TrimAll();
                    int diemMaxlan1 = 0;
                    TimKiemMa ketquaLan1 = null;
                    // Empty segments are dropped, so "a,,b" yields two parts and doubled
                    // separators do not shift positions counted from the end.
                    var arrDiaChi = diachi.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    string matinhXuatHuyen = ""; string maTinhxa = ""; string maHuyenXa = "";
                    // Position-based first pass, only with at least three segments: the last is
                    // read as province, the second last as district and the third last as commune,
                    // each normalised by its own service. With fewer segments ketquaLan1 stays
                    // null and the text scan below always runs.
                    if (arrDiaChi.Length >= 3)
                    {
                        matinhXuatHuyen = IdmTinhService.ChuanHoaTen(arrDiaChi[arrDiaChi.Length - 1].Trim().ToLower());
                        maTinhxa = IdmHuyenService.ChuanHoaTen(arrDiaChi[arrDiaChi.Length - 2].Trim().ToLower());
                        maHuyenXa = IdmXaService.ChuanHoaTen(arrDiaChi[arrDiaChi.Length - 3].Trim().ToLower());
                        if (arrDiaChi.Length > 3)
                        {
                            string[] arrDiaChiXa = new string[arrDiaChi.Length - 3];
                            Array.Copy(arrDiaChi, 0, arrDiaChiXa, 0, arrDiaChi.Length - 3);
                            string.Join(",", arrDiaChiXa).Trim();
                        }
                        // Layout where the last two segments normalise to "hcm" and "tp": the
                        // district text becomes a fixed literal and the commune moves to the
                        // fourth segment from the end. With five parts s0 to s4, the commune comes
                        // from s1.
                        if (matinhXuatHuyen == "hcm" && maTinhxa == "tp" && arrDiaChi.Length > 3)
                        {
                            maTinhxa = "thanhphocu";
                            maTinhxa = IdmHuyenService.ChuanHoaTen(maTinhxa);
                            maHuyenXa = IdmXaService.ChuanHoaTen(arrDiaChi[arrDiaChi.Length - 4].Trim().ToLower());
                        }
                        // When the province segment normalises to "dongnai", a fixed literal
                        // replaces it and a search is tried; if only the province matches (score
                        // 1), district and commune shift one segment left and are searched again.
                        // With parts s0 to s3, the first try uses s2 and s1, the retry s1 and s0.
                        if (matinhXuatHuyen == "dongnai" && arrDiaChi.Length > 3)
                        {
                            matinhXuatHuyen = "bienhoa";
                            matinhXuatHuyen = IdmTinhService.ChuanHoaTen(matinhXuatHuyen.Trim().ToLower());
                            ketquaLan1 = TimkiemTinhHuyenXa(out diemMaxlan1, matinhXuatHuyen, maTinhxa, maHuyenXa);
                            if (diemMaxlan1 == 1)
                            {
                                maTinhxa = arrDiaChi[arrDiaChi.Length - 3].Trim().ToLower();
                                maHuyenXa = arrDiaChi[arrDiaChi.Length - 4].Trim().ToLower();
                                maTinhxa = IdmHuyenService.ChuanHoaTen(maTinhxa);
                                maHuyenXa = IdmXaService.ChuanHoaTen(maHuyenXa.Trim().ToLower());
                                ketquaLan1 = TimkiemTinhHuyenXa(out diemMaxlan1, matinhXuatHuyen, maTinhxa, maHuyenXa);
                            }
                        }
                        // Same province substitution for "vinhphuc", but the segments shift at
                        // once with no trial search; the search happens in the null check below.
                        if (matinhXuatHuyen == "vinhphuc" && arrDiaChi.Length > 3)
                        {
                            matinhXuatHuyen = "vinhyen";
                            matinhXuatHuyen = IdmTinhService.ChuanHoaTen(matinhXuatHuyen.Trim().ToLower());
                            maTinhxa = arrDiaChi[arrDiaChi.Length - 3].Trim().ToLower();
                            maHuyenXa = arrDiaChi[arrDiaChi.Length - 4].Trim().ToLower();
                            maTinhxa = IdmHuyenService.ChuanHoaTen(maTinhxa);
                            maHuyenXa = IdmXaService.ChuanHoaTen(maHuyenXa.Trim().ToLower());
                        }
                        // Runs the positional search unless the "dongnai" branch already did.
                        if (ketquaLan1 == null)
                        {
                            ketquaLan1 = TimkiemTinhHuyenXa(out diemMaxlan1, matinhXuatHuyen, maTinhxa, maHuyenXa);
                        }
                    }
                    //kiem tra toi da 3 phan: Phuong xa - Quan Huyen - Tinh Thanh
                    if (ketquaLan1 == null || diemMaxlan1 != 3)
                    {
                        // Fields of ketquaLan2 start null, so any code this pass never sets comes
                        // out as null, not empty, if this pass wins.
                        TimKiemMa ketquaLan2 = new TimKiemMa();
                        int diemCaoNhat_Lan2 = 0;
                        //loai dau
                        diachi = diachi.ToLower();
                        // Both the lowercased text and its unsigned copy are searched; each match
                        // removes the found name from the string it was found in, so later levels
                        // do not match it again.
                        string diachiUnsign = StringUtil.UnsignString(diachi, "");
                        // Province candidates found by abbreviation or by the first pass, keyed by
                        // code so each province is added once.
                        var lstDmTinhVietTat = new Dictionary<string, dmTinh>();
                        //--------- Tìm mã Tỉnh trước
                        foreach (dmTinh item in DmTinhs)
                        {
                            try
                            {
                                // Keeps the first-pass province as a candidate even if no name
                                // matches it below.
                                if (ketquaLan1 != null && ketquaLan1.maTinh.IsNotNull() && item.ma == ketquaLan1.maTinh && !lstDmTinhVietTat.ContainsKey(item.ma))
                                {
                                    lstDmTinhVietTat.Add(item.ma, item);
                                }
                                var tinhID = IdmTinhService.ChuanHoaTen(item.ten);
                                // A full normalised name inside the text is a hit: score 1, and
                                // the loop stops, so an earlier catalogue entry wins when several
                                // names appear.
                                if (diachi.Contains(tinhID.TrimAll().ToLower()))
                                {
                                    diemCaoNhat_Lan2 = 1;
                                    ketquaLan2.maTinh = item.ma;
                                    diachi = diachi.Replace(tinhID, "");
                                    break;
                                }
                                string tinhTen_unsigned = StringUtil.UnsignString(tinhID.TrimAll().ToLower(), "");
                                if (diachiUnsign.Contains(tinhTen_unsigned))
                                {
                                    diemCaoNhat_Lan2 = 1;
                                    ketquaLan2.maTinh = item.ma;
                                    diachiUnsign = diachiUnsign.Replace(tinhTen_unsigned, "");
                                    break;
                                }
                                // Abbreviation fallback from CatChuCaiDau: a province becomes a
                                // candidate if its abbreviation and the first-pass province text
                                // contain each other, or if the text contains the abbreviation.
                                var diachiTinhVietTat = StringUtil.CatChuCaiDau(IdmTinhService.ChuanHoaTen(tinhID));
                                if (diachiTinhVietTat.IsNotNull())
                                {
                                    diachiTinhVietTat = diachiTinhVietTat.TrimAll().ToLower();
                                    if (matinhXuatHuyen.IsNotNull()
                                        && (matinhXuatHuyen.Contains(diachiTinhVietTat) || diachiTinhVietTat.Contains(matinhXuatHuyen))
                                        && !lstDmTinhVietTat.ContainsKey(item.ma))
                                    {
                                        lstDmTinhVietTat.Add(item.ma, item);
                                    }
                                    if (diachi.Contains(diachiTinhVietTat.TrimAll().ToLower()) && !lstDmTinhVietTat.ContainsKey(item.ma))
                                    {
                                        lstDmTinhVietTat.Add(item.ma, item);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one catalogue entry is logged, and the scan moves
                                // on to the next entry.
                                LogFile.LogExceptionToFile(ex);

                            }

                        }
                        // Exactly one candidate is taken as the province with score 1; because
                        // this runs after the loop, it overrides a name hit from the loop when the
                        // two differ. Two or more candidates only narrow the district search.
                        if (lstDmTinhVietTat.Count() > 0 && lstDmTinhVietTat.Count() == 1)
                        {
                            diemCaoNhat_Lan2 = 1;
                            dmTinh tinh = lstDmTinhVietTat.Values.FirstOrDefault();
                            if (tinh != null)
                            {
                                ketquaLan2.maTinh = tinh.ma;
                                // Removes the catalogue name as stored, not the normalised form
                                // used for matching.
                                diachi = diachi.Replace(tinh.ten, "");
                            }
                        }

                        //-----------Tìm mã Huyện
                        List<dmHuyen> lstDmHuyenVietTat;
                        // District pool: the districts of the found province, else those of all
                        // province candidates, else every district.
                        if (ketquaLan2.maTinh.IsNotNull())
                        {
                            lstDmHuyenVietTat = DmHuyens.Where(c => c.ma_tinh_thanh == ketquaLan2.maTinh).ToList();
                        }
                        else if (lstDmTinhVietTat.Count() > 0)
                        {
                            lstDmHuyenVietTat = DmHuyens.Where(c => lstDmTinhVietTat.Keys.Any(d => d == c.ma_tinh_thanh)).ToList();
                        }
                        else
                        {
                            lstDmHuyenVietTat = DmHuyens.ToList();
                        }
                        // Districts of the caller's unit province are appended to the pool and may
                        // repeat entries already in it.
                        if (maTinhDonVi.IsNotNull())
                        {
                            dmTinh tinh = IdmTinhService.SearchTinh(maTinhDonVi);
                            if (tinh != null)
                            {
                                lstDmHuyenVietTat.AddRange(DmHuyens.Where(c => c.ma_tinh_thanh == tinh.ma).ToList());
                            }
                        }
                        // District candidates found by abbreviation; they set no district code
                        // themselves and only narrow the commune pool.
                        List<dmHuyen> lstDmHuyenVietTat1 = new List<dmHuyen>();
                        foreach (dmHuyen item in lstDmHuyenVietTat)
                        {
                            try
                            {
                                var huyenTen = IdmHuyenService.ChuanHoaTen(item.ten);
                                // A district name hit sets score 2 and also takes the province
                                // from the district row, replacing any province found above.
                                if (diachi.Contains(huyenTen.TrimAll().ToLower()))
                                {
                                    diemCaoNhat_Lan2 = 2;
                                    ketquaLan2.maHuyen = item.ma;
                                    ketquaLan2.maTinh = item.ma_tinh_thanh;
                                    diachi = diachi.Replace(huyenTen, "");
                                    break;
                                }
                                var huyenTen_unsigned = StringUtil.UnsignString(huyenTen.TrimAll().ToLower(), "");
                                if (diachiUnsign.Contains(huyenTen_unsigned))
                                {
                                    diemCaoNhat_Lan2 = 2;
                                    ketquaLan2.maHuyen = item.ma;
                                    ketquaLan2.maTinh = item.ma_tinh_thanh;
                                    diachiUnsign = diachiUnsign.Replace(huyenTen, "");
                                    break;
                                }
                                // This abbreviation is built with the province service's
                                // ChuanHoaTen on the already-normalised name; it is matched first
                                // against maTinhxa from the first pass, then against the whole
                                // text.
                                string huyenID = StringUtil.CatChuCaiDau(IdmTinhService.ChuanHoaTen(huyenTen));
                                if (huyenID.IsNotNull())
                                {
                                    huyenID = huyenID.TrimAll().ToLower();
                                    if (maTinhxa.IsNotNull() && (maTinhxa.Contains(huyenID) || huyenID.Contains(maTinhxa)))
                                    {
                                        lstDmHuyenVietTat1.Add(item);
                                    }
                                    else if (diachi.Contains(huyenID.TrimAll().ToLower()))
                                    {
                                        lstDmHuyenVietTat1.Add(item);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogExceptionToFile(ex);
                            }
                        }

                        //------------- Tìm mã Xã

                        List<dmXa> lstDmXaVietTat;
                        // The commune pool narrows by the most specific information available, in
                        // this order: district and province found; province plus district
                        // candidates; province only; province candidates plus district candidates;
                        // district only; otherwise all communes.
                        if (ketquaLan2.maHuyen.IsNotNull() && ketquaLan2.maTinh.IsNotNull())
                        {
                            lstDmXaVietTat = DmXas.Where(c => c.ma_tinh_thanh == ketquaLan2.maTinh && c.ma_quan_huyen == ketquaLan2.maHuyen).ToList();
                        }
                        else if (ketquaLan2.maTinh.IsNotNull() && lstDmHuyenVietTat1.Count() > 0)
                        {
                            lstDmXaVietTat = DmXas.Where(c => c.ma_tinh_thanh == ketquaLan2.maTinh
                           && lstDmHuyenVietTat1.Any(d => d.ma == c.ma_quan_huyen)).ToList();
                        }
                        else if (ketquaLan2.maTinh.IsNotNull())
                        {
                            lstDmXaVietTat = DmXas.Where(c => c.ma_tinh_thanh == ketquaLan2.maTinh).ToList();
                        }
                        else if (lstDmTinhVietTat.Count() > 0 && lstDmHuyenVietTat1.Count() > 0)
                        {
                            lstDmXaVietTat = DmXas.Where(c => lstDmTinhVietTat.Keys.Any(d => d == c.ma_tinh_thanh)
                           && lstDmHuyenVietTat1.Any(e => e.ma == c.ma_quan_huyen)).ToList();
                        }
                        else if (ketquaLan2.maHuyen.IsNotNull())
                        {
                            lstDmXaVietTat = DmXas.Where(c => c.ma_quan_huyen == ketquaLan2.maHuyen).ToList();
                        }
                        else
                        {
                            lstDmXaVietTat = DmXas;
                        }

                        // A commune hit sets score 3 and copies district and province from the
                        // commune row, so the commune decides all three codes.
                        foreach (var xa in lstDmXaVietTat)
                        {
                            try
                            {
                                string xaID = IdmXaService.ChuanHoaTen(xa.ten);
                                if (diachi.Contains(xaID.TrimAll().ToLower()))
                                {
                                    diemCaoNhat_Lan2 = 3;
                                    ketquaLan2.maXa = xa.ma;
                                    ketquaLan2.maHuyen = xa.ma_quan_huyen;
                                    ketquaLan2.maTinh = xa.ma_tinh_thanh;
                                    diachi = diachi.Replace(xaID, "");
                                    break;
                                }
                                string xaId_unsigned = StringUtil.UnsignString(xaID.TrimAll().ToLower(), "");
                                if (diachiUnsign.Contains(xaId_unsigned))
                                {
                                    diemCaoNhat_Lan2 = 3;
                                    ketquaLan2.maXa = xa.ma;
                                    ketquaLan2.maHuyen = xa.ma_quan_huyen;
                                    ketquaLan2.maTinh = xa.ma_tinh_thanh;
                                    diachiUnsign = diachiUnsign.Replace(xaID, "");
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogFile.LogExceptionToFile(ex);
                            }
                        }
                        // The text scan replaces the first pass only when it scores strictly
                        // higher, so on a tie the positional result stays. A first pass of 1
                        // against a scan of 1 keeps the first pass; a scan of 2 replaces it.
                        if (diemCaoNhat_Lan2 > diemMaxlan1)
                        {
                            ketquaLan1 = ketquaLan2;
                            diemMaxlan1 = diemCaoNhat_Lan2;
                        }
                    }
                    // ketquaLan1 is null only when there were fewer than three segments and the
                    // scan scored 0; the codes then stay empty.
                    if (ketquaLan1 != null)
                    {
                        maTinh = ketquaLan1.maTinh;
                        maHuyen = ketquaLan1.maHuyen;
                        maXa = ketquaLan1.maXa;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed; the out codes keep the empty values set
                // at the start.
                LogFile.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Overload that discards the score.
        /// </summary>
        private static TimKiemMa TimkiemTinhHuyenXa(string tinh, string huyen, string xa)
        {
            int diem;
            return TimkiemTinhHuyenXa(out diem, tinh, huyen, xa);
        }

        /// <summary>
        /// Cascading lookup: the district is searched only inside the found province and the
        /// commune only inside the found district, so diem is the depth reached (0 none, 1
        /// province, 2 district, 3 commune). Unmatched codes are empty strings, never null.
        /// </summary>
        private static TimKiemMa TimkiemTinhHuyenXa(out int diem, string tinh, string huyen, string xa)
        {
            TimKiemMa ketquaLan1 = new TimKiemMa();
            diem = 0;
            ketquaLan1.maTinh = "";
            ketquaLan1.maHuyen = "";
            ketquaLan1.maXa = "";
            dmTinh tinha = IdmTinhService.SearchTinh(tinh);
            if (tinha != null)
            {
                ketquaLan1.maTinh = tinha.ma;
                diem = 1;
                dmHuyen huyena = IdmHuyenService.SearchHuyen(tinha.ma, huyen);
                if (huyena != null)
                {
                    ketquaLan1.maHuyen = huyena.ma;
                    diem = 2;
                    dmXa xac = IdmXaService.SearchXa(tinha.ma, huyena.ma, xa);
                    if (xac != null)
                    {
                        ketquaLan1.maXa = xac.ma;
                        diem = 3;
                    }
                }
            }
            return ketquaLan1;
        }

        /// <summary>
        /// Mutable holder for the three codes; each property is null until it is set.
        /// </summary>
        public class TimKiemMa
        {
            private string mMaTinh;
            private string mMaHuyen;
            private string mMaXa;

            public string maTinh { get => mMaTinh; set => mMaTinh = value; }
            public string maHuyen { get => mMaHuyen; set => mMaHuyen = value; }
            public string maXa { get => mMaXa; set => mMaXa = value; }
        }
    }


}
