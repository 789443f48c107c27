namespace TraCuuMaSoJalreroTheoTieuChi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://request.register.soa/")]
    public class TST_GetMaSoJalreroTheoTieuChi_IN_TYPE : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string hoTenField;
        
        private string ngaySinhField;
        
        private string loaiNgaySinhField;
        
        private string gioiTinhField;
        
        private string maTinhField;
        
        private string maHuyenField;
        
        private string maXaField;
        
        private bool isKsField;
        
        private string laoDongIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LaoDongID {
            get {
                return this.laoDongIDField;
            }
            set {
                this.laoDongIDField = value;
            }
        }



        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hoTen {
            get {
                return this.hoTenField;
            }
            set {
                this.hoTenField = value;
                this.RaisePropertyChanged("hoTen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ngaySinh {
            get {
                return this.ngaySinhField;
            }
            set {
                this.ngaySinhField = value;
                this.RaisePropertyChanged("ngaySinh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string loaiNgaySinh {
            get {
                return this.loaiNgaySinhField;
            }
            set {
                this.loaiNgaySinhField = value;
                this.RaisePropertyChanged("loaiNgaySinh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string gioiTinh {
            get {
                return this.gioiTinhField;
            }
            set {
                this.gioiTinhField = value;
                this.RaisePropertyChanged("gioiTinh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string maTinh {
            get {
                return this.maTinhField;
            }
            set {
                this.maTinhField = value;
                this.RaisePropertyChanged("maTinh");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string maHuyen {
            get {
                return this.maHuyenField;
            }
            set {
                this.maHuyenField = value;
                this.RaisePropertyChanged("maHuyen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string maXa {
            get {
                return this.maXaField;
            }
            set {
                this.maXaField = value;
                this.RaisePropertyChanged("maXa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool isKs {
            get {
                return this.isKsField;
            }
            set {
                this.isKsField = value;
                this.RaisePropertyChanged("isKs");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
