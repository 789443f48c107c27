/*
 * Declares two enums: log categories, and numbered status codes whose Vietnamese messages sit in
 * Description attributes, which System.ComponentModel supplies.
 */
using System.ComponentModel;

namespace SOLDAZO
{
    public enum LogFileType
    {
        TRACE,
        MESSAGE,
        EXCEPTION,
        PROCESS,
        KYSO,
        GUI,
        XUATFILE,
        UPDATE,
        BACKUP,
        LOGSERVICE,
        EXCEPTIONSignService
    }

    /// <summary>
    /// Zero marks success and each nonzero value is one distinct failure, such as a missing
    /// certificate or a signed file named like its source.
    /// </summary>
    public enum Const
    {
        [Description("Thành công")]
        Thanh_Cong = 0,
        [Description("File đang được mở")]
        File_Dang_Mo = 1,
        [Description("Không tìm thấy chứng thư số")]
        Cert_Is_Null = 2,
        [Description("File không tồn tại")]
        File_Khong_Ton_Tai = 3,
        [Description("File Sign trùng tên với file gốc")]
        File_Sign_Trung_File_Goc = 4,
        [Description("File không đúng định dạng")]
        File_Khong_Dung_Dinh_Dang = 5
    }
}
