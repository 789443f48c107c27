/*
 * Supplies the personnel grid with server data and column configuration. ThongTinHanhChinh maps
 * band 0 address column keys to band 2 column keys. PostPath lists per-band JSON configuration
 * files, which GetCauHinhCotGrid loads once and caches in _dicCauHinhTruong. GetEmployeeFromServer
 * fetches one page of employees through the gateway and decodes it. SaveDataBeforeClose persists
 * pending edits once and resets the change flag and the deletion lists. Dispose releases the
 * designer components.
 */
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
using Resources = JALRERO.Frm.Properties.Resources;

namespace JALRERO.Frm
{
    public partial class UCNhanSu_Grid : UserControl
    {
        /// <summary>
        /// Returns an empty map for a null row, or when the row's LayDiaChiKSTheoKS_TV flag is
        /// false. Otherwise it returns three entries keyed by the NsLaoDongModel _KS column names,
        /// with the matching TK1TS_ThanhVien_595_Model column names as values. The flag cell is
        /// unboxed directly, so it must hold a bool.
        /// </summary>
        private Dictionary<string, string> ThongTinHanhChinh(UltraGridRow row)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (row != null)
            {
                if ((bool)row.Cells[this.PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model x) => x.LayDiaChiKSTheoKS_TV)].Value)
                {
                    dictionary.Add(this.Property.NameProperty((NsLaoDongModel x) => x.Matinh_KS), this.PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Matinh_KS));
                    dictionary.Add(this.Property.NameProperty((NsLaoDongModel x) => x.Mahuyen_KS), this.PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Mahuyen_KS));
                    dictionary.Add(this.Property.NameProperty((NsLaoDongModel x) => x.Maxa_KS), this.PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model x) => x.Maxa_KS));
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Keys 0, 1 and 2 are band indexes. Each points to the same file, StartupPath plus
        /// \ConstUpdate\ plus the TBL_THONG_KE_LAO_DONG_GROLD resource value, so all three bands
        /// read one configuration.
        /// </summary>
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

        /// <summary>
        /// The map is built lazily. After the first call the cached dictionary is returned as is,
        /// so a configuration file changed later is not reread until _dicCauHinhTruong is null
        /// again.
        /// </summary>
        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> GetCauHinhCotGrid()
        {
            if (this._dicCauHinhTruong == null)
            {
                this._dicCauHinhTruong = new Dictionary<int, Dictionary<string, CauHinhCotGrid>>();
                foreach (KeyValuePair<int, List<string>> current in this.PostPath())
                {
                    Dictionary<string, CauHinhCotGrid> dictionary = null;
                    if (this._dicCauHinhTruong.ContainsKey(current.Key))
                    {
                        dictionary = this._dicCauHinhTruong[current.Key];
                    }
                    else
                    {
                        dictionary = new Dictionary<string, CauHinhCotGrid>();
                        this._dicCauHinhTruong.Add(current.Key, dictionary);
                    }
                    foreach (string current2 in current.Value)
                    {
                        // A missing file is skipped without error, which leaves that band with an
                        // empty column map.
                        if (File.Exists(current2))
                        {
                            foreach (CauHinhCotGrid current3 in JsonUtils.GetFileListObjectJson<CauHinhCotGrid>(current2))
                            {
                                // The first entry for each KeyCot wins. Later duplicates, in the
                                // same file or a later one for that band, are ignored.
                                if (!dictionary.ContainsKey(current3.KeyCot))
                                {
                                    dictionary.Add(current3.KeyCot, current3);
                                }
                            }
                        }
                    }
                }
            }
            return this._dicCauHinhTruong;
        }

        /// <summary>
        /// Returns null when the gateway reports anything other than Success. On success, the
        /// OutObject string is Base64-decoded, deserialised as NsLaoDongModePaging, and its
        /// LstNsLaoDongModels is returned. total carries the count set by LayLaoDongTuServer, and
        /// exceptions are rethrown to the caller.
        /// </summary>
        public List<NsLaoDongModel> GetEmployeeFromServer(string username, string matKhauMaHoa, int pageIndex,
            int pageSize, out int total)
        {
            try
            {
                var ds = new List<NsLaoDongModel>();
                total = 0;
                var msgReturn = ConnectGateway.LayLaoDongTuServer(username, matKhauMaHoa, pageIndex, pageSize,
                    out total, 1);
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

        /// <summary>
        /// Does nothing when isDataChanged is false. Otherwise it saves, then clears the flag and
        /// the three deletion lists, so a second call does not save again.
        /// </summary>
        public void SaveDataBeforeClose()
        {
            if (!this.isDataChanged)
            {
                return;
            }

            // If SaveData throws, the flag and the deletion lists stay untouched, so the pending
            // changes remain for a later attempt.
            this.SaveData();
            this.isDataChanged = false;
            this.lstNsLaoDongXoa.Clear();
            this.lstNsPhuLucXoa.Clear();
            this.lstNsThanhVienXoa.Clear();
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // Dispose call, not during finalisation.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
