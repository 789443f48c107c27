using System;

namespace DataObject {
    [Serializable]
    public partial class EmailKquaHN_AttachFile {
        public EmailKquaHN_AttachFile() {
            this.SetConnection();
        }
        // _____________Public properties - START_____________
        private string iIThvOnweH = "";
        public virtual string ID {
            get { return iIThvOnweH; }
            set { iIThvOnweH = value; }
        }

        private string cS2hdQIVcM = "";
        public virtual string amnd_state {
            get { return cS2hdQIVcM; }
            set { cS2hdQIVcM = value; }
        }

        private DateTime VN9h5tdeA8 = DateTime.Now;
        public virtual DateTime amnd_date {
            get { return VN9h5tdeA8; }
            set { VN9h5tdeA8 = value; }
        }

        private string rCbhx7faI5 = "";
        public virtual string amnd_officer {
            get { return rCbhx7faI5; }
            set { rCbhx7faI5 = value; }
        }

        private string LM7hrspdWj = "";
        public virtual string amnd_prev {
            get { return LM7hrspdWj; }
            set { LM7hrspdWj = value; }
        }

        private int RyBhAAp73f = 0;
        public virtual int amnd_type {
            get { return RyBhAAp73f; }
            set { RyBhAAp73f = value; }
        }

        private string h9NhMnp1jp = "";
        public virtual string fileName {
            get { return h9NhMnp1jp; }
            set { h9NhMnp1jp = value; }
        }

        private string whEhplSsB1 = "";
        public virtual string fileAttachPath {
            get { return whEhplSsB1; }
            set { whEhplSsB1 = value; }
        }

        private string VSXhPUFSLd = "";
        public virtual string fileAttachType {
            get { return VSXhPUFSLd; }
            set { VSXhPUFSLd = value; }
        }

        private string GbNhODHbtN = "";
        public virtual string messageId {
            get { return GbNhODHbtN; }
            set { GbNhODHbtN = value; }
        }

        private string Py0hUEK5Dm = "";
        public virtual string unitInFold {
            get { return Py0hUEK5Dm; }
            set { Py0hUEK5Dm = value; }
        }

        private string sjPhZ6WVFG = "";
        public virtual string recordNetId {
            get { return sjPhZ6WVFG; }
            set { sjPhZ6WVFG = value; }
        }

        private string DZZhDhOIwG = "";
        public virtual string formNo {
            get { return DZZhDhOIwG; }
            set { DZZhDhOIwG = value; }
        }

        private string SvQhl6R0KF = "";
        public virtual string dia_chi_server_attachFile {
            get { return SvQhl6R0KF; }
            set { SvQhl6R0KF = value; }
        }

        private string HKdhBl0xU0 = "";
        public virtual string thu_muc_goc_luu_fileAttach {
            get { return HKdhBl0xU0; }
            set { HKdhBl0xU0 = value; }
        }

        private string gcGhWmxAIN = "";
        public virtual string thu_muc_fileAttach {
            get { return gcGhWmxAIN; }
            set { gcGhWmxAIN = value; }
        }

        private string XCHhI9vbKk = "";
        public virtual string ten_fileAttach {
            get { return XCHhI9vbKk; }
            set { XCHhI9vbKk = value; }
        }

        private string t6IhiUHQwu = "";
        public virtual string file_size {
            get { return t6IhiUHQwu; }
            set { t6IhiUHQwu = value; }
        }

        private string PQfhtM8d0m = "";
        public virtual string add_info_1 {
            get { return PQfhtM8d0m; }
            set { PQfhtM8d0m = value; }
        }

        private string C6WhbyeWjF = "";
        public virtual string add_info_2 {
            get { return C6WhbyeWjF; }
            set { C6WhbyeWjF = value; }
        }

        private string Gcih6pUQ4T = "";
        public virtual string add_info_3 {
            get { return Gcih6pUQ4T; }
            set { Gcih6pUQ4T = value; }
        }

        private string bxJh3gVECB = "";
        public virtual string add_info_4 {
            get { return bxJh3gVECB; }
            set { bxJh3gVECB = value; }
        }

        private string rrVhH834QV = "";
        public virtual string add_info_5 {
            get { return rrVhH834QV; }
            set { rrVhH834QV = value; }
        }

        private string IyPhukVIuG = "";
        public virtual string add_info_6 {
            get { return IyPhukVIuG; }
            set { IyPhukVIuG = value; }
        }

        private string hI6hKv6UYU = "";
        public virtual string add_info_7 {
            get { return hI6hKv6UYU; }
            set { hI6hKv6UYU = value; }
        }

        private string VBmh1dW672 = "";
        public virtual string add_info_8 {
            get { return VBmh1dW672; }
            set { VBmh1dW672 = value; }
        }

        private string WSDheQr4lp = "";
        public virtual string add_info_9 {
            get { return WSDheQr4lp; }
            set { WSDheQr4lp = value; }
        }

        private string o15hnaTUwU = "";
        public virtual string add_info_10 {
            get { return o15hnaTUwU; }
            set { o15hnaTUwU = value; }
        }
        // _____________Public properties - END_____________

    }
}
