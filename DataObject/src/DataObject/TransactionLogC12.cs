/*
 * Records one request and its outcome as a serializable data object derived from BaseDomain. It
 * stores the request time, key and data, then the response code, message and time, the processing
 * time, the IP address and six nullable outcome flags. The class only stores what callers set and
 * computes nothing.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace DataObject
{
    [Serializable]
    public class TransactionLogC12 : BaseDomain
    {
        private System.DateTime _requestDate;
        public virtual System.DateTime requestDate
        {
            get { return _requestDate; }
            set { _requestDate = value; }
        }
        private string _APIKey;
        public virtual string APIKey
        {
            get { return _APIKey; }
            set { _APIKey = value; }
        }
        private string _requestData;
        public virtual string requestData
        {
            get { return _requestData; }
            set { _requestData = value; }
        }
        private string _responseCode;
        public virtual string responseCode
        {
            get { return _responseCode; }
            set { _responseCode = value; }
        }
        private string _responseMessage;
        public virtual string responseMessage
        {
            get { return _responseMessage; }
            set { _responseMessage = value; }
        }
        /// <summary>
        /// responseDate is nullable while requestDate is not. A null here can mark a request with
        /// no response recorded, whereas an unset requestDate reads as DateTime.MinValue.
        /// </summary>
        private System.DateTime? _responseDate;
        public virtual System.DateTime? responseDate
        {
            get { return _responseDate; }
            set { _responseDate = value; }
        }
        /// <summary>
        /// ProcessTime is set by the caller and not derived from requestDate and responseDate here,
        /// so its unit and its agreement with those two times depend on the writer.
        /// </summary>
        private Int64? _ProcessTime;
        public virtual Int64? ProcessTime
        {
            get { return _ProcessTime; }
            set { _ProcessTime = value; }
        }
        private string _IpAddress;
        public virtual string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }
        /// <summary>
        /// Each of the six outcome flags is tri-state: null, true or false. Each one is set on its
        /// own, and this class does not keep them exclusive of one another or consistent with
        /// responseCode.
        /// </summary>
        private bool? _Wrong_Format_by_Clients;
        public virtual bool? Wrong_Format_by_Clients { get => _Wrong_Format_by_Clients; set => _Wrong_Format_by_Clients = value; }
        private bool? _Wrong_Password;
        public virtual bool? Wrong_Password { get => _Wrong_Password; set => _Wrong_Password = value; }
        private bool? _Wrong_Logic_by_Clients;
        public virtual bool? Wrong_Logic_by_Clients { get => _Wrong_Logic_by_Clients; set => _Wrong_Logic_by_Clients = value; }
        private bool? _Other_errors;
        public virtual bool? Other_errors { get => _Other_errors; set => _Other_errors = value; }
        private bool? _System_error_in_processing;
        public virtual bool? System_error_in_processing { get => _System_error_in_processing; set => _System_error_in_processing = value; }
        private bool? _Successful;
        public virtual bool? Successful { get => _Successful; set => _Successful = value; }
    }
}
