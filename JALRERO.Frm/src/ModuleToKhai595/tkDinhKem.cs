/*
 * Shows a batch's attachment list in a grid bound to a list of D01TS_ThongTin_595_Model items,
 * which are loaded and saved through a D01TS_DinhKem_Model_595_Service created for that batch.
 * LoadData fills bindingSource with the service's list. ValidateData runs the form validator and a
 * per-row check, and totals the sizes of the attached files. SaveData passes the same bound list
 * back to the service's Update. The grid's BeforePerformAction handler intercepts Copy and Paste,
 * so a remembered row's values are moved onto the active row's item and that row's file and delete
 * icons are redrawn.
 */
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D01_TS;
using JALRERO.Frm;
using JALRERO.Frm.ModuleToKhai;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class tkDinhKem : UcBase595
    {
        public tkDinhKem(JALRERO.Core595.Domain.tkDotKeKhai dotKeKhai, JALRERO.Core595.Domain.tkDotKeKhai_ToKhai tkDotKeKhaiToKhai) : base(dotKeKhai, tkDotKeKhaiToKhai)
        {
            InitializeComponent();
            model = new D01TS_DinhKem_Model_595_Service(dotKeKhai);
            // SaveData calls Update through model but reads IdDelete through _model, so both
            // fields must point at this one service instance.
            _model = model;
            // the batch's attached files are kept beside the program's data, one folder per batch
            folderPathSaveFileDinhKem = Path.Combine((string)AppDomain.CurrentDomain.GetData("path"), "DinhKem", dotKeKhai.ID);
            // The grid is handed to the UgDanhSach property before LoadEvenGrid runs.
            UgDanhSach = ugDanhSach;
            LoadEvenGrid();
        }

        protected D01TS_DinhKem_Model_595_Service model;
        protected PropertyDefault<D01TS_ThongTin_595_Model> _mapping;
        /// <summary>
        /// Holds the item of the row that was active at the last Copy; a Paste reads it, and it
        /// stays set until the next Copy.
        /// </summary>
        protected D01TS_ThongTin_595_Model itemCopy;
        protected string folderPathSaveFileDinhKem;
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraGrid ugDanhSach;
        private Label label1;

        /// <summary>
        /// On Copy, only the active row's item is remembered and the grid's own copy still goes
        /// ahead. On Paste, the grid's own paste is cancelled and the remembered item's values go
        /// to the active row's item instead. Any exception, such as a missing active row, is logged
        /// and swallowed.
        /// </summary>
        protected void UgDanhSach_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            UltraGrid ugd = (UltraGrid)sender;
            try
            {
                if (e.Action == UltraGridAction.Copy)
                {
                    itemCopy = (D01TS_ThongTin_595_Model)ugd.ActiveRow.ListObject;
                }
                else if (e.Action == UltraGridAction.Paste)
                {
                    e.Cancel = true;
                    UltraGridRow _ugrItem = ugd.ActiveRow;
                    D01TS_ThongTin_595_Model _item = (D01TS_ThongTin_595_Model)_ugrItem.ListObject;

                    // Passes ConvertOneParent the remembered source item, the target item and the
                    // names of the three file-related properties.
                    ConvertProcess.ConvertOneParent<D01TS_ThongTin_595_Model, D01TS_ThongTin_595_Model>(itemCopy, _item, "UrlUpload", "FileName", "DuongDanFile");
                    if (!string.IsNullOrEmpty(_item.DuongDanFile))
                    {
                        // The path is read back from the grid cell, so the icons follow what the
                        // row now shows; a path to a file that is not on disk leaves the icons
                        // unchanged.
                        string duongDanFile = _ugrItem.Cells[_mapping.NameProperty(f => f.DuongDanFile)].Value.ToString();
                        if (File.Exists(duongDanFile))
                        {
                            string extension = Path.GetExtension(duongDanFile);
                            if (extension.ToLower() == "")
                            {
                                _ugrItem.Cells[_mapping.NameProperty(f => f.xem)].Appearance.Image = Properties.Resources.FileIcon1;
                            }
                            else if (extension.ToLower() == "")
                            {
                                _ugrItem.Cells[_mapping.NameProperty(f => f.xem)].Appearance.Image = Properties.Resources.FileIcon2;
                            }
                            else if (extension.ToLower() == "")
                            {
                                _ugrItem.Cells[_mapping.NameProperty(f => f.xem)].Appearance.Image = Properties.Resources.FileIcon3;
                            }
                            else if ("".Split(new char[] { '|' }).Contains(extension.ToLower()))
                            {
                                _ugrItem.Cells[_mapping.NameProperty(f => f.xem)].Appearance.Image = Properties.Resources.FileIcon4;
                            }
                            // The delete icon is set and centred whichever extension branch
                            // matched, including when none did.
                            _ugrItem.Cells[_mapping.NameProperty(f => f.xoa_file)].Appearance.Image = Properties.Resources.DeleteIcon;
                            _ugrItem.Cells[_mapping.NameProperty(f => f.xoa_file)].Appearance.ImageHAlign = HAlign.Center;
                            _ugrItem.Cells[_mapping.NameProperty(f => f.xoa_file)].Appearance.ImageVAlign = VAlign.Middle;
                        }
                    }
                    else
                    {
                        // With no file path, both the view and delete icons are removed from the
                        // row.
                        _ugrItem.Cells[_mapping.NameProperty(f => f.xoa_file)].Appearance.Image = null;
                        _ugrItem.Cells[_mapping.NameProperty(f => f.xem)].Appearance.Image = null;
                    }
                    // Update commits the changed item through the grid, and Refresh redraws the
                    // row with its new icons.
                    _ugrItem.Update();
                    _ugrItem.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
        }
        /// <summary>
        /// Hands the bound list back to the service together with IdDelete. The content argument
        /// and the two trailing arguments are null, and the error text from Update is discarded, so
        /// only its bool reaches the caller.
        /// </summary>
        public override bool SaveData()
        {
            List<D01TS_ThongTin_595_Model> listUpdate = null;
            D01TS_NoiDung_595 noiDungModel = null;
            string err = "";
            // The cast relies on LoadData having bound a List<D01TS_ThongTin_595_Model>; any other
            // bound type would throw here.
            listUpdate = (List<D01TS_ThongTin_595_Model>)bindingSource.DataSource;
            return ((BaseModel)model).Update(_model.IdDelete, listUpdate, noiDungModel, null, out err, null);
        }
        /// <summary>
        /// valid starts false and becomes true if the form validator reports a failure or if any
        /// row's ValidateToRow returns true; otherwise the invalid fields are highlighted. The
        /// file-size limit is checked after the row loop and returns true on its own.
        /// </summary>
        public override bool ValidateData()
        {
            bool valid = false;
            if (!ultraValidator1.Validate(true, false).IsValid)
            {
                valid = true;
            }
            else
            {
                HighlightValidator(ugDanhSach);
            }
            try
            {
                UpdateDataGridView();
                var rows = ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);

                // Paths that do not exist add nothing, so the total counts only files still on
                // disk.
                long TongDungLuongFile = 0;
                foreach (UltraGridRow row in rows)
                {
                    var isValid = ValidateToRow<D01TS_ThongTin_595, D01TS_ThongTin_595_Model>(row);
                    D01TS_ThongTin_595_Model item = (D01TS_ThongTin_595_Model)row.ListObject;
                    if (File.Exists(item.DuongDanFile))
                    {
                        TongDungLuongFile += new FileInfo(item.DuongDanFile).Length;
                    }

                    if (isValid)
                    {
                        valid = true;
                    }
                }
                // The limit is 5 × 1024 × 1024 − 500000 = 4742880 bytes, below the 5 MB named in
                // the message. For example, three files of 1600000 bytes total 4800000 and trip
                // it.
                if (TongDungLuongFile > ((long)5 * (long)1024 * (long)1024) - (long)500000)
                {
                    ZMessageNotify.OkError("Vui lòng tải lên giao dịch có tổng dung lượng file đính kèm nhỏ hơn 5MB", "PRITANOR_595");
                    return true;
                }
                return valid;
            }
            catch (Exception ex)
            {
                // Any exception in the grid pass makes the method return false.
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        protected override void LoadInfo(object data)
        {

        }
        protected override bool LoadData()
        {
            try
            {

                // On failure the exception is logged, false is returned and bindingSource keeps
                // its previous source.
                bindingSource.DataSource = (List<D01TS_ThongTin_595_Model>)model.LoadData("", false);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                return false;
            }
        }
        protected override Dictionary<int, List<string>> GetTeamplate()
        {
            // One template under key 0; with StartupPath X the path is
            // X\D01-TS-PhuLuc-TemplateTaive.xltx.
            return new Dictionary<int, List<string>>() { { 0, new List<string>() { System.Windows.Forms.Application.StartupPath + String.Format("\\{0}.xltx", "D01-TS-PhuLuc-TemplateTaive") } } };
        }
    }
}
