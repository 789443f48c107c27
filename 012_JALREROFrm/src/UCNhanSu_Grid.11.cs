using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.ListOfItems;
using LORSANIA.Data;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using JALRERO.Utils;
using UltilsLog;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        private Dictionary<string, string> ThongTinHanhChinh(UltraGridRow row)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (row != null)
            {
                if ((bool)row.Cells[this.ynTR2prlOm.NameProperty((TK1TS_ThanhVien_595_Model x) => x.LayDiaChiKSTheoKS_TV)].Value)
                {
                    dictionary.Add(this.cULRq0IaPq.NameProperty((NsLaoDongModel x) => x.Matinh_KS), this.ynTR2prlOm.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Matinh_KS));
                    dictionary.Add(this.cULRq0IaPq.NameProperty((NsLaoDongModel x) => x.Mahuyen_KS), this.ynTR2prlOm.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Mahuyen_KS));
                    dictionary.Add(this.cULRq0IaPq.NameProperty((NsLaoDongModel x) => x.Maxa_KS), this.ynTR2prlOm.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Maxa_KS));
                }
            }
            return dictionary;
        }

        private Dictionary<int, List<string>> PostPath()
        {
            return new Dictionary<int, List<string>>
            {
                {
                    0,
                    new List<string>
                    {
                        Application.StartupPath + string.Format("\\ConstUpdate\\{0}", 
                            (string) Resources.TBL_THONG_KE_LAO_DONG_GROLD)
                    }
                },
                {
                    1,
                    new List<string>
                    {
                        Application.StartupPath +
                        string.Format("\\ConstUpdate\\{0}", 
                            (string) Resources.TBL_THONG_KE_LAO_DONG_GROLD)
                    }
                },
                {
                    2,
                    new List<string>
                    {
                        Application.StartupPath +
                        string.Format("\\ConstUpdate\\{0}", 
                            (string) Resources.TBL_THONG_KE_LAO_DONG_GROLD)
                    }
                }
            };
        }

        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> GetCauHinhCotGrid()
        {
            if (this.au4R1ixeyp == null)
            {
                this.au4R1ixeyp = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                foreach (KeyValuePair<int, List<string>> current in this.PostPath())
                {
                    Dictionary<string, CauHinhCotGrid> dictionary = null;
                    if (this.au4R1ixeyp.ContainsKey(current.Key))
                    {
                        dictionary = this.au4R1ixeyp[current.Key];
                    }
                    else
                    {
                        dictionary = new Dictionary<string, CauHinhCotGrid>();
                        this.au4R1ixeyp.Add(current.Key, dictionary);
                    }
                    foreach (string current2 in current.Value)
                    {
                        if (File.Exists(current2))
                        {
                            foreach (CauHinhCotGrid current3 in JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(current2))
                            {
                                if (!dictionary.ContainsKey(current3.KeyCot))
                                {
                                    dictionary.Add(current3.KeyCot, current3);
                                }
                            }
                        }
                    }
                }
            }
            return this.au4R1ixeyp;
        }

        public List<NsLaoDongModel> GetEmployeeFromServer(string username, string matKhauMaHoa, int pageIndex,
            int pageSize, out int total)
        {
            try
            {
                var ds = new List<NsLaoDongModel>();
                total = 0;
                var msgReturn = ConnectGateway.LayLaoDongTuServer(username, matKhauMaHoa, pageIndex, pageSize,
                    ref total, 1);
                if (msgReturn.OutEnum == EnumMessageReturn.Success)
                {
                    return
                        JsonUtils.Deserialize<NsLaoDongModePaging>(
                            StringUtil.Base64Decode((string) msgReturn.OutObject)).LstNsLaoDongModels;
                }
                return null;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public void SaveDataBeforeClose()
        {
            if (!this.kovRLlQ759)
            {
                return;
            }

            this.SaveData();
            this.kovRLlQ759 = false;
            this.HArRXSAjcH.Clear();
            this.vkwRB8pOVR.Clear();
            this.VVQRpKoWQj.Clear();
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.b4tRll4eHr != null)
            {
                this.b4tRll4eHr.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
