/*
 * Base user control for a declaration form that loads, saves, imports and bulk-deletes rows
 * through one BindingSource bound to the main grid. LoadForm clears highlights and passes the
 * model's IdDelete to Delete. It then rebuilds a hidden staff combo for the organization in
 * _dotKeKhai. Last, it either imports an XML path or runs the virtual hooks LoadInfo, LoadData,
 * BindingGrid and AfterBindingData in that order. Save and DeleteAll work through _model and
 * reload with LoadForm when they succeed. Excel and XML imports run the model's import on a worker
 * thread behind a modal waiting form, and the grid is rebound only when the import returns data.
 */
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using JALRERO.Service595;
using JALRERO.Utils;
using JALRERO.Core595.Model;
using Ionic.Zlib;
using JALRERO.Core595;
using System.Xml.Serialization;
using NPOI.SS.UserModel;
using System.Security.AccessControl;
using Castle.Core.Internal;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinExplorerBar;

namespace JALRERO.Frm
{
    public partial class UcBase595 : UserControl
    {
       
        protected const string ADD_TK1_TS = "ADD_TK1_TS";
        protected bool ALLOW_EXPORT_EXCEL_TK1_IF_ULTRA_GRID_NOT_VISIBLE_TK1 = false;

        public System.ToKhaiID  TO_KHAI_ID = System.ToKhaiID.None;

        private ValidateHighlight _highlight;
        protected PropertyDefault<NsLaoDongModel> _mapName;
        protected PropertyDefault<TK1TS_LaoDong_595_Model> _mapNameTK1;
        protected PropertyDefault<TK1TS_PhuLuc_595_Model> _mapName_TK1TS_PhuLuc_595_Model;
        protected PropertyDefault<TK1TS_ThanhVien_595_Model> _mapName_TK1TS_ThanhVien_595_Model;
        protected PropertyDefault<TK1TS_LaoDong_595_Model> _mapName_TK1TS_LaoDong_595_Model;
        protected Dictionary<string, object> uq;
        private bool _isInitialized;
        public BaseModel _model;
        private bool _isModified;
        /// <summary>
        /// Set to true when LoadForm loads the full staff list; the code here never sets it back to
        /// false.
        /// </summary>
        private bool _daTaiNhanSu;
        /// <summary>
        /// Staff list given to the combo. LoadForm fills it only when the organization's count is
        /// from 1 to 100; otherwise it keeps its earlier value.
        /// </summary>
        private BindingList<NsLaoDongModel> dsNhanSu;
        private NsLaoDongModel _currentNhanSu;
        public Dictionary<Guid, NsLaoDongModel> ListResult;
        private NsLaoDongModel_Service nsLaoDongModel_Service;
        protected BindingSource bindingSource;
        private string _textValue;
        private UltraCombo ultraComboBoxNhansu;
        private UltraGrid ultraGridMain;
        private UltraGrid ultraGridDetail;
        private CustomCreationFilter2 customCreationFilter2;
        private Dictionary<int, Dictionary<string, CauHinhCotGrid>> _cauHinhCotGrid;
        private tkDotKeKhai _dotKeKhai;
        private IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItem;

        public BindingSource GetBindingSource
        {
            get { return this.bindingSource; }
        }
        public IDictionary<string, JALRERO.Data.Validate.InputType> InputValidate { get; set; }
        public UltraCombo UltraComboNhansu
        {
            get
            {
                return this.ultraComboBoxNhansu;
            }
            set
            {
                this.ultraComboBoxNhansu = value;
            }
        }
        /// <summary>
        /// The getter returns the main grid. The setter stores the same grid in both the main and
        /// the detail fields.
        /// </summary>
        public UltraGrid UgDanhSach
        {
            get
            {
                return this.ultraGridMain;
            }
            set
            {
                this.ultraGridDetail = value;
                this.ultraGridMain = value;
            }
        }
        /// <summary>
        /// Created on first read with the grid held at that moment, so UgDanhSach should be
        /// assigned before the first access. A later grid change does not reach an instance that
        /// already exists.
        /// </summary>
        protected ValidateHighlight Highlight
        {
            get
            {
                if (this._highlight == null)
                {
                    this._highlight = new ValidateHighlight(this, this.ultraGridMain);
                }
                return this._highlight;
            }
            set
            {
                this._highlight = value;
            }
        }
        /// <summary>
        /// Setting the filter moves the RefreshButtonClick subscription from the old instance to
        /// the new one. A replaced filter no longer calls BtnThemNhanSu_ElementClick, and each
        /// filter gets the handler once.
        /// </summary>
        private CustomCreationFilter2 customCreationFilter
        {
            get
            {
                return this.customCreationFilter2;
            }
            set
            {
                if (this.customCreationFilter2 != null)
                {
                    this.customCreationFilter2.RefreshButtonClick -= new CustomCreationFilter2.RefreshButtonClickEventHandler(this.BtnThemNhanSu_ElementClick);
                }
                this.customCreationFilter2 = value;
                if (this.customCreationFilter2 != null)
                {
                    this.customCreationFilter2.RefreshButtonClick += new CustomCreationFilter2.RefreshButtonClickEventHandler(this.BtnThemNhanSu_ElementClick);
                }
            }
        }
        public virtual void LoadForm(string pathImportXML = null)
        {
            if (this.Highlight != null)
            {
                this.Highlight.ClearAllHighlight();
            }
            if (this._model != null && this._model.IdDelete != null)
            {
                Delete(this._model.IdDelete);
            }
            try
            {
                int max = 0;
                this.nsLaoDongModel_Service = new NsLaoDongModel_Service();
                // The first query only fills max with the total count. The full list is fetched,
                // with int.MaxValue in place of 2, only when max is from 1 to 100. For example,
                // max = 250 or max = 0 leaves dsNhanSu as it was: null on first load, so the combo
                // gets no rows, or else the earlier list.
                if (this._dotKeKhai != null && this._dotKeKhai.to_chuc_id != null)
                {
                    this.nsLaoDongModel_Service.TimKiemNhanSu(this._dotKeKhai.to_chuc_id, "", "", 1, 2, ref max);
                    if (max <= 100 && max >= 1)
                    {
                        this._daTaiNhanSu = true;
                        this.dsNhanSu = new BindingList<NsLaoDongModel>(
                            this.nsLaoDongModel_Service.TimKiemNhanSu(this._dotKeKhai.to_chuc_id, "", "", 1, int.MaxValue, ref max)
                        );
                    }
                }
                // Assigning through the property wires the refresh button handler to this new
                // filter.
                this.customCreationFilter = new CustomCreationFilter2();
                // The previous combo is unhooked, removed and disposed. This stops repeated
                // LoadForm calls from Save and DeleteAll from piling up controls or duplicating
                // RowSelected handlers.
                if (this.ultraComboBoxNhansu != null)
                {
                    this.ultraComboBoxNhansu.InitializeLayout -= new InitializeLayoutEventHandler(this.UgDanhSach_InitializeLayout);
                    this.ultraComboBoxNhansu.RowSelected -= new RowSelectedEventHandler(this.CboNhanSu_RowSelected);
                    this.Controls.Remove(this.ultraComboBoxNhansu);
                    this.ultraComboBoxNhansu.Dispose();
                }
                this.ultraComboBoxNhansu = new UltraCombo();
                this.ultraComboBoxNhansu.InitializeLayout -= new InitializeLayoutEventHandler(this.UgDanhSach_InitializeLayout);
                this.ultraComboBoxNhansu.InitializeLayout += new InitializeLayoutEventHandler(this.UgDanhSach_InitializeLayout);
                this.ultraComboBoxNhansu.DataSource = this.dsNhanSu;
                // Both value and display use the HoTen property name from _mapName. If _mapName is
                // null, the exception is caught below and logged, and the new combo is not added
                // to Controls.
                this.ultraComboBoxNhansu.ValueMember = _mapName.NameProperty(o => o.HoTen);
                this.ultraComboBoxNhansu.DisplayMember = _mapName.NameProperty(o => o.HoTen);
                this.ultraComboBoxNhansu.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                this.ultraComboBoxNhansu.Visible = false;
                this.ultraComboBoxNhansu.CreationFilter = this.customCreationFilter;
                this.ultraComboBoxNhansu.RowSelected -= new RowSelectedEventHandler(this.CboNhanSu_RowSelected);
                this.ultraComboBoxNhansu.RowSelected += new RowSelectedEventHandler(this.CboNhanSu_RowSelected);
                this.Controls.Add(this.ultraComboBoxNhansu);
            }
            catch (Exception ex)
            {
                // A failure while building the combo is only logged, so loading goes on to the
                // binding steps.
                LogFile.LogExceptionToFile(ex);
            }
            // The BindingSource is created once and reused on every reload, so the grid keeps the
            // same source object.
            if (this.bindingSource == null)
            {
                this.bindingSource = new BindingSource();
            }
            // With an import path the XML is read without a dialog. If DataSource is non-null
            // afterwards, loading ends here: LoadInfo and LoadData are skipped and the imported
            // rows stay on the grid.
            if (!string.IsNullOrWhiteSpace(pathImportXML))
            {
                this.DocDuLIeuClick(pathImportXML);
                if (this.bindingSource.DataSource != null)
                {
                    return;
                }
            }
            this.LoadInfo(null);
            // LoadData returns true in this base. A derived form that returns false, or a form
            // with no grid assigned, finishes without binding and without AfterBindingData.
            if (this.LoadData() && this.UgDanhSach != null)
            {
                this.BindingGrid();
                this.AfterBindingData();
            }
        }
        protected virtual void LoadInfo(object data = null)
        {
        }

        public virtual void RefreshInfo()
        {
        }
        public virtual void SetInfo()
        {
        }
        private void BindingGrid()
        {
            // ResetBindings(true) signals a metadata change, so the grid rebuilds its columns for
            // whatever list DataSource holds now, before it is rebound.
            this.bindingSource.ResetBindings(true);
            this.UgDanhSach.DataSource = this.bindingSource;
            Utils.UIGrid.RefreshData(this.UgDanhSach, false);
        }
        protected virtual bool LoadData()
        {
            return true;
        }
        protected virtual void AfterBindingData()
        {
        }
        public virtual bool Save(string pathImportXML = null)
        {
            // Pending grid edits are committed first, so SaveData sees values that are still being
            // edited.
            this.CommitGridEdit();
            // Saving an XML import replaces the data: every record of the organization in
            // _model.dot_ke_khai is deleted before SaveData writes the imported rows.
            if (this._model != null && !string.IsNullOrWhiteSpace(pathImportXML))
            {
                this._model.DeleteAll(this._model.dot_ke_khai.to_chuc_id, null);
            }
            // After a successful save, the model's IdDelete goes to Delete and the form reloads.
            // On failure nothing is deleted or reloaded, and false is returned.
            bool flag = this.SaveData();
            if (flag && this._model != null)
            {
                Delete(this._model.IdDelete);
            }
            if (flag)
            {
                this.LoadForm(null);
            }
            return flag;
        }
        public virtual object GetInfo()
        {
            return null;
        }
        public virtual bool SaveData()
        {
            return true;
        }
        /// <summary>
        /// Returns false when there is no model or when the model's DeleteAll fails. On success the
        /// grid source is emptied before LoadForm reloads.
        /// </summary>
        public bool DeleteAll()
        {
            if (this._model != null)
            {
                if (this._model.DeleteAll(this._model.dot_ke_khai.to_chuc_id, null))
                {
                    this.bindingSource.Clear();
                    this.LoadForm(null);
                    return true;
                }
            }
            return false;
        }
        public void NapDuLIeuClick()
        {
            try
            {
                // The reader gets the default start row and sheet map; derived forms can override
                // both.
                FReadExcel freadxl = new FReadExcel(this.DefaulStartRowData(), this.DefaulNameSheetExcel());
                DialogResult rs = freadxl.ShowDialog();
                if (rs == DialogResult.OK)
                {
                    object data = null;
                    var dataTable = freadxl.dt;
                    var dtSetAllSheet = freadxl.dtSetAllSheet;
                    var add_new = freadxl.AddNew;
                    bool check_nap = true;
                    FLoading1 waitingForm = new FLoading1();
                    // The import runs on a worker thread while ShowDialog blocks this one. The
                    // worker closes the waiting form, which ends ShowDialog, and Join then makes
                    // sure data and check_nap are final before they are read.
                    Thread newThread = new Thread(delegate ()
                    {      
                        // The current grid source and the reader's AddNew choice go to the model,
                        // which returns the list to show.
                        data = this._model.ImportExcel(dataTable, this.bindingSource.DataSource, add_new, null, dtSetAllSheet);
                        if (data == null)
                        {
                            check_nap = false;
                        }

                        waitingForm.Close();
                    });
                    newThread.Start();
                    waitingForm.ShowDialog(this);
                    newThread.Join();
                    // A null result leaves the grid and its source untouched. Otherwise the source
                    // is replaced and every row fires InitializeRow again.
                    if (check_nap == true)
                    {
                        this.bindingSource.Clear();
                        this.bindingSource.DataSource = data;
                        this.BindingGrid();
                        this.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on this thread is logged and then thrown again to the caller.
                LogFile.LogExceptionToFile(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Maps the name of the sheet to read to a number handed to FReadExcel. Derived forms
        /// override this, together with DefaulStartRowData, for other templates.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, int> DefaulNameSheetExcel()
        {
            return new System.Collections.Generic.Dictionary<string, int> { { "Mẫu TK1.TS", 2 } };
        }
        protected virtual int DefaulStartRowData()
        {
            return 2;
        }
        public void DocDuLIeuClick(string pathImportXML = null)
        {
            try
            {
                string pathFileName = pathImportXML;
                object data = null;
                object info = null;
                // check_nap starts as false, so a cancelled dialog, which leaves pathFileName
                // empty, changes nothing.
                bool check_nap = false;
                // add_new stays false when a path is passed in; only the dialog can set it.
                bool add_new = false;
                if (string.IsNullOrWhiteSpace(pathImportXML))
                {
                    FReadXMLTong freadxml = new FReadXMLTong();
                    if (freadxml.ShowDialog() == DialogResult.OK)
                    {
                        pathFileName = (string)freadxml.Filename;
                        add_new = freadxml.AddNew;
                    }
                }

                if (!string.IsNullOrWhiteSpace(pathFileName))
                {
                    check_nap = true;
                    FLoading1 waitingForm = new FLoading1();
                    // This uses the same worker-thread pattern as NapDuLIeuClick: the worker
                    // closes the waiting form, and Join makes data, info and check_nap safe to
                    // read.
                    Thread newThread = new Thread(delegate ()
                    {
                        data = this._model.ImportXML(pathFileName, this.bindingSource.DataSource, add_new);
                        // most models answer { header, rows }: the rows go to the grid, the header to LoadInfo
                        var thongTinVaDong = data as List<object>;
                        if (thongTinVaDong != null && thongTinVaDong.Count == 2 && thongTinVaDong[1] is IList)
                        {
                            info = thongTinVaDong[0];
                            data = thongTinVaDong[1];
                        }
                        if (data == null)
                        {
                            check_nap = false;
                        }

                        waitingForm.Close();
                    });
                    newThread.Start();
                    waitingForm.ShowDialog(this);
                    newThread.Join();
                    if (check_nap == true)
                    {
                        this.bindingSource.Clear();
                        this.bindingSource.DataSource = data;
                        this.BindingGrid();
                        this.UgDanhSach.Rows.Refresh(RefreshRow.FireInitializeRow);
                        // The header goes to LoadInfo only after the rows are bound, and only when
                        // the import returned the two-part form.
                        if (info != null)
                        {
                            this.LoadInfo(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                throw ex;
            }


        }
    }
}
