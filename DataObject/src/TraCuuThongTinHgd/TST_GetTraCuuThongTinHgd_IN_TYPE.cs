namespace TraCuuThongTinHgd
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://request.register.soa/")]
    public class TST_GetTraCuuThongTinHgd_IN_TYPE : INotifyPropertyChanged {
        private string maTinhField;
        private string hoTenField;
        private string ngaySinhField;
        private string loaiNgaySinhField;
        private string soSoField;
        private string maTheField;
        private bool isKsField;
        private string laoDongIDField;

        #region Properties
        [XmlElementAttribute(Order=0)]
        public string maTinh {
            get {
                return this.maTinhField;
            }
            set {
                this.maTinhField = value;
                this.RaisePropertyChanged("maTinh");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string hoTen {
            get {
                return this.hoTenField;
            }
            set {
                this.hoTenField = value;
                this.RaisePropertyChanged("hoTen");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string ngaySinh {
            get {
                return this.ngaySinhField;
            }
            set {
                this.ngaySinhField = value;
                this.RaisePropertyChanged("ngaySinh");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string loaiNgaySinh {
            get {
                return this.loaiNgaySinhField;
            }
            set {
                this.loaiNgaySinhField = value;
                this.RaisePropertyChanged("loaiNgaySinh");
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public string soSo {
            get {
                return this.soSoField;
            }
            set {
                this.soSoField = value;
                this.RaisePropertyChanged("soSo");
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public string maThe {
            get {
                return this.maTheField;
            }
            set {
                this.maTheField = value;
                this.RaisePropertyChanged("maThe");
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public bool isKs {
            get {

                return this.isKsField;
            }
            set {
                this.isKsField = value;
                this.RaisePropertyChanged("isKs");
            }
        }
        
        [XmlIgnoreAttribute()]
        public string LaoDongID
        {
            get
            {
                return laoDongIDField;
            }
            set
            {
                laoDongIDField = value;
            }
        }

        #endregion
        #region Event
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
