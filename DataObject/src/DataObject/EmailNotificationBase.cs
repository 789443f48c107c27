/*
 * Holds one email notification record as a set of string values, each kept in a private field and
 * read or written through a property with no checks, so any value, null included, passes through
 * unchanged. Every property is typed as string, even the flag-like isSent, so callers decide how
 * values are formatted and compared. The class is serializable and inherits from BaseDomain. The
 * parameterless constructor sets nothing, so every field is null until assigned.
 */
using System;

namespace DataObject
{
    /// <summary>
    /// Serializable lets the runtime serializer copy the private backing fields below; the
    /// BaseDomain base must itself be serializable for this to succeed.
    /// </summary>
    [Serializable()]
    public class EmailNotificationBase : BaseDomain
    {
        /// <summary>
        /// Starts as null; nothing in this class generates or checks the id, so it stays null until
        /// a caller assigns one.
        /// </summary>
        private string _id;
        /// <summary>
        /// Virtual, like every property here, so a subclass can override the getter or setter
        /// without changing code that uses this type.
        /// </summary>
        public virtual string id {
            get { return _id; }
            set { _id = value; }
        }

        private string _emailAddress;
        public virtual string emailAddress {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }

        private string _transType;
        public virtual string transType {
            get { return _transType; }
            set { _transType = value; }
        }

        private string _transId;
        public virtual string transId {
            get { return _transId; }
            set { _transId = value; }
        }

        private string _maKetQua;
        public virtual string maKetQua {
            get { return _maKetQua; }
            set { _maKetQua = value; }
        }

        private string _loaiHoSo;
        public virtual string loaiHoSo {
            get { return _loaiHoSo; }
            set { _loaiHoSo = value; }
        }

        private string _quyTrinhHoSo;
        public virtual string quyTrinhHoSo {
            get { return _quyTrinhHoSo; }
            set { _quyTrinhHoSo = value; }
        }

        private string _emailSubject;
        public virtual string emailSubject {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }

        private string _emailContent;
        public virtual string emailContent {
            get { return _emailContent; }
            set { _emailContent = value; }
        }

        /// <summary>
        /// Stored as a string rather than a bool, so no fixed set of values is enforced; readers
        /// and writers must agree on the text that means sent, and null appears when it was never
        /// set.
        /// </summary>
        private string _isSent;
        public virtual string isSent {
            get { return _isSent; }
            set { _isSent = value; }
        }

        /// <summary>
        /// add_info_1 through add_info_10 are ten untyped string slots with no meaning assigned in
        /// this class; values go in and come out exactly as given.
        /// </summary>
        private string _addInfo1;
        public virtual string add_info_1 {
            get { return _addInfo1; }
            set { _addInfo1 = value; }
        }

        private string _addInfo2;
        public virtual string add_info_2 {
            get { return _addInfo2; }
            set { _addInfo2 = value; }
        }

        private string _addInfo3;
        public virtual string add_info_3 {
            get { return _addInfo3; }
            set { _addInfo3 = value; }
        }

        private string _addInfo4;
        public virtual string add_info_4 {
            get { return _addInfo4; }
            set { _addInfo4 = value; }
        }

        private string _addInfo5;
        public virtual string add_info_5 {
            get { return _addInfo5; }
            set { _addInfo5 = value; }
        }

        private string _addInfo6;
        public virtual string add_info_6 {
            get { return _addInfo6; }
            set { _addInfo6 = value; }
        }

        private string _addInfo7;
        public virtual string add_info_7 {
            get { return _addInfo7; }
            set { _addInfo7 = value; }
        }

        private string _addInfo8;
        public virtual string add_info_8 {
            get { return _addInfo8; }
            set { _addInfo8 = value; }
        }

        private string _addInfo9;
        public virtual string add_info_9 {
            get { return _addInfo9; }
            set { _addInfo9 = value; }
        }

        private string _addInfo10;
        public virtual string add_info_10 {
            get { return _addInfo10; }
            set { _addInfo10 = value; }
        }

        /// Constructor of EmailNotificationBase
        public EmailNotificationBase()
        {
        }
    }

}
