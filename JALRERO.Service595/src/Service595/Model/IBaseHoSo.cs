/*
 * Declares only settable properties: three enum-typed fields with string counterparts, a
 * LoaiToKhai595 value, a flag and three file strings.
 */
using JALRERO.Enum;
using System.Security;

namespace JALRERO.Service595.Model
{
    public interface IBaseHoSo
    {
        EKy loi_da_ky { get; set; }
        EKetXuat loi_ket_xuat { get; set; }
        EGui loi_da_gui { get; set; }
        bool update_nhan_su { get; set; }
        LoaiToKhai595 isAttach { get; set; }
        string fileAttach { get; set; }
        string fileExportSigned { get; set; }
        string fileExport { get; set; }
        /// <summary>
        /// Nothing here ties these strings to their enum fields, so implementers must keep them in
        /// step.
        /// </summary>
        string loi_da_ky_str { get; set; }
        string loi_ket_xuat_str { get; set; }
        string loi_da_gui_str { get; set; }
    }
}
