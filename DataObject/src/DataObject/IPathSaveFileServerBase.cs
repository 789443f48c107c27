/*
 * Defines a contract of five settable string properties and no methods, so implementers decide how
 * the values are stored and used.
 */
namespace DataObject
{

    public interface IPathSaveFileServerBase
    {

        #region căn cứ
        string dia_chi_server_file_nop { get; set; }
        string thu_muc_goc_luu_file { get; set; }
        string thu_muc_file_nop { get; set; }
        string ten_file_ho_so { get; set; }
        string loai_file { get; set; }
        #endregion




    }




}
