/*
 * Holds one attachment record as a flat set of string, date and integer properties. Each property
 * reads and writes its own private backing field directly, with no validation, trimming or
 * conversion. The constructor calls SetConnection once per instance, after the field initializers
 * have given every field its default. The class is marked Serializable, so runtime serialization
 * captures the private backing fields.
 */
using System;

namespace DataObject {
    [Serializable]
    public partial class EmailKquaHN_AttachFile {
        /// <summary>
        /// The field initializers, including the DateTime.Now stamp on _amnd_date, have already run
        /// by the time SetConnection is called here, so it sees default values rather than unset
        /// fields.
        /// </summary>
        public EmailKquaHN_AttachFile() {
            this.SetConnection();
        }
        // _____________Public properties - START_____________
        private string _id = "";
        /// <summary>
        /// Like every string property in this class, ID starts as an empty string rather than null,
        /// but the setter stores null or a string of any length unchanged.
        /// </summary>
        public virtual string ID {
            get { return _id; }
            set { _id = value; }
        }

        private string _amnd_state = "";
        public virtual string amnd_state {
            get { return _amnd_state; }
            set { _amnd_state = value; }
        }

        /// <summary>
        /// This initializer runs separately for each new instance, so a fresh object holds its own
        /// creation time in local time and keeps it until amnd_date is assigned.
        /// </summary>
        private DateTime _amnd_date = DateTime.Now;
        public virtual DateTime amnd_date {
            get { return _amnd_date; }
            set { _amnd_date = value; }
        }

        private string _amnd_officer = "";
        public virtual string amnd_officer {
            get { return _amnd_officer; }
            set { _amnd_officer = value; }
        }

        private string _amnd_prev = "";
        public virtual string amnd_prev {
            get { return _amnd_prev; }
            set { _amnd_prev = value; }
        }

        /// <summary>
        /// Defaults to 0, and no range is enforced, so negative or very large ints are stored as
        /// given.
        /// </summary>
        private int _amnd_type = 0;
        public virtual int amnd_type {
            get { return _amnd_type; }
            set { _amnd_type = value; }
        }

        private string _fileName = "";
        public virtual string fileName {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _fileAttachPath = "";
        /// <summary>
        /// The property is virtual, like every property here, so a derived type can override the
        /// getter or setter without changing the backing field.
        /// </summary>
        public virtual string fileAttachPath {
            get { return _fileAttachPath; }
            set { _fileAttachPath = value; }
        }

        private string _fileAttachType = "";
        public virtual string fileAttachType {
            get { return _fileAttachType; }
            set { _fileAttachType = value; }
        }

        private string _messageId = "";
        public virtual string messageId {
            get { return _messageId; }
            set { _messageId = value; }
        }

        private string _unitInFold = "";
        public virtual string unitInFold {
            get { return _unitInFold; }
            set { _unitInFold = value; }
        }

        private string _recordNetId = "";
        public virtual string recordNetId {
            get { return _recordNetId; }
            set { _recordNetId = value; }
        }

        private string _formNo = "";
        public virtual string formNo {
            get { return _formNo; }
            set { _formNo = value; }
        }

        private string _dia_chi_server_attachFile = "";
        /// <summary>
        /// The server, root folder, folder and file name strings are stored separately, and this
        /// class never joins or normalizes them into a path.
        /// </summary>
        public virtual string dia_chi_server_attachFile {
            get { return _dia_chi_server_attachFile; }
            set { _dia_chi_server_attachFile = value; }
        }

        private string _thu_muc_goc_luu_fileAttach = "";
        public virtual string thu_muc_goc_luu_fileAttach {
            get { return _thu_muc_goc_luu_fileAttach; }
            set { _thu_muc_goc_luu_fileAttach = value; }
        }

        private string _thu_muc_fileAttach = "";
        public virtual string thu_muc_fileAttach {
            get { return _thu_muc_fileAttach; }
            set { _thu_muc_fileAttach = value; }
        }

        private string _ten_fileAttach = "";
        public virtual string ten_fileAttach {
            get { return _ten_fileAttach; }
            set { _ten_fileAttach = value; }
        }

        /// <summary>
        /// The size is kept as text, so nothing parses it or checks its units; both "1024" and "1
        /// KB" are stored exactly as given.
        /// </summary>
        private string _file_size = "";
        public virtual string file_size {
            get { return _file_size; }
            set { _file_size = value; }
        }

        /// <summary>
        /// The ten add_info slots are independent plain strings that default to empty, and no other
        /// member of this class reads or sets them.
        /// </summary>
        private string _add_info_1 = "";
        public virtual string add_info_1 {
            get { return _add_info_1; }
            set { _add_info_1 = value; }
        }

        private string _add_info_2 = "";
        public virtual string add_info_2 {
            get { return _add_info_2; }
            set { _add_info_2 = value; }
        }

        private string _add_info_3 = "";
        public virtual string add_info_3 {
            get { return _add_info_3; }
            set { _add_info_3 = value; }
        }

        private string _add_info_4 = "";
        public virtual string add_info_4 {
            get { return _add_info_4; }
            set { _add_info_4 = value; }
        }

        private string _add_info_5 = "";
        public virtual string add_info_5 {
            get { return _add_info_5; }
            set { _add_info_5 = value; }
        }

        private string _add_info_6 = "";
        public virtual string add_info_6 {
            get { return _add_info_6; }
            set { _add_info_6 = value; }
        }

        private string _add_info_7 = "";
        public virtual string add_info_7 {
            get { return _add_info_7; }
            set { _add_info_7 = value; }
        }

        private string _add_info_8 = "";
        public virtual string add_info_8 {
            get { return _add_info_8; }
            set { _add_info_8 = value; }
        }

        private string _add_info_9 = "";
        public virtual string add_info_9 {
            get { return _add_info_9; }
            set { _add_info_9 = value; }
        }

        private string _add_info_10 = "";
        public virtual string add_info_10 {
            get { return _add_info_10; }
            set { _add_info_10 = value; }
        }
        // _____________Public properties - END_____________

    }
}
