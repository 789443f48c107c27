namespace DataObject {
    public class HocSinh_SinhVien_HN_2018 : BaseDomain {
        private string thThk0JcAk = "";
        public virtual string ma_huyen {
            get { return thThk0JcAk; }
            set { thThk0JcAk = value; }
        }

        private string PihhRayC7Z = "";
        public virtual string ma_don_vi {
            get { return PihhRayC7Z; }
            set { PihhRayC7Z = value; }
        }

        private string X1WhVMsUMo = "";
        public virtual string so_jalrero {
            get { return X1WhVMsUMo; }
            set { X1WhVMsUMo = value; }
        }

        private string JguhTeHHwM = "";
        public virtual string ma_the {
            get { return JguhTeHHwM; }
            set { JguhTeHHwM = value; }
        }

        private string y5LhELF9Nn = "";
        public virtual string ho_ten {
            get { return y5LhELF9Nn; }
            set { y5LhELF9Nn = value; }
        }

        private string Q2ChCNoL3h = "";
        public virtual string gioi_tinh {
            get { return Q2ChCNoL3h; }
            set { Q2ChCNoL3h = value; }
        }

        private string abEhYGRW5T = "";
        public virtual string ngay_sinh {
            get { return abEhYGRW5T; }
            set { abEhYGRW5T = value; }
        }

        private string fSvhc6J3lS = "";
        public virtual string ma_benh_vien {
            get { return fSvhc6J3lS; }
            set { fSvhc6J3lS = value; }
        }

        private string cq8hSdyJMZ = "";
        public virtual string ma_xa_tam_tru {
            get { return cq8hSdyJMZ; }
            set { cq8hSdyJMZ = value; }
        }

        private string zpshfNDTs9 = "";
        public virtual string ma_huyen_tam_tru {
            get { return zpshfNDTs9; }
            set { zpshfNDTs9 = value; }
        }

        private string bFnhGGS9O7 = "";
        public virtual string ma_tinh_tam_tru {
            get { return bFnhGGS9O7; }
            set { bFnhGGS9O7 = value; }
        }

        private string oqKh0hT625 = "";
        public virtual string dia_chi_tam_tru {
            get { return oqKh0hT625; }
            set { oqKh0hT625 = value; }
        }

        private string bIQhsReOhN = "";
        public virtual string dia_chi_thuong_tru {
            get { return bIQhsReOhN; }
            set { bIQhsReOhN = value; }
        }

        private string oF6h91yDG2 = "";
        public virtual string ma_phong_ban {
            get { return oF6h91yDG2; }
            set { oF6h91yDG2 = value; }
        }
    }
}
