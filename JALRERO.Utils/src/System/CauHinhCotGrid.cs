/*
 * Holds one grid column's display, width, validation and combobox settings, loaded from JSON by
 * LoadCauHinhGrid. Properties marked ScriptIgnore are skipped by JavaScriptSerializer, so they
 * take the defaults set in the constructor when read back from JSON. The constructor uses -1 to
 * mean "unset" for position and widths.
 */
using System;

namespace System
{
    [Serializable]
    public class CauHinhCotGrid
    {
        /// <summary>
        /// ScriptIgnore keeps this property out of JavaScriptSerializer output and input, so a
        /// loaded column always gets its constructor default here (true).
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        public bool AnCotTrongCombobox { get; set; }
        public string TenCot { get; set; }
        public string TieuDeCot { get; set; }
        public string KeyCot { get; set; }
        public bool ChiDoc { get; set; }
        public int DoDai { get; set; }
        public int DoDaiLonNhat { get; set; }
        public int DoDaiNhoNhat { get; set; }
        public bool AnCot { get; set; }
        public int ViTriCot { get; set; }
        public int LoaiCot { get; set; }
        public bool GhimCot { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public string FormNao { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public bool KhongBaoGioHienThi { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public int TuCanChinhDoRong { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public Guid ID { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        public bool DangDung { get; set; }

        #region Cac properties phuc vu cho combobox
        [System.Web.Script.Serialization.ScriptIgnore]
        public bool ValueMember { get; set; }
        [System.Web.Script.Serialization.ScriptIgnore]
        public bool DisplayMember { get; set; }
        #endregion

        public bool CheckNotNull { get; set; }

        public bool CheckMaxleng { get; set; }

        public bool CheckTien { get; set; }

        public int PhanNguyen { get; set; }

        public int PhanThapPhan { get; set; }

        public int Maxleng { get; set; }

        public int MinLength { get; set; }

        public bool CheckNotInList { get; set; }

        public string Tag { get; set; }

        public object MaxValue { get; set; }

        public object MinValue { get; set; }

        public string SmallerThan { get; set; }

        public string TenCotChaPhuThuoc { get; set; }

        public string BatBuocTheoGiaTriCha { get; set; }

        public string ParentGroup { get; set; }

        public string ForeColor { get; set; }

        public string AddColumnKey { get; set; }
        public string ExcelNote { get; set; }


        public CauHinhCotGrid()
        {
            this.ID = Guid.Empty;
            this.AnCot = false;
            // -1 means "no position"; LoadCauHinhGrid replaces it with a running number when it
            // loads the list.
            this.ViTriCot = -1;
            this.GhimCot = false;
            // KeyCot is the dictionary key in LoadCauHinhGrid, so columns left with this empty
            // default share one key and only the first is kept.
            this.KeyCot = "";
            this.TieuDeCot = this.TenCot = string.Empty;
            this.LoaiCot = 0;
            this.FormNao = string.Empty;
            this.KhongBaoGioHienThi = true;
            this.TuCanChinhDoRong = 0;
            this.ChiDoc = true;
            this.AnCotTrongCombobox = true;

            this.DangDung = true;
            // The chained assignment gives all three widths -1, the same "unset" marker used for
            // ViTriCot.
            this.DoDai = DoDaiLonNhat = DoDaiNhoNhat = -1;

        }
    }
}
