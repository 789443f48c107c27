/*
 * Holds the state of one declaration form file in a dossier as it passes between the business
 * layer and the screens, adding plain read/write properties over private fields to what FileToKhai
 * already declares. The constructor applies INIT, so each instance starts with an empty
 * validation-message list. The class is marked for both binary and XML serialization. Members
 * tagged XmlIgnore (the base model, the enum status codes and the attachment kind) are left out of
 * XML output, while their string counterparts and the other properties go with it.
 */
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using DataObject;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Service595.Model
{
    /// <summary>
    /// Lớp này để trao đổi dữ liệu giao tiếp với Business
    /// Được kế thừa phần khai báo các thuộc tính của lớp FileToKhai
    /// </summary>
    [Serializable]
    public partial class FileToKhaiModel : FileToKhai, itkDotKeKhai, IBaseHoSo,IToKhai
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor, so objects it builds also get
        /// the INIT defaults. A binary formatter does not run constructors, so instances restored
        /// that way skip INIT.
        /// </summary>
        public FileToKhaiModel() { 
            INIT(this);
        }
        /// <summary>Defaults of a new form file of a dossier: nothing selected, no validation message yet.</summary>
        private static void INIT(FileToKhaiModel model)
        {
            // Starting with an empty list lets callers add validation messages without a null
            // check, though the public setter can still replace it with null.
            model.loi_validate_xml = new List<string>();
            model.chon = false;
        }

        #region ToKhaiModel
        private Guid _ID;
        public Guid ID { get => _ID; set => _ID = value; }
        private string _loaiKetXuat;
        public string LoaiKetXuat { get => _loaiKetXuat; set => _loaiKetXuat = value; }
        private string _loaiXem;
        public string LoaiXem { get => _loaiXem; set => _loaiXem = value; }
        /// <summary>
        /// Excluded from XML output, so a form file read back from XML has a null BaseModel until
        /// it is set again.
        /// </summary>
        private BaseModel _baseModel;
        [XmlIgnore]
        public BaseModel BaseModel { get => _baseModel; set => _baseModel = value; }
        private string _ma;
        public string ma { get => _ma; set => _ma = value; }
        private string _ten;
        public string ten { get => _ten; set => _ten = value; }
        private int _thang;
        public int thang { get => _thang; set => _thang = value; }
        private int _nam;
        public int nam { get => _nam; set => _nam = value; }
        private string _so_ho_so;
        public string so_ho_so { get => _so_ho_so; set => _so_ho_so = value; }
        private bool _da_ky;
        public bool da_ky { get => _da_ky; set => _da_ky = value; }
        private bool _da_gui;
        public bool da_gui { get => _da_gui; set => _da_gui = value; }
        private string _folder_ket_xuat;
        public string folder_ket_xuat { get => _folder_ket_xuat; set => _folder_ket_xuat = value; }
        private bool _hasdata;
        public bool hasdata { get => _hasdata; set => _hasdata = value; }
        private string _ma_to_khai;
        public string ma_to_khai { get => _ma_to_khai; set => _ma_to_khai = value; }
        private string _so_ho_so_ao;
        public string so_ho_so_ao { get => _so_ho_so_ao; set => _so_ho_so_ao = value; }
        private int _trang_thai;
        public int trang_thai { get => _trang_thai; set => _trang_thai = value; }
        /// <summary>
        /// The enum results for signing, export and sending are XML-ignored. Only the string fields
        /// loi_da_ky_str, loi_ket_xuat_str and loi_da_gui_str carry those errors through an XML
        /// round trip.
        /// </summary>
        private System.Security.EKy _loi_da_ky;
        [XmlIgnore]
        public System.Security.EKy loi_da_ky { get => _loi_da_ky; set => _loi_da_ky = value; }
        private EKetXuat _loi_ket_xuat;
        [XmlIgnore]
        public EKetXuat loi_ket_xuat { get => _loi_ket_xuat; set => _loi_ket_xuat = value; }
        private EGui _loi_da_gui;
        [XmlIgnore]
        public EGui loi_da_gui { get => _loi_da_gui; set => _loi_da_gui = value; }
        private List<string> _loi_validate_xml;
        public List<string> loi_validate_xml { get => _loi_validate_xml; set => _loi_validate_xml = value; }
        private string _loi_da_ky_str;
        public string loi_da_ky_str { get => _loi_da_ky_str; set => _loi_da_ky_str = value; }
        private string _loi_ket_xuat_str;
        public string loi_ket_xuat_str { get => _loi_ket_xuat_str; set => _loi_ket_xuat_str = value; }
        private string _loi_da_gui_str;
        public string loi_da_gui_str { get => _loi_da_gui_str; set => _loi_da_gui_str = value; }

        private bool _update_nhan_su;

        public bool update_nhan_su { get => _update_nhan_su; set => _update_nhan_su = value; }

        /// <summary>
        /// Like the enum error fields, the attachment kind is lost in an XML round trip and comes
        /// back as the enum's default value.
        /// </summary>
        private LoaiToKhai595 _isAttach;
        [XmlIgnore]
        public LoaiToKhai595 isAttach { get => _isAttach; set => _isAttach = value; }
        /// <summary>
        /// ten file attach offline lên offline
        /// </summary>
        private string _fileAttach;
        public string fileAttach { get => _fileAttach; set => _fileAttach = value; }
        private string _fileExportSigned;
        public string fileExportSigned { get => _fileExportSigned; set => _fileExportSigned = value; }
        private string _fileExport;
        public string fileExport { get => _fileExport; set => _fileExport = value; }
        /// <summary>
        /// ten file cần xem nếu có
        /// </summary>
        private string _fileXem;
        public string fileXem { get => _fileXem; set => _fileXem = value; }
        private bool _chon;
        public bool chon { get => _chon; set => _chon = value; }
        /// <summary>
        /// Backs only MaChuanToKhai; IToKhai.MaToKhai below neither reads nor writes this field.
        /// </summary>
        private string _maChuanToKhai;
        /// <summary>
        /// Explicit interface implementation: callers holding an IToKhai reach the MaToKhai member
        /// through this, which is a separate value from MaChuanToKhai.
        /// </summary>
        string IToKhai.MaToKhai { get => this.MaToKhai; set { this.MaToKhai = value; } }

        public string MaChuanToKhai { get => _maChuanToKhai; set => _maChuanToKhai = value; }
        private string _tenToKhai;
        /// <summary>
        /// Same pattern: IToKhai.MoTaToKhai forwards to MoTaToKhai, while tenToKhai keeps its own
        /// value in _tenToKhai, so setting one does not change the other.
        /// </summary>
        string IToKhai.MoTaToKhai { get => this.MoTaToKhai; set { this.MoTaToKhai = value; } }
        public string tenToKhai { get => _tenToKhai; set => _tenToKhai = value; }

        private string _nameModel;
        public string nameModel { get => _nameModel; set => _nameModel = value; }
        private string _xem;
        public string xem { get => _xem; set => _xem = value; }
        private string _download;
        public string download { get => _download; set => _download = value; }
        #endregion
        // read by the offline signer (JALRERO.SignOffline FrmSignOffline) from the dossier files of the exported .zip
        [XmlIgnore]
        public System.Security.EKy TrangThaiKy { get; set; }
        /// <summary>
        /// Unlike TrangThaiKy above, this export status is not XML-ignored and is written out with
        /// the object.
        /// </summary>
        public EKetXuat TrangThai { get; set; }
        /// <summary>Folder of the form's files (the dossier's folder).</summary>
        public string FilePath { get; set; }
        /// <summary>
        /// The copy and archive paths are independent strings beside FilePath; nothing in this
        /// class derives them from it.
        /// </summary>
        public string FilePath_BanSao { get; set; }
        public string FilePath_LuuTru { get; set; }
        /// <summary>Form file to show, and the file shown.</summary>
        public string path { get; set; }
        public string file { get; set; }
    }
}
