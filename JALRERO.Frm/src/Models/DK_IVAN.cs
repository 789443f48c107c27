/*
 * Builds a service-registration declaration as a nested object graph and passes it, together with
 * FilePath, to GenerateXML.CreateObject. Both public methods fill the same TTDVI unit details, a
 * unit signature block (TTCKY_DVI) and a blank IVAN signature block (TTCKY_IVAN), then wrap them
 * in DKI_JALRERO and a JALRERO root. They differ only in where the company fields come from and
 * how certificate dates are formatted. FilePath must be assigned before either method is called,
 * and each method reports failure by returning false rather than throwing.
 */
using System;
using JALRERO.Utils;
namespace JALRERO.Frm.Models
{
    public class DK_IVAN
    {
        /// <summary>
        /// Assigns fixed values to the three public fields; because the fields are public, callers
        /// can overwrite them after construction.
        /// </summary>
        public DK_IVAN()
        {
            this.maDK ="585032";
            this.maNG ="HANOITEST";
            this.maTD ="MTD-JALRERO-01-585032";

        }
        /// <summary>
        /// Mã truyền nhan : Mã_đơn_vị_nguồn(585032) + Số_thứ_tự_giao_dịch(Lấy theo số lượng các bản ghi đã động bộ của cùng mã_đơn_vị_nguồn)with length = 6
        /// </summary>
        public string maDK;
        /// <summary>
        ///  Mã đơn vị nguồn
        /// </summary>
        public string maNG;
        /// <summary>
        ///  Mã truyền nhận : MTD-JALRERO-01-&lt;Mã đơn vị nguồn&gt;-&lt;Mã Truyền nhận&gt;
        /// </summary>
        public string maTD;

        /// <summary>
        /// The destination passed to GenerateXML.CreateObject by both methods. The constructor does
        /// not set it, so the caller assigns it first.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Tạo phên bản tờ khai đăng ký dịch vụ
        /// </summary>
        /// <param name="dangkyDichvu"></param>
        /// <param name="thongtincongty"></param>
        /// <returns></returns>
        #region tạo bản mới
        public bool Generate_DK_IVAN(global::JALRERO.Utils.dangky_dichvu dangkyDichvu, global::JALRERO.Frm.ThongTin thongtincongty, string loai)
        {
            // Company name, tax code, unit code and phone come from thongtincongty here. The
            // registration's own copies of those fields are used only by Generate_DK_IVAN_NGUNG.
            try
            {
                // Two TTCKY instances are needed: ttcky holds the unit's certificate details, and
                // ttckycs becomes the IVAN-side block.
                TTCKY ttcky = new TTCKY() { LOGOCKY = "" };
                TTCKY ttckycs = new TTCKY();
                TTCKY_DVI ttcky_dvi = new TTCKY_DVI();
                TTCKY_IVAN ttcky_ivan = new TTCKY_IVAN();
                TTDVI ttdvi = new TTDVI();
                DKI_JALRERO dki_jalrero = new DKI_JALRERO();

                ttdvi.TEN_COQUAN = dangkyDichvu.TenCoQuanJALRERO;
                ttdvi.MA_COQUAN = dangkyDichvu.macoquanql;
                ttdvi.TEN_DVI = thongtincongty.TenDonVi;
                ttdvi.MST = thongtincongty.MaSoThue;
                ttdvi.MA_DVI = thongtincongty.MaDonVi;
                ttdvi.DIEN_THOAI = thongtincongty.DienThoai;
                ttdvi.DIACHI_LHE = dangkyDichvu.DiaChiLHE;
                ttdvi.DTHOAI_LHE = thongtincongty.DiDong;
                ttdvi.TEN_LHE = thongtincongty.NguoiKy;
                ttdvi.EMAIL = dangkyDichvu.Email;
                ttdvi.DIADIEM = dangkyDichvu.DiaChi;
                ttdvi.NGAY_LAP = System.DateTime.Now.ConvertDateToStringVN();
                ttdvi.NGAY_THAYDOI = System.DateTime.Now.ConvertDateToStringVN();
                ttdvi.NGAY_DKI = dangkyDichvu.NgayDangKy.ConvertDateToStringVN();
                ttdvi.LYDO_NGUNG = dangkyDichvu.LyDoNgung;
                // These procedure and decision fields stay empty in this declaration. TEN_IVAN is
                // the only fixed value set, taken from CommonIVAN.NORLENIA_IVAN_ID.
                ttdvi.QUYETDINH_SO = "";
                ttdvi.QUYETDINH_NGAY = "";
                ttdvi.DKY_BHVN = "";
                ttdvi.DKY_IVAN = "";
                ttdvi.TEN_IVAN = CommonIVAN.NORLENIA_IVAN_ID;
                ttdvi.TEN_THUTUC = "";
                ttdvi.MA_THUTUC = "";
                ttdvi.DKY_NHANKQUA = dangkyDichvu.NhanKetQua;


                // The certificate validity bounds use ChuanHoaNgayThangNamGioPhutGiay, the same
                // helper as TIME. The other method formats BEGIN and END with
                // ConvertDateToStringVN instead.
                ttcky.BEGIN = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(dangkyDichvu.ThoiHanTuNgay);
                ttcky.END = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(dangkyDichvu.ThoiHanDenNgay);
                ttcky.ISSUER = dangkyDichvu.TenToChucCKS;
                ttcky.SERIAL = dangkyDichvu.SoSerialCTS;
                ttcky.SUBJECT = dangkyDichvu.TenChuTheCTS;
                ttcky.TIME = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(System.DateTime.Now);

                ttcky_dvi.TTCKY = ttcky;

                // The IVAN signature block is emptied except for TIME, which is stamped with the
                // current moment.
                ttckycs.LOGOCKY = "";
                ttckycs.SUBJECT = "";
                ttckycs.SERIAL = "";
                ttckycs.ISSUER = "";
                ttckycs.BEGIN = "";
                ttckycs.END = "";
                ttckycs.TIME = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(System.DateTime.Now);
                ttcky_ivan.TTCKY = ttckycs;

                dki_jalrero.TTDVI = ttdvi;
                dki_jalrero.TTCKY_DVI = ttcky_dvi;
                dki_jalrero.TTCKY_IVAN = ttcky_ivan;
                // loai is stored unchanged as the declaration code; this method does not check its
                // value.
                dki_jalrero.DKI_JALRERO_CODE = loai;

                JALRERO jalrero = new JALRERO();
                jalrero.DKI_JALRERO = dki_jalrero;
                // Fixed flag values, identical in both methods, paired with a filled unit
                // signature block and an empty IVAN block.
                jalrero.CKYDTU_DVI = "1";
                jalrero.CKYDTU_IVAN = "0";

                // true is returned only when every step above and this call complete without an
                // exception.
                System.Xml.GenerateXML.CreateObject(jalrero, FilePath);


                return true;

            }
            catch (Exception ex)
            {

                // Any exception, including one caused by a null argument, is shown in a message
                // box and turned into false. Callers must check the return value, because nothing
                // is rethrown.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Tạo phiên bản tờ khai đăng ký dịch vụ ngừng sử dụng(sửa)
        /// </summary>
        /// <param name="dangkyDichvu"></param>
        /// <param name="thongtincongty"></param>
        /// <param name="loai"></param>
        /// <returns></returns>
        #region Sửa
        public bool Generate_DK_IVAN_NGUNG(global::JALRERO.Utils.dangky_dichvu dangkyDichvu, global::JALRERO.Frm.ThongTin thongtincongty, string loai)
        {
            // Same structure as Generate_DK_IVAN, with two differences. Company identity fields
            // are read from dangkyDichvu, and certificate dates use a different formatter.
            try
            {
                TTCKY ttcky = new TTCKY() { LOGOCKY = "" };
                TTCKY ttckycs = new TTCKY();
                TTCKY_DVI ttcky_dvi = new TTCKY_DVI();
                TTCKY_IVAN ttcky_ivan = new TTCKY_IVAN();
                TTDVI ttdvi = new TTDVI();
                DKI_JALRERO dki_jalrero = new DKI_JALRERO();

                ttdvi.TEN_COQUAN = dangkyDichvu.TenCoQuanJALRERO;
                // The managing-agency code comes from CoQuanJALREROQuanLy here, rather than
                // macoquanql. Only DTHOAI_LHE and TEN_LHE are still read from thongtincongty.
                ttdvi.MA_COQUAN = dangkyDichvu.CoQuanJALREROQuanLy;
                ttdvi.TEN_DVI = dangkyDichvu.TenCongTy;
                ttdvi.MST = dangkyDichvu.masothue;
                ttdvi.MA_DVI = dangkyDichvu.madonvi;
                ttdvi.DIEN_THOAI = dangkyDichvu.SoDienThoai;
                ttdvi.DIACHI_LHE = dangkyDichvu.DiaChiLHE;
                ttdvi.DTHOAI_LHE = thongtincongty.DiDong;
                ttdvi.TEN_LHE = thongtincongty.NguoiKy;
                ttdvi.EMAIL = dangkyDichvu.Email;
                ttdvi.DIADIEM = dangkyDichvu.DiaChi;
                ttdvi.NGAY_LAP = System.DateTime.Now.ConvertDateToStringVN();
                ttdvi.NGAY_THAYDOI = System.DateTime.Now.ConvertDateToStringVN();
                ttdvi.NGAY_DKI = dangkyDichvu.NgayDangKy.ConvertDateToStringVN();
                ttdvi.LYDO_NGUNG = dangkyDichvu.LyDoNgung;
                ttdvi.QUYETDINH_SO = "";
                ttdvi.QUYETDINH_NGAY = "";
                ttdvi.DKY_BHVN = "";
                ttdvi.DKY_IVAN = "";
                ttdvi.TEN_IVAN = CommonIVAN.NORLENIA_IVAN_ID;
                ttdvi.TEN_THUTUC = "";
                ttdvi.MA_THUTUC = "";
                ttdvi.DKY_NHANKQUA = dangkyDichvu.NhanKetQua;

                // BEGIN and END use ConvertDateToStringVN, while TIME below still uses
                // ChuanHoaNgayThangNamGioPhutGiay. The two timestamps in this block can therefore
                // differ in format.
                ttcky.BEGIN = dangkyDichvu.ThoiHanTuNgay.ConvertDateToStringVN();
                ttcky.END = dangkyDichvu.ThoiHanDenNgay.ConvertDateToStringVN();
                ttcky.ISSUER = dangkyDichvu.TenToChucCKS;
                ttcky.SERIAL = dangkyDichvu.SoSerialCTS;
                ttcky.SUBJECT = dangkyDichvu.TenChuTheCTS;
                ttcky.TIME = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(System.DateTime.Now);

                ttcky_dvi.TTCKY = ttcky;

                ttckycs.LOGOCKY = "";
                ttckycs.SUBJECT = "";
                ttckycs.SERIAL = "";
                ttckycs.ISSUER = "";
                ttckycs.BEGIN = "";
                ttckycs.END = "";
                ttckycs.TIME = System.StringUtil.ChuanHoaNgayThangNamGioPhutGiay(System.DateTime.Now);
                ttcky_ivan.TTCKY = ttckycs;

                dki_jalrero.TTDVI = ttdvi;
                dki_jalrero.TTCKY_DVI = ttcky_dvi;
                dki_jalrero.TTCKY_IVAN = ttcky_ivan;
                dki_jalrero.DKI_JALRERO_CODE = loai;

                JALRERO jalrero = new JALRERO();
                jalrero.DKI_JALRERO = dki_jalrero;
                jalrero.CKYDTU_DVI = "1";
                jalrero.CKYDTU_IVAN = "0";

                // As in the first method, reaching the return means no exception was thrown up to
                // and including this call.
                System.Xml.GenerateXML.CreateObject(jalrero, FilePath);

                return true;
            }
            catch (Exception ex)
            {

                // Failures are handled exactly as in Generate_DK_IVAN: a message box, then false.
                ShowLogWinForm.ShowException_MessageBox(ex, false, "");
                return false;
            }

        }    
        #endregion
       
    }
}
