/*
 * Holds one user record as private fields behind virtual properties that store and return values
 * with no validation or conversion. All values are strings except dept, an int that defaults to 0
 * rather than null when unset. The class is serializable and derives from BaseDomain, and its
 * empty constructor sets nothing, so the string fields start as null.
 */
using System;

namespace DataObject
{
    /// <summary>
    /// Serialization copies every private field, so _password is written out along with the rest,
    /// in whatever form the caller stored it.
    /// </summary>
    [Serializable()]
    public class UsersBase : BaseDomain
    {
        private string _id;
        public virtual string id {
            get { return _id; }
            set { _id = value; }
        }

        private string _userId;
        public virtual string user_id {
            get { return _userId; }
            set { _userId = value; }
        }

        private string _userName;
        public virtual string user_name {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// The setter keeps the value exactly as given; no hashing or masking happens in this
        /// class.
        /// </summary>
        private string _password;
        public virtual string password {
            get { return _password; }
            set { _password = value; }
        }

        private string _firstName;
        public virtual string first_name {
            get { return _firstName; }
            set { _firstName = value; }
        }

        private string _lastName;
        public virtual string last_name {
            get { return _lastName; }
            set { _lastName = value; }
        }

        private string _email;
        public virtual string email {
            get { return _email; }
            set { _email = value; }
        }

        private string _parentUser;
        public virtual string parent_user {
            get { return _parentUser; }
            set { _parentUser = value; }
        }

        /// <summary>
        /// Held as a single string, so any list structure inside it is defined by the code that
        /// writes and reads it.
        /// </summary>
        private string _delegationList;
        public virtual string delegation_list {
            get { return _delegationList; }
            set { _delegationList = value; }
        }

        /// <summary>
        /// As an int, an unset dept reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        private int _dept;
        public virtual int dept {
            get { return _dept; }
            set { _dept = value; }
        }

        private string _levelCode;
        public virtual string level_code {
            get { return _levelCode; }
            set { _levelCode = value; }
        }

        /// <summary>
        /// add_info_1 through add_info_5 are five generic string slots with no meaning assigned
        /// here; values pass through unchanged.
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

        /// Constructor of UsersBase
        public UsersBase()
        {
        }
    }

}
