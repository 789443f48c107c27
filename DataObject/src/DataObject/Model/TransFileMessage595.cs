/*
 * Serializable message that carries one file between parts of the program. It holds the file's
 * type, folders, file name and server location as strings, plus a TransFileType and the file body
 * as a string. It is a plain container with no logic, so callers must fill every value they need
 * before passing it on.
 */
using System;
using Core.Utils;
using DataObject.Core;

namespace DataObject.Model
{
    /// <summary>
    /// Serializable marks the private fields, not the properties, for runtime serialization, so
    /// renaming a field changes the serialized form.
    /// </summary>
    [Serializable()]
    public class TransFileMessage595 : IPathSaveFileServerBase
    {
        #region 334

        private string _loai_file;
        public string loai_file
        {
            get { return _loai_file; }
            set { _loai_file = value; }
        }

        private string _thu_muc_goc_luu_file;
        public string thu_muc_goc_luu_file
        {
            get { return _thu_muc_goc_luu_file; }
            set { _thu_muc_goc_luu_file = value; }
        }

        private string _thu_muc_file_nop;
        public string thu_muc_file_nop
        {
            get { return _thu_muc_file_nop; }
            set { _thu_muc_file_nop = value; }
        }

        private string _ten_file_ho_so;
        public string ten_file_ho_so
        {
            get { return _ten_file_ho_so; }
            set { _ten_file_ho_so = value; }
        }

        private string _dia_chi_server_file_nop;
        public string dia_chi_server_file_nop
        {
            get { return _dia_chi_server_file_nop; }
            set { _dia_chi_server_file_nop = value; }
        }

        private TransFileType _TranType;
        public TransFileType TranType
        {
            get { return _TranType; }
            set { _TranType = value; }
        }

        /// <summary>
        /// Content is held as a string, not as bytes, so binary file data must be encoded by
        /// whoever sets it.
        /// </summary>
        private string _FileContent;

        public string FileContent
        {
            get { return _FileContent; }
            set { _FileContent = value; }
        }

        #endregion
        public TransFileMessage595()
        {
        }
    }
}
