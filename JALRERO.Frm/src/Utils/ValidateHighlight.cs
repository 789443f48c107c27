/*
 * Validates user input on WinForms controls and Infragistics grid rows, then marks each failure
 * with an icon, colours and a tooltip. Grid rows are checked in one of two ways: against
 * per-column CauHinhCotGrid settings, or by handing cell texts to ValidateData and highlighting
 * each failing cell. Form controls go through ValidateData too, and each failing control gets its
 * own ErrorProvider from the shared _lstErrorProvider. Most control checks first call
 * ClearAllHighlight and rebuild that list, then pair list index i, ValidateData.OutPut[i] and the
 * i-th entry of the input dictionary. Because of that pairing, the same dictionary must be
 * enumerated in the same order in every loop of a method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using JALRERO.Data.Validate;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Keeps highlight state for one form: a list of per-control ErrorProviders, a single shared
    /// ErrorProvider and an Infragistics tooltip manager. Some bool methods return true for
    /// "invalid" and others return true for "valid", so check each method before using its result.
    /// </summary>
    public class ValidateHighlight
    {
        /// <summary>
        /// Holds one ErrorProvider per validated control; position i matches the i-th entry of the
        /// input dictionary from the last check. ClearAllHighlight clears and disposes these
        /// providers but leaves the list itself in place, so callers replace it with a new list
        /// afterwards.
        /// </summary>
        public IList<ErrorProvider> _lstErrorProvider;
        /// <summary>
        /// Single provider used only by HighlightSet(Control, string); it can show one message per
        /// control and is cleared by ClearAllHighlight.
        /// </summary>
        private readonly ErrorProvider _error;
        private readonly UltraToolTipManager _ultraToolTipManager = new UltraToolTipManager();
        /// <summary>
        /// Created only when the constructor receives a grid, and disposed by ClearAllHighlight.
        /// </summary>
        private UltraToolTipContextHelperForGrid _ultraToolTipContextHelperForGrid;

        /// <summary>
        /// Binds the tooltip manager to the containing control and, when a grid is given, attaches
        /// the grid tooltip helper to that manager. When the error icon resource exists, the shared
        /// provider gets that icon and the tooltip manager gets the error image.
        /// </summary>
        public ValidateHighlight(Control control, UltraGrid ultraGrid = null)
        {
            _lstErrorProvider = new List<ErrorProvider>();
            _error = new ErrorProvider();
            _ultraToolTipManager = new UltraToolTipManager();
            _ultraToolTipManager.ContainingControl = control;
            if (ultraGrid != null)
            {
                _ultraToolTipContextHelperForGrid = new UltraToolTipContextHelperForGrid(ultraGrid, _ultraToolTipManager);
            }
            if (GetIconError() != null)
            {
                foreach (var e in _lstErrorProvider)
                {
                    e.Icon = GetIconError();
                }
                _error.Icon = GetIconError();
                _ultraToolTipManager.ToolTipImage = ToolTipImage.Error;
            }
        }

        /// <summary>
        /// Returns the error icon from the project resources; the other methods check this for null
        /// before assigning it.
        /// </summary>
        public Icon GetIconError()
        {
        
                return Properties.Resources.error1;
            
        }
       
        /// <summary>
        /// Encodes the image as GIF into a memory stream and returns the bytes. The finally block
        /// disposes the stream even when Save throws.
        /// </summary>
        public byte[] ImageToByteArray(Image imageIn)
        {
           
                var ms = new MemoryStream();
                try
                {
                    imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    return ms.ToArray();
                }
                finally
                {
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            
        }

        public Icon GetIconWarring()
        {
            return Properties.Resources.Warning1;
        }

        /// <summary>
        /// Switches every provider already in _lstErrorProvider, the shared _error and the tooltip
        /// image to the warning look. Providers added later do not get this icon. Both HighlightSet
        /// overloads assign the error icon again, so the warning icon lasts only until the next
        /// HighlightSet call on that provider.
        /// </summary>
        public void SetIconWarring()
        {
            if (GetIconWarring() != null)
            {
                foreach (var e in _lstErrorProvider)
                {
                    e.Icon = GetIconWarring();
                }
                _error.Icon = GetIconWarring();
                _ultraToolTipManager.ToolTipImage = ToolTipImage.Warning;
            }
        }
        /// <typeparam name="T">Type la Class test, kieu la Class chuan</typeparam>
        /// <typeparam name="TG">Type la row kieu GridRow</typeparam>
        public bool ValidateToRow<T,TG>(UltraGrid UgDanhSach, UltraGridRow row, Dictionary<int, Dictionary<string, CauHinhCotGrid>> dictionaryAllBand)
        {
            // Processes pending window messages before the row is read, so the UI stays responsive
            // while many rows are checked.
            Application.DoEvents();
            // Returns true when at least one cell of the row fails a rule; it does not say the row
            // is valid.
            bool rowInvalid = false;
            string message = "";
            if (row.ListObject != null)
            {
                //xac dinh 1 band bang cks, bcb, bcs, clamsang. tra ve 1 dictionary cau hinh 1 band
                var dictionaryOneBand = new Dictionary<string, CauHinhCotGrid>();
                // The settings are looked up by band index; with no entry for the band the
                // dictionary stays empty and no column is checked.
                var indexBand = row.Band.Index;
                if (dictionaryAllBand.ContainsKey(indexBand))
                {
                    dictionaryOneBand = dictionaryAllBand[indexBand];
                }

                // Throws InvalidCastException if the row's bound object is not a TG.
                var data = (TG)row.ListObject;
                if (data != null)
                {
                    //cau hinh dictionaryOneBand = dic cau hinh 1 column
                    //chi lay nhung cau hinh 1 column  ton tai trong kieu chuan T
                    var lst = typeof(T).GetProperties().ToList();
                    // A property is checked only if T has a property of the same name and the band
                    // settings contain that name, so T limits which columns are validated.
                    foreach (var c in data.GetType().GetProperties().Where(c => lst.Any(d => d.Name == c.Name) && dictionaryOneBand.ContainsKey(c.Name)))
                    {
                        //d cau hinh 1 column dictionaryOneBand[c.Name]
                        object aValue = c.GetValue(data, null);

                        // Hidden cells and columns missing from the grid are skipped, so their old
                        // highlight is also left unchanged.
                        if (row.Cells.Exists(c.Name) && !row.Cells[c.Name].Hidden
                            && dictionaryOneBand.ContainsKey(c.Name))
                        {
                            UltraGridCell cell = row.Cells[c.Name];
                            CauHinhCotGrid d = dictionaryOneBand[c.Name];
                            // Clears the previous marker before the rules run, so a cell fixed
                            // since the last check loses its icon.
                            this.HighlightGrid_CellClear(UgDanhSach, cell);
                            // Only editable cells are checked; read-only or disabled cells never
                            // make the row invalid.
                            if(row.Cells[c.Name].Activation == Activation.AllowEdit)
                            {
                                if (aValue != null && StringUtil.IsNotNull(aValue.ToString()))
                                {
                                    // For a non-empty value only one rule applies, in this order:
                                    // list membership, then exact length, then the date order
                                    // against another column.
                                    if (d.CheckNotInList)
                                    {
                                        //tham so cot row.cells[d.KeyCot].ListData
                                        ValueListOrCombo(UgDanhSach, cell, ref rowInvalid, ref message, d, aValue);
                                    }
                                    else if (d.CheckMaxleng)
                                    {
                                        //check maxlength cua column
                                        if (aValue.ToString().Trim().Length != d.Maxleng)
                                        {
                                            string tooltip = " chỉ có " + d.Maxleng + " ký tự";
                                            rowInvalid = true;
                                            LogFile.LogToFile(LogFileType.EXCEPTION, d.KeyCot, "");
                                            HighlightGrid_Cell(UgDanhSach, cell, d.TenCot + tooltip);
                                            message = message + d.TenCot + tooltip + "\r";
                                        }
                                    }
                                    else if (StringUtil.IsNotNull(d.SmallerThan))
                                    {
                                        //check xem aValue co nho hon smallcolumn k
                                        var smallerValue = row.Cells[d.SmallerThan].Value + "";
                                        // Only columns with LoaiCot 4 are compared as dates; other
                                        // column types with SmallerThan set are not checked.
                                        if (StringUtil.IsNotNull(smallerValue) && d.LoaiCot == 4)
                                        {
                                            //ngay thang check
                                            DateTime? checkSmallDate= StringUtil.ConvertStringToDateVN(smallerValue);
                                            DateTime? checkValueDate = StringUtil.ConvertStringToDateVN(aValue.ToString());
                                            // The comparison uses nullable dates. If either string
                                            // does not convert and the result is null, the
                                            // comparison is false and no error is shown. The cell
                                            // is flagged when the other column's date is earlier
                                            // than this cell's date.
                                            if (checkSmallDate < checkValueDate)
                                            {
                                                //xac dinh smallcolumn
                                                CauHinhCotGrid cauHinhCot = dictionaryOneBand[d.SmallerThan];
                                                LogFile.LogToFile(LogFileType.EXCEPTION, d.KeyCot, "");
                                                var tooltip = " cũ hơn " + cauHinhCot.TenCot;
                                                rowInvalid = true;
                                                HighlightGrid_Cell(UgDanhSach, cell, d.TenCot + tooltip);
                                                message = message + d.TenCot + tooltip + "\r";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty cell is an error when CheckNotNull is set.
                                    // Otherwise it can still be required, depending on the value
                                    // of a parent column.
                                    var tooltip = " không được để trống";
                                    if (d.CheckNotNull)
                                    {
                                        rowInvalid = true;
                                        LogFile.LogToFile(LogFileType.EXCEPTION, d.KeyCot, "");
                                        HighlightGrid_Cell(UgDanhSach, cell, d.TenCot + tooltip);
                                        message = message + d.TenCot + tooltip + "\r";
                                    }
                                    else if (StringUtil.IsNotNull(d.TenCotChaPhuThuoc))
                                    {
                                        var cellCha = row.Cells[d.TenCotChaPhuThuoc];
                                        if (cellCha != null)
                                        {
                                            var valueCha = cellCha.Value?.ToString();

                                            // Splits the configured parent values on commas, trims
                                            // them and drops empty parts; for example "1, 2,"
                                            // becomes ["1","2"], so a parent value of " 2 "
                                            // trimmed to "2" makes this cell required.
                                            var lstValueCha = d.BatBuocTheoGiaTriCha?.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
                                            if (valueCha!=null && lstValueCha != null && lstValueCha.Contains(valueCha.Trim()))
                                            {
                                                rowInvalid = true;
                                                LogFile.LogToFile(LogFileType.EXCEPTION, d.KeyCot, "");
                                                HighlightGrid_Cell(UgDanhSach, cell, d.TenCot + tooltip);
                                                message = message + d.TenCot + tooltip + "\r";
                                            }

                                        }
                                    }
                                }
                            }
                           
                        }
                    }
                }

            }
            return rowInvalid;
        }

        /// <summary>
        /// Flags the cell, appends the message and sets rowInvalid through the ref parameters when
        /// the value matches no item of the cell's resolved ValueList. Cells whose list source is
        /// not a ValueList are not checked here.
        /// </summary>
        public void ValueListOrCombo(UltraGrid ugDanhSach, UltraGridCell cell, ref bool rowInvalid, ref string message, CauHinhCotGrid cauHinhCotGrid, object data)
        {
            var tooltip = " không chính xác";
            if (cell.ValueListResolved is ValueList vl)
            {
                // Values are compared as trimmed strings. All() is true for an empty list, so any
                // value is flagged then. A single item with a null DataValue makes All() false, so
                // no error is shown.
                if (vl.ValueListItems.Cast<ValueListItem>().All(c => c.DataValue != null && !c.DataValue.ToString().Trim().Equals(data.ToString().Trim())))
                {
                    rowInvalid = true;
                    LogFile.LogToFile(LogFileType.EXCEPTION, cauHinhCotGrid.KeyCot, "");
                    HighlightGrid_Cell(ugDanhSach, cell, cauHinhCotGrid.TenCot + tooltip);
                    message = message + cauHinhCotGrid.TenCot + tooltip + "\r";
                }
            }
        }

        /// <summary>
        /// Undoes HighlightGrid_Cell and HighlightGridCellWarring (image, colours, tooltip); the
        /// Tag written by HighlightGrid_Cell is not reset.
        /// </summary>
        public void HighlightGrid_CellClear(UltraGrid uGrid, UltraGridCell cell)
        {
            cell.Appearance.Image = null;
            cell.Appearance.ResetBackColor(); // Set back color theo row_selected
            cell.Appearance.ResetForeColor();
            cell.ToolTipText = string.Empty;
        }

        /// <summary>
        /// Removes row-level highlight, deactivates the row and clears every cell in it. It also
        /// hides any tooltip the manager is showing, such as one from SetToolTip.
        /// </summary>
        public void HighlightGrid_RowClear(UltraGrid uGrid, UltraGridRow row)
        {
            row.Appearance.Image = null;
            row.ToolTipText = string.Empty;
            row.Appearance.ResetBackColor();
            row.RowSelectorAppearance.ResetBackColor();
            row.RowSelectorAppearance.Image = null;
            row.ResetToolTipText();
            row.Activated = false;
            foreach (UltraGridCell item in row.Cells)
            {
                HighlightGrid_CellClear(uGrid, item);
            }
            _ultraToolTipManager.HideToolTip();
        }

        /// <summary>
        /// An empty message leaves the cell unchanged. Otherwise the cell gets the stop image, red
        /// text, and the message as both tooltip and Tag.
        /// </summary>
        public void HighlightGrid_Cell(UltraGrid ugGrid, UltraGridCell cell, string tooltip)
        {

                if (!string.IsNullOrEmpty(tooltip))
                {
                    cell.ToolTipText = tooltip;                   
                    cell.Appearance.Image = Properties.Resources.stop_2;
                    cell.Appearance.ImageVAlign = VAlign.Middle; //Set vị trí của hình ản
                    cell.Appearance.ForeColor = Color.Red;
                    cell.Tag = tooltip;
                }
         
        }
        /// <summary>
        /// Colours the row and its selector salmon and shows the stop image right-aligned in the
        /// selector; HighlightGrid_RowClear reverses these settings.
        /// </summary>
        public void HighlightGrid_Row(UltraGrid uGrid, UltraGridRow row, string tooltip)
        {
            row.Appearance.BackColor = Color.FromArgb(244, 176, 132);
            row.RowSelectorAppearance.BackColor = Color.FromArgb(244, 176, 132);
            row.RowSelectorAppearance.Image = Properties.Resources.stop_2;
            row.RowSelectorAppearance.ImageVAlign = VAlign.Middle; //Set vị trí của hình ản
            row.RowSelectorAppearance.ImageHAlign = HAlign.Right;
            row.Activated = true;
        }
        /// <summary>
        /// Attaches the message to the whole grid, not to the given cell, and shows it at the
        /// grid's Location. An empty message hides the current tooltip.
        /// </summary>
        public void SetToolTip(UltraGrid uGrid, UltraGridCell cell, string toolTipText)
        {
            if (!string.IsNullOrEmpty(toolTipText))
            {
                UltraToolTipInfo Info = new UltraToolTipInfo();
                Info.ToolTipText = toolTipText;
                Info.ToolTipImage = ToolTipImage.Error;
                Info.ToolTipTitle = "Thông báo";
                Info.Enabled = DefaultableBoolean.True;

                this._ultraToolTipManager.SetUltraToolTip(uGrid, Info);
                this._ultraToolTipManager.ShowToolTip(uGrid, uGrid.Location);
            }
            else
                this._ultraToolTipManager.HideToolTip();
            return;
        }

        /// <summary>
        /// Warning style for a cell: dark magenta background, white text and a tooltip, with no
        /// image. HighlightGrid_CellClear resets it.
        /// </summary>
        public void HighlightGridCellWarring(UltraGridCell cell, string tooltip)
        {

            if (!string.IsNullOrEmpty(tooltip))
            {
                cell.Appearance.BackColor = Color.DarkMagenta;
                cell.Appearance.ForeColor = Color.White;
                cell.ToolTipText = tooltip;
            }
        }

        /// <summary>
        /// Validates a row by position: inputTypes[i] applies to cell i, and cells past the end of
        /// the list are checked as NotInList. For example, 3 cells with [NotEmpty, Date] check the
        /// third cell as NotInList. Returns true when any cell fails.
        /// </summary>
        public bool UltraGridError(UltraGrid ugGrid, UltraGridRow row, IList<InputType> inputTypes)
        {
            bool rows = false;
            this.HighlightGrid_RowClear(ugGrid, row);

            List<InputParam> inputParamList = new List<InputParam>();
            for (int i = 0; i < row.Cells.Count; i++)
            {
                if (i >= inputTypes.Count)
                {

                    inputParamList.Add(new InputParam {Input = Convert.ToString(row.Cells[i].Value),InputType= InputType.NotInList });
                 
                }
                else if (inputTypes[i] == InputType.Date || inputTypes[i] == InputType.NotNullDate)
                {
                    
                    // A non-empty date cell must hold a DateTime, because the value is cast and
                    // not parsed; it is formatted to the text form ValidateData expects.
                    string str = string.IsNullOrEmpty(Convert.ToString(row.Cells[i].Value)) ? "" : StringUtil.ConvertDateToStringVN((DateTime)row.Cells[i].Value);
                    inputParamList.Add(new InputParam { Input = str, InputType = inputTypes[i] });
                }
                else
                {
                    inputParamList.Add(new InputParam { Input = Convert.ToString(row.Cells[i].Value), InputType = inputTypes[i] });
                }
            }
            var validate = new ValidateData();
            validate.ValData(inputParamList);

            if (validate.Errors.Count > 0)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // OutPut is read by cell index, which relies on ValData producing one result
                    // per InputParam in input order.
                    var output = validate.OutPut[i];

                    if (!output.Result)
                    {
                        HighlightGrid_Cell(ugGrid, row.Cells[i], output.MsgError);
                    }
                }
                rows = true;
            }
            return rows;
        }

        /// <summary>
        /// Validates only the columns named in the dictionary. keyPairs records which column key
        /// produced each InputParam, so each result can be mapped back to its cell. Returns true
        /// when any cell fails.
        /// </summary>
        public bool UltraGridError(UltraGrid ugGrid, UltraGridRow row, IDictionary<string, InputType> inputTypes)
        {
            bool rows = false;
            this.HighlightGrid_RowClear(ugGrid, row);
            Dictionary<int, string> keyPairs = new Dictionary<int, string>();

            List<InputParam> inputParamList = new List<InputParam>();
            var dem = 0;
            foreach (var input in inputTypes)
            {
                string s;
                if (input.Value == InputType.Date || input.Value == InputType.NotNullDate)
                    s = string.IsNullOrEmpty(Convert.ToString(row.Cells[input.Key].Value)) ? ""
                        : DateTime.Parse(row.Cells[input.Key].Value.ToString()).ToString(TextUtils.ApplicationDateFormat);
                else
                    s = Convert.ToString(row.Cells[input.Key].Value);
                inputParamList.Add(new InputParam { Input = s, InputType = input.Value });
                keyPairs.Add(dem++, input.Key);
            }
            var validate = new ValidateData();
            validate.ValData(inputParamList);

            if (validate.Errors.Count > 0)
            {
                for (int i = 0; i < validate.OutPut.Count; i++)
                {
                    var output = validate.OutPut[i];
                    if (!output.Result)
                    {
                        var key = keyPairs[i];
                        HighlightGrid_Cell(ugGrid, row.Cells[key], output.MsgError);
                    }
                }


                rows = true;
            }
            return rows;
        }

        /// <summary>
        /// Clears and disposes every per-control provider, clears the shared provider, and disposes
        /// the grid tooltip helper if one exists.
        /// </summary>
        public void ClearAllHighlight()
        {
            if (_lstErrorProvider != null)
            {
                foreach (var e in _lstErrorProvider)
                {
                    e.Clear();
                    e.Dispose();
                }
            }
            _error?.Clear();
            _ultraToolTipContextHelperForGrid?.Dispose();
        }

        /// <summary>
        /// Clears earlier highlights, creates one provider per combo, and validates the trimmed
        /// display text of each combo. Returns true when any combo fails.
        /// </summary>
        public bool UltracomboBox(IDictionary<UltraCombo, InputType> input)
        {
            var rowInvalid = false;
            ClearAllHighlight();
            _lstErrorProvider = new List<ErrorProvider>();
            for (var i = 0; i < input.Count; i++)
            {
                _lstErrorProvider.Add(new ErrorProvider());
            }

            List<InputParam> inputParamList = input.Select(inputValue => new InputParam { Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value }).ToList();

            var validate = new ValidateData();
            validate.ValData(inputParamList);
            if (validate.Errors.Count > 0)
            {
                int i = 0;
                foreach (KeyValuePair<UltraCombo, InputType> item in input)
                {
                    var output = validate.OutPut[i];
                    if (!output.Result)
                    {
                        HighlightSet(item.Key, _lstErrorProvider[i], output.MsgError);
                    }
                    i++;
                }
                rowInvalid = true;
            }
            return rowInvalid;
        }
        /// <summary>
        /// Builds validation rules from a configuration file keyed by control Name. Both flags map
        /// to NotNullKeyInListIndex, CheckNotInList alone maps to KeyInListIndex0, CheckNotNull
        /// alone maps to NotEmpty, and neither flag leaves the control unchecked.
        /// </summary>
        public bool ValidateToCauHinhCot(string pathCauHinhCot, List<Control> lstControls, bool trueClear = true)
        {
            IDictionary<Control, InputType> input = new Dictionary<Control, InputType>();
            Dictionary<string, CauHinhCotGrid> CauHinhCot = GetList.LoadCauHinhGrid(pathCauHinhCot);
            foreach (var item in lstControls)
            {
                // A control that appears twice in the list is mapped only once.
                if (!input.ContainsKey(item))
                {
                    if (CauHinhCot.ContainsKey(item.Name))
                    {
                        CauHinhCotGrid cauHinhCotGrid = CauHinhCot[item.Name];

                        if (cauHinhCotGrid.CheckNotNull && cauHinhCotGrid.CheckNotInList)
                        {
                            input.Add(item, InputType.NotNullKeyInListIndex);
                        }
                        else if (cauHinhCotGrid.CheckNotInList)
                        {
                            input.Add(item, InputType.KeyInListIndex0);
                        }
                        else if (cauHinhCotGrid.CheckNotNull)
                        {
                            input.Add(item, InputType.NotEmpty);
                        }
                    }
                    else
                    {
                        // A control with no matching setting is skipped; the log entry lists the
                        // controls mapped so far to help locate the mismatch.
                        LogFile.LogToFile(LogFileType.ERROR, "không tìm thấy cau hinh: " + item.Name, "");
                        foreach (KeyValuePair<Control, InputType> keyValuePair in input)
                        {
                            LogFile.LogToFile(LogFileType.ERROR, "cau hinh: " + keyValuePair.Key.Name, "");
                        }
                    }
                }
            }
            // Returns the result of Control, so true here means every control is valid.
            return Control(input, trueClear);
        }
        /// <summary>
        /// Returns true when any control fails. With trueClear false, the earlier providers stay in
        /// the list and new ones are appended after them.
        /// </summary>
        public bool TextBox(IDictionary<Control, InputType> input, bool trueClear = true)
        {
            var rowInvalid = false;
            if (trueClear)
            {
                ClearAllHighlight();
                _lstErrorProvider = new List<ErrorProvider>();
            }
            for (var i = 0; i < input.Count; i++)
            {
                _lstErrorProvider.Add(new ErrorProvider());
            }

            List<InputParam> inputParamList = input.Select(inputValue => new InputParam { Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value }).ToList();

            var validate = new ValidateData();
            validate.ValData(inputParamList);
            if (validate.Errors.Count > 0)
            {
                int i = 0;
                foreach (KeyValuePair<Control, InputType> item in input)
                {
                    var output = validate.OutPut[i];
                    if (!output.Result)
                    {
                        HighlightSet(item.Key, _lstErrorProvider[i], output.MsgError);
                    }
                    i++;
                }
                rowInvalid = true;
            }
            return rowInvalid;
        }

        /// <summary>
        /// Returns true when all controls are valid, the reverse of TextBox. Runs ValidateData on
        /// the trimmed texts, then checks combo editors and masked edits again by their values, not
        /// their texts.
        /// </summary>
        public bool Control(IDictionary<Control, InputType> input, bool trueClear = true)
        {
            var valid = true;
            if (trueClear)
            {
                ClearAllHighlight();
                _lstErrorProvider = new List<ErrorProvider>();
            }
            for (var i = 0; i < input.Count; i++)
            {
                _lstErrorProvider.Add(new ErrorProvider());
            }

            List<InputParam> inputParamList = new List<InputParam>();
            foreach (KeyValuePair<Control, InputType> inputAndType in input)
            {
                InputParam inputParam = new InputParam();
                inputParam.Input = (inputAndType.Key).Text.Trim();
                inputParam.InputType = inputAndType.Value;
                inputParamList.Add(inputParam);
            }

            var validate = new ValidateData();
            validate.ValData(inputParamList);
            var dem = 0;
            //Ghi chú : input chứa thông tin của uc và ControlError

            if (validate.Errors.Count > 0)
            {

                foreach (KeyValuePair<Control, InputType> item in input)
                {
                    // dem walks the providers and OutPut in the same order as the dictionary, so
                    // provider dem belongs to this control.
                    var output = validate.OutPut[dem];
                    if (!output.Result)
                    {
                        HighlightSet(item.Key, _lstErrorProvider[dem], output.MsgError);
                    }
                    dem++;
                }
                //nếu sai điều kiện ValData thì Result = false
                valid = false;
                //valid gán = false
            }
            dem = 0;
            foreach (KeyValuePair<Control, InputType> item in input)
            {

                // A non-empty value on an enabled combo must equal some item's DataValue under
                // object.Equals, so the string "1" does not match the integer 1. The else branch
                // is reached for an empty value or a disabled editor, and reports "required" for
                // the NotEmpty and NotNullKeyInListIndex rules.
                if (item.Key is UltraComboEditor comboEditor)
                {
                    var value = comboEditor.Value;
                    if (value != null && StringUtil.IsNotNull(value.ToString()) && comboEditor.Enabled)
                    {
                        var ok = true;
                        foreach (ValueListItem value1 in comboEditor.Items)
                        {
                            if (object.Equals(value1.DataValue, value))
                            {
                                ok = false;
                                break;
                            }
                        }
                        if (ok)
                        {
                            // HighlightSet sets the error on the same provider again, so this
                            // message replaces any message ValidateData set on this control in the
                            // first pass.
                            HighlightSet(item.Key, _lstErrorProvider[dem], "không chính xác");
                            valid = false;
                        }
                    }
                    else if (item.Value == InputType.NotEmpty || item.Value == InputType.NotNullKeyInListIndex)
                    {
                        HighlightSet(item.Key, _lstErrorProvider[dem], "không được để trống");
                        valid = false;
                    }
                }
                else if (item.Key is UltraMaskedEdit maskedEdit)
                {
                    if (item.Value == InputType.NotEmpty)
                    {
                        // For a masked edit the value is checked and not the text, since the text
                        // can hold mask literals even when nothing was entered.
                        if (maskedEdit.Value == null || StringUtil.IsNull(maskedEdit.Value.ToString().Trim()))
                        {
                            HighlightSet(item.Key, _lstErrorProvider[dem], "không được để trống");
                            valid = false;
                        }
                    }
                }
                dem++;
            }

            return valid;
        }
        /// <summary>
        /// Adds warning-icon providers after the existing ones without clearing them, so warnings
        /// can be shown next to errors from an earlier check. The offset 'first' keeps each new
        /// provider paired with its control. Each result is checked even when ValidateData reports
        /// no errors.
        /// </summary>
        public void TextBoxShowWarring(IDictionary<Control, InputType> input)
        {
            var first = _lstErrorProvider.Count;
            for (var i = 0; i < input.Count; i++)
            {
                _lstErrorProvider.Add(new ErrorProvider { Icon = this.GetIconWarring() });
            }
            var validate = new ValidateData();
            validate.ValData(input.Select(inputValue => new InputParam { Input = inputValue.Key.Text.Trim(), InputType = inputValue.Value }).ToList());
            var dem = 0;
            foreach (KeyValuePair<Control, InputType> item in input)
            {
                if (!validate.OutPut[dem].Result)
                {
                    // SetError is called directly instead of HighlightSet, so the warning icon is
                    // not replaced by the error icon.
                    _lstErrorProvider[first + dem].SetError(item.Key, validate.OutPut[dem].MsgError);
                }
                dem++;
            }
        }
        /// <summary>
        /// Validates the text of each control in the key pairs; returns true when any control
        /// fails, the reverse of the other Control overload.
        /// </summary>
        public bool Control(IDictionary<KeyValuePair<Control, string>, InputType> input)
        {
              var valid = false;
            ClearAllHighlight();
            _lstErrorProvider = new List<ErrorProvider>();
            for (var i = 0; i < input.Count; i++)
            {
                _lstErrorProvider.Add(new ErrorProvider());
            }

            List<InputParam> inputParamList = input.Select(inputValue => new InputParam { Input = inputValue.Key.Key.Text.Trim(), InputType = inputValue.Value }).ToList();

            var validate = new ValidateData();
            validate.ValData(inputParamList);
            
            if (validate.Errors.Count > 0)
            {
                int i = 0;
                foreach (KeyValuePair<KeyValuePair<Control, string>, InputType> item in input)
                {
                    var output = validate.OutPut[i];
                    if (!output.Result)
                    {
                        HighlightSet(item.Key.Key, _lstErrorProvider[i], output.MsgError);
                    }
                    i++;
                }
                valid = true;
            }
            return valid;
        }
        /// <summary>
        /// A null provider is replaced by a new one. The error icon is always applied and the
        /// provider is appended to _lstErrorProvider, so ClearAllHighlight later clears and
        /// disposes it too. Always returns true.
        /// </summary>
        public bool HighlightSet(Control control, ErrorProvider errorProvider, string captionTooltip)
        {
            if (errorProvider == null)
            {
                errorProvider = new ErrorProvider();
            }
            if (GetIconError() != null)
            {
                errorProvider.Icon = GetIconError();
            }

            errorProvider.SetError(control, captionTooltip);
            _lstErrorProvider.Add(errorProvider);
            return true;
        }
        /// <summary>
        /// Uses the shared _error provider. Calling it again for the same control replaces that
        /// control's message.
        /// </summary>
        public bool HighlightSet(Control control, string captionTooltip)
        {
            if (GetIconError() != null)
            {
                _error.Icon = GetIconError();
            }

            _error.SetError(control, captionTooltip);

            return true;
        }
    }
}
