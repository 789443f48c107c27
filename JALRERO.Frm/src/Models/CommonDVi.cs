/*
 * Holds a flat group of values in one mutable object. Each public property reads and writes its
 * own private backing field, with no validation, conversion or link between members. Callers can
 * fill and read the members in any order.
 */
namespace JALRERO.Frm.Models
{
    public class CommonDVi
    {
        #region [Private Fields]
        /// <summary>
        /// With no constructor or initializers, every string field starts as null, so readers must
        /// handle null for any member that was never set.
        /// </summary>
        private string _UserName;
        private string _IdDonVi;
        private string _TenDonVi;
        private string _MaSoThue;
        private string _DienThoai;
        private string _CoQuanQuanLy;
        private string _DiaChi;
        private string _Email;
        private string _ThanhPho;
        private string _MaDonVi;
        private string _SoHS;
        private string _MaQuyTrinh;
        private string _TenQuyTrinh;
        private string _KyKeKhaiThang;
        private string _KyKeKhaiNam;
        private string _TenFile;
        /// <summary>
        /// Starts at 0 and is never updated from _TenFile or _LoaiFile, so any count must be
        /// assigned by the caller.
        /// </summary>
        private int _SoLuongFile;
        private string _LoaiFile;
        private string _NguoiKy;
        private string _MaCQQL;
        #endregion

        #region [Properties]
        /// <summary>
        /// Every property is a plain pass-through, so null, empty or untrimmed strings are stored
        /// exactly as given and read back unchanged.
        /// </summary>
        public string UserName
        {
            get => _UserName;
            set => _UserName = value;
        }
        public string IdDonVi
        {
            get => _IdDonVi;
            set => _IdDonVi = value;
        }
        public string TenDonVi
        {
            get => _TenDonVi;
            set => _TenDonVi = value;
        }
        public string MaSoThue
        {
            get => _MaSoThue;
            set => _MaSoThue = value;
        }
        public string DienThoai
        {
            get => _DienThoai;
            set => _DienThoai = value;
        }
        public string CoQuanQuanLy
        {
            get => _CoQuanQuanLy;
            set => _CoQuanQuanLy = value;
        }
        public string DiaChi
        {
            get => _DiaChi;
            set => _DiaChi = value;
        }
        public string Email
        {
            get => _Email;
            set => _Email = value;
        }
        public string ThanhPho
        {
            get => _ThanhPho;
            set => _ThanhPho = value;
        }
        public string MaDonVi
        {
            get => _MaDonVi;
            set => _MaDonVi = value;
        }
        public string SoHS
        {
            get => _SoHS;
            set => _SoHS = value;
        }
        public string MaQuyTrinh
        {
            get => _MaQuyTrinh;
            set => _MaQuyTrinh = value;
        }
        public string TenQuyTrinh
        {
            get => _TenQuyTrinh;
            set => _TenQuyTrinh = value;
        }
        public string KyKeKhaiThang
        {
            get => _KyKeKhaiThang;
            set => _KyKeKhaiThang = value;
        }
        public string KyKeKhaiNam
        {
            get => _KyKeKhaiNam;
            set => _KyKeKhaiNam = value;
        }
        public string TenFile
        {
            get => _TenFile;
            set => _TenFile = value;
        }
        /// <summary>
        /// Accepts any int, including zero or negative values, because no range check is made on
        /// assignment.
        /// </summary>
        public int SoLuongFile
        {
            get => _SoLuongFile;
            set => _SoLuongFile = value;
        }
        public string LoaiFile
        {
            get => _LoaiFile;
            set => _LoaiFile = value;
        }
        public string NguoiKy
        {
            get => _NguoiKy;
            set => _NguoiKy = value;
        }
        /// <summary>
        /// Kept separate from CoQuanQuanLy, so setting one leaves the other unchanged and the two
        /// can disagree.
        /// </summary>
        public string MaCQQL
        {
            get => _MaCQQL;
            set => _MaCQQL = value;
        }
        #endregion
    }
}
