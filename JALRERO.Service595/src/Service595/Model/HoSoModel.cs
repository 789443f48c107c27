using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml.Serialization;

namespace JALRERO.Service595.Model
{
    [Serializable]
    public class HoSoModel : Hoso, itkDotKeKhai, IBaseHoSo, IThuTuc
    {
        public HoSoModel()
        {
            ListToKhaiModels = new List<FileToKhaiModel>();
        }

        public override Guid dot_ke_khai_id { get; set; }
        public string maHienThi { get; set; }
        public string maThuTuc { get; set; }
        public string tenThuTuc { get; set; }
        public string urlIcon { get; set; }
        public string loai { get; set; }
        public bool chon { get; set; }

        [XmlIgnore]
        public EHoSoError EHoSoError { get; set; }

        public string serialCert { get; set; }
        public string Base64Cert { get; set; }

        [XmlIgnore]
        public string dot_so
        {
            get
            {
                if (ten.Length == 1)
                {
                    return "0" + ten + "-" + thang + "-" + nam;
                }
                return ten + "-" + thang + "-" + nam;
            }
        }

        public string xem_ket_qua { get; set; }

        [XmlElement(ElementName = "ListToKhaiModels")]
        public List<FileToKhaiModel> ListToKhaiModels { get; set; }
        public string ma { get; set; }
        public string ten { get; set; }
        public int thang { get; set; }
        public int nam { get; set; }
        public string so_ho_so { get; set; }
        public bool da_ky { get; set; }
        public bool da_gui { get; set; }
        public string folder_ket_xuat { get; set; }
        public string thu_muc { get; set; }
        public bool hasdata { get; set; }
        public string ma_to_khai { get; set; }
        public string so_ho_so_ao { get; set; }
        public int trang_thai { get; set; }
        [XmlIgnore]
        public EKy loi_da_ky_all_tokhai { get; set; }
        [XmlIgnore]
        public EKetXuat loi_ket_xuat_all_tokhai { get; set; }
        [XmlIgnore]
        public EKy loi_da_ky { get; set; }
        [XmlIgnore]
        public EKetXuat loi_ket_xuat { get; set; }
        [XmlIgnore]
        public EGui loi_da_gui { get; set; }
        public string message_loi_validate { get; set; }
        public string loi_da_ky_str { get; set; }
        public string loi_ket_xuat_str { get; set; }
        public string loi_da_gui_str { get; set; }
        public bool update_nhan_su { get; set; }
        [XmlIgnore]
        public LoaiToKhai595 isAttach { get; set; }
        public string fileAttach { get; set; }
        public string fileExportSigned { get; set; }
        public string fileExport { get; set; }
        // copied from the batch (tkDotKeKhai) with the other fields of the same name
        public string to_chuc_id { get; set; }
        public string ma_quy_trinh { get; set; }
        /// <summary>Name of the dossier's envelope file; its schema is the .xsd of the same name in BoMaXML (KetXuatBaoCao_Model.ValidateXML).</summary>
        [XmlIgnore]
        public string FileName { get { return "Hoso.xml"; } }
        // read by the offline signer (JALRERO.SignOffline FrmSignOffline) from the dossier files of the exported .zip
        /// <summary>Folder of the dossier's files.</summary>
        public string FilePath { get; set; }
        /// <summary>Copy of the dossier file.</summary>
        public string FilePath_BanSao { get; set; }
        public EKetXuat LoaiKetXuat { get; set; }
        public bool IsCheck { get; set; }
        public TinhTrangKetXuat TinhTrangKx { get; set; }
        /// <summary>0: the dossier's forms are signed (1: assessment data, not signed).</summary>
        public int DU_LIEU_GIAM_DINH { get; set; }
    }

    /// <summary>State of a dossier in the offline signer (ChuaGui until it is signed or sent).</summary>
    public enum TinhTrangKetXuat
    {
        ChuaGui = 0,
        DangKy = 1,
        KetXuatThanhCong = 2,
        KetXuatThatBai = 3,
        CheckKySoThatBai = 4,
        KySaiDinhDangHoSo = 5,
        KySaiChungThuSo = 6
    }
}

namespace JALRERO.Service595.Model.CustomErr
{
    /// <summary>Signing result shown in the grid (same values as System.Security.EKy: DaKy = 1, KyLoi = 2).</summary>
    public enum EErrorSign
    {
        None = 0,
        Success = 1,
        Failed = 2
    }
}
