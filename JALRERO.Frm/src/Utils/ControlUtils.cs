/*
 * Copies values between the controls of a WinForms container and either a typed object or a
 * DataRow, and clears those controls again. Controls are matched to targets by comparing the
 * control's Name with a property or column name. Each control's kind is found by checking whether
 * its runtime type name contains an Infragistics editor type name. Every method walks the control
 * tree recursively but does not descend into UltraCombo or UltraGrid controls. The typed read logs
 * conversion errors through LogFile and goes on with the next control, while the DataRow read lets
 * conversion errors reach the caller.
 */
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Utils
{
    /// <summary>
    /// Holds only static methods and keeps no state, so calls can come in any order; the only
    /// shared data is the optional mapping list that one fill call passes down its own recursion.
    /// </summary>
    public class ControlUtils
    {
        /// <summary>
        /// Fills every control whose Name equals a public property name of T with that property's
        /// value from doiTuong, and appends each filled control to dsControlsMapping. The same list
        /// instance is passed into the recursive calls, so a caller that supplies a list gets back
        /// every mapped control in the whole tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DayDuLieuLenControl<T>(Control ctrlContainer, T doiTuong, List<Control> dsControlsMapping = null)
        {
            // A fresh list is created when none is given, so the mapped controls are collected but
            // not returned to the caller.
            if (dsControlsMapping == null)
            {
                dsControlsMapping = new List<Control>();
            }
            Type type = typeof(T);
            foreach (Control control in ctrlContainer.Controls)
            {
                // The kind test is a substring match on the type name, so a subclass whose name
                // contains an editor name is handled like that editor. The else-if order decides
                // which branch runs, and at most one branch runs per control.
                if (control.GetType().Name.Contains(typeof(UltraTextEditor).Name)) // TextBox
                {
                    var txt = control as UltraTextEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        if (txt.Name == prop.Name)
                        {
                            // A null property value becomes an empty string, so the editor is
                            // cleared rather than keeping its old text.
                            txt.Text = (prop.GetValue(doiTuong, null) ?? "").ToString();
                            dsControlsMapping.Add(control);
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraNumericEditor).Name)) // NumbericTextBox
                {
                    var txt = control as UltraNumericEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        if (txt.Name == prop.Name)
                        {
                            dsControlsMapping.Add(control);
                            // A nullable editor shows null as empty, while a non-nullable one
                            // receives a boxed 0 instead of null.
                            if (txt.Nullable)
                            {
                                txt.Value = (prop.GetValue(doiTuong, null) ?? null);
                            }
                            else
                            {
                                txt.Value = (prop.GetValue(doiTuong, null) ?? 0);
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraComboEditor).Name)) // ComboBox
                {
                    var txt = control as UltraComboEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        // Type.GetType with only a full name resolves types from mscorlib or the
                        // calling assembly and otherwise returns null. In that case the combo is
                        // not filled for this property.
                        Type propType = Type.GetType(prop.PropertyType.FullName);
                        if (txt.Name == prop.Name && propType != null)
                        {
                            txt.Value = (prop.GetValue(doiTuong, null) ?? "");
                            dsControlsMapping.Add(control);
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraFormattedTextEditor).Name)) // LinkLabel
                {
                    var txt = control as UltraFormattedTextEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        Type propType = Type.GetType(prop.PropertyType.FullName);
                        if (txt.Name == prop.Name && propType != null)
                        {
                            txt.Text = (prop.GetValue(doiTuong, null) ?? "").ToString();
                            dsControlsMapping.Add(control);
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraMaskedEdit).Name)) // MaskedTextBox
                {
                    var txt = control as UltraMaskedEdit;
                    foreach (var prop in type.GetProperties())
                    {
                        if (txt.Name == prop.Name)
                        {
                            Type propType = Type.GetType(prop.PropertyType.FullName);
                            if (propType != null)
                            {
                                txt.Value = prop.GetValue(doiTuong, null) ?? "";
                                dsControlsMapping.Add(control);
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraDateTimeEditor).Name)) // DateTimePicker
                {
                    var txt = control as UltraDateTimeEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        if (txt.Name == prop.Name)
                        {
                            txt.Value = prop.GetValue(doiTuong, null);
                            dsControlsMapping.Add(control);
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraCheckEditor).Name)) // CheckBox
                {
                    var txt = control as UltraCheckEditor;
                    foreach (var prop in type.GetProperties())
                    {
                        Type propType = Type.GetType(prop.PropertyType.FullName);
                        // Only a property of exact type bool with a non-null value sets the check
                        // box. Any other type, including bool?, leaves the box as it was and does
                        // not add it to the mapping list.
                        if (txt.Name == prop.Name && (propType == typeof(bool)) && prop.GetValue(doiTuong, null) != null)
                        {
                            txt.Checked = (bool)(prop.GetValue(doiTuong, null) ?? true);
                            dsControlsMapping.Add(control);
                        }
                    }
                }
                // The type-name test also matches UltraComboEditor, because its name contains
                // UltraCombo, so the children of those editors are not visited either.
                if (control.HasChildren)
                {
                    if (!control.GetType().Name.Contains(typeof(UltraCombo).Name) && !control.GetType().Name.Contains(typeof(UltraGrid).Name))
                    {
                        DayDuLieuLenControl(control, doiTuong, dsControlsMapping);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the controls back into doituong, using the same name matching as the fill method,
        /// and returns the same instance. Each control is converted to the property's type, and the
        /// result is assigned with reflection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T LayDuLieuTuControl<T>(Control ctrlContainer, T doituong)
        {
            try
            {
                Type type = typeof(T);
                foreach (Control control in ctrlContainer.Controls)
                {
                    // GetProperty is case-sensitive here. A control with no matching property is
                    // skipped, but its children are still visited.
                    PropertyInfo prop = type.GetProperty(control.Name);
                    object val = null;
                    if (prop != null)
                    {
                        Type propType = Type.GetType(prop.PropertyType.FullName);
                        // A failure for one control is logged, and that property keeps its
                        // previous value; the loop then goes on with the next control.
                        try
                        {
                            if (control.GetType().Name.Contains(typeof(UltraTextEditor).Name))
                            {
                                // For example, a string property receives the editor's Value
                                // unchanged, while an int property gets a parsed number from text
                                // like "42". Text that cannot be parsed throws and ends up in the
                                // catch below.
                                val = Convert.ChangeType((control as UltraTextEditor).Value, propType);
                            }
                            else if (control.GetType().Name.Contains(typeof(UltraNumericEditor).Name))
                            {
                                var txt = control as UltraNumericEditor;
                                // A string property gets the number's text, and a null value stays
                                // null. Other property types receive the boxed editor value as it
                                // is.
                                if (prop.PropertyType == typeof(string))
                                {
                                    val = txt.Value != null ? txt.Value.ToString() : null;
                                }
                                else
                                {
                                    val = txt.Value;
                                }

                            }
                            else if (control.GetType().Name.Contains(typeof(UltraComboEditor).Name))
                            {
                                val = (control as UltraComboEditor).Value;
                            }
                            else if (control.GetType().Name.Contains(typeof(UltraFormattedTextEditor).Name))
                            {
                                val = Convert.ChangeType((control as UltraFormattedTextEditor).Value, propType);
                            }
                            else if (control.GetType().Name.Contains(typeof(UltraMaskedEdit).Name))
                            {
                                val = Convert.ChangeType((control as UltraMaskedEdit).Value, propType);
                            }
                            else if (control.GetType().Name.Contains(typeof(UltraDateTimeEditor).Name))
                            {
                                var dte = control as UltraDateTimeEditor;
                                // The date is parsed from the displayed Text with the current
                                // culture. For a DateTime? property, GetUnderlyingType gives
                                // DateTime, so Nullable is never passed to ChangeType.
                                val = dte.Value == null ? null : Convert.ChangeType(dte.Text, System.Nullable.GetUnderlyingType(propType) ?? propType);
                            }
                            else if (control.GetType().Name.Contains(typeof(UltraCheckEditor).Name))
                            {
                                val = Convert.ChangeType((control as UltraCheckEditor).Checked, propType);
                            }
                            else if (control.GetType().Name.Contains(typeof(RichTextBox).Name))
                            {
                                val = (control as RichTextBox).Text;
                            }
                            // A matched control of a kind not listed above leaves val null, and
                            // that null is still passed to SetValue.
                            prop.SetValue(doituong, val, null);
                        }
                        catch (Exception ex)
                        {
                            // The message records the property, both types and the value that
                            // failed, so a log entry can be traced back to the control involved.
                            var msg = "Lỗi ép kiểu." + Environment.NewLine +
                                      "prop.Name: " + prop.Name + ";propType: " + propType + ";type: " + type + ";" + Environment.NewLine +
                                      "control.GetType(): " + control.GetType() +
                                      ";val: " + (val == null ? "null" : val.ToString()) +
                                      (val == null ? "" : (";val.GetType(): " + val.GetType())) + ";" + Environment.NewLine;
                            LogFile.LogExceptionAddMessage(ex, msg);
                        }
                    }
                    if (control.HasChildren)
                    {
                        if (!control.GetType().Name.Contains(typeof(UltraCombo).Name) && !control.GetType().Name.Contains(typeof(UltraGrid).Name))
                        {
                            LayDuLieuTuControl(control, doituong);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error outside the per-control try, such as one thrown by a recursive call,
                // is logged here. The object is then returned as filled so far.
                LogFile.LogExceptionToFile(ex);
            }
            return doituong;
        }

        /// <summary>
        /// Fills controls from a DataRow by matching control Names to column names. Text, date and
        /// check editors are filled only when the column's DataType is string, DateTime or bool.
        /// Numeric, combo and formatted text editors are not handled, and no mapping list is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DayDuLieuLenControl(Control ctrlContainer, DataRow drRow)
        {
            foreach (Control control in ctrlContainer.Controls)
            {
                if (control.GetType().Name.Contains(typeof(UltraTextEditor).Name)) // TextBox
                {
                    var txt = control as UltraTextEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        if (txt.Name == col.ColumnName && col.DataType == typeof(string))
                        {
                            // A null or DBNull cell is skipped, so the control keeps whatever it
                            // showed before instead of being cleared.
                            if (drRow[col] != null && drRow[col] != DBNull.Value)
                            {
                                txt.Text = (string)drRow[col];
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraMaskedEdit).Name)) // MaskedTextBox
                {
                    var txt = control as UltraMaskedEdit;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        Type propType = default(Type);
                        if (txt.Name == col.ColumnName)
                        {
                            if (drRow[col] != null && drRow[col] != DBNull.Value)
                            {
                                propType = col.DataType;
                                // The masked editor accepts a column of any type; the cell is
                                // converted to the column's own DataType before it is assigned.
                                txt.Value = Convert.ChangeType(drRow[col], propType);
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraDateTimeEditor).Name)) // DateTimePicker
                {
                    var txt = control as UltraDateTimeEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        if (txt.Name == col.ColumnName && col.DataType == typeof(DateTime))
                        {
                            if (drRow[col] != null && drRow[col] != DBNull.Value)
                            {
                                txt.Value = (DateTime)drRow[col];
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraCheckEditor).Name)) // CheckBox
                {
                    var txt = control as UltraCheckEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        if (txt.Name == col.ColumnName && col.DataType == typeof(bool))
                        {
                            if (drRow[col] != null && drRow[col] != DBNull.Value)
                            {
                                txt.Checked = (bool)drRow[col];
                            }
                        }
                    }
                }
                // The row is passed down unchanged, so nested panels fill from the same row.
                if (control.HasChildren)
                {
                    if (!control.GetType().Name.Contains(typeof(UltraCombo).Name) && !control.GetType().Name.Contains(typeof(UltraGrid).Name))
                    {
                        DayDuLieuLenControl(control, drRow);
                    }
                }
            }
        }
        /// <summary>
        /// Writes control values back into drRow and returns that same row. Columns are matched by
        /// name and type just as in the fill overload. Nothing here is caught, so a failed
        /// conversion or an invalid cell assignment throws to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataRow LayDuLieuTuControl(Control ctrlContainer, DataRow drRow)
        {
            foreach (Control control in ctrlContainer.Controls)
            {
                if (control.GetType().Name.Contains(typeof(UltraTextEditor).Name)) // TextBox
                {
                    var txt = control as UltraTextEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        Type propType = col.DataType;
                        if (txt.Name == col.ColumnName && col.DataType == typeof(string))
                        {
                            // Only string columns are written, and ChangeType turns the editor's
                            // Value into its string form.
                            drRow[col] = Convert.ChangeType(txt.Value, propType);
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraMaskedEdit).Name)) // MaskedTextBox
                {
                    var txt = control as UltraMaskedEdit;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        Type propType = col.DataType;
                        if (txt.Name == col.ColumnName)
                        {
                            if (propType != null)
                            {
                                // The masked value is converted to whatever the column's DataType
                                // is; text that does not fit that type throws.
                                drRow[col] = Convert.ChangeType(txt.Value, propType);
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraDateTimeEditor).Name)) // DateTimePicker
                {
                    var txt = control as UltraDateTimeEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        if (txt.Name == col.ColumnName && col.DataType == typeof(DateTime))
                        {
                            // An empty date editor writes nothing, so the column keeps its
                            // previous value rather than becoming DBNull.
                            if (txt.Value != null)
                            {
                                drRow[col] = (DateTime)txt.Value;
                            }
                        }
                    }
                }
                else if (control.GetType().Name.Contains(typeof(UltraCheckEditor).Name)) // CheckBox
                {
                    var txt = control as UltraCheckEditor;
                    foreach (DataColumn col in drRow.Table.Columns)
                    {
                        Type propType = col.DataType;
                        if (txt.Name == col.ColumnName && col.DataType == typeof(bool))
                        {
                            // Checked is written for bool columns only. A three-state box in its
                            // indeterminate state still reports through Checked here.
                            drRow[col] = Convert.ChangeType(txt.Checked, propType);
                        }
                    }
                }
                if (control.HasChildren)
                {
                    if (!control.GetType().Name.Contains(typeof(UltraCombo).Name) && !control.GetType().Name.Contains(typeof(UltraGrid).Name))
                    {
                        LayDuLieuTuControl(control, drRow);
                    }
                }
            }
            return drRow;
        }

        /// <summary>
        /// Rewrites a four-character prefix found in convertRule and keeps the rest of the string.
        /// Any other input is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertPhoneNumber(string phoneNumber)
        {
            // The rule table is rebuilt on every call; Add would throw on a repeated key, so each
            // prefix may appear only once.
            var convertRule = new Dictionary<string, string>();
            convertRule.Add("1201", "1202");
            convertRule.Add("1208", "1203");
            convertRule.Add("1228", "1204");
            convertRule.Add("1205", "1205");
            convertRule.Add("1081", "1206");
            convertRule.Add("1082", "1207");
            convertRule.Add("1083", "1208");
            convertRule.Add("1084", "1209");
            convertRule.Add("1085", "1210");
            convertRule.Add("1088", "1211");
            convertRule.Add("1089", "1212");
            convertRule.Add("1090", "1213");
            convertRule.Add("1091", "1214");
            convertRule.Add("1094", "1215");
            convertRule.Add("1123", "1216");
            convertRule.Add("1125", "1217");
            convertRule.Add("1127", "1218");
            convertRule.Add("1129", "1219");
            convertRule.Add("1131", "1220");
            convertRule.Add("1133", "1221");
            convertRule.Add("1135", "1222");
            // Null and strings of five characters or fewer are returned as given, which also keeps
            // Substring(0, 4) within range below.
            if (phoneNumber == null || phoneNumber.Length <= 5)
            {
                return phoneNumber;
            }
            // For example, "12011234567" has the prefix "1201", which maps to "1202", giving
            // "12021234567". "120112" becomes "120212", while "12011" is returned unchanged by the
            // length check.
            var prefix = phoneNumber.Substring(0, 4);
            return convertRule.ContainsKey(prefix)
                ? convertRule[prefix] + phoneNumber.Substring(4, phoneNumber.Length - 4)
                : phoneNumber;
        }

        /// <summary>
        /// Clears each control whose Name matches a property of T. doiTuong is only passed down to
        /// the recursive calls, and its values are never read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetAllControls<T>(Control ctrlContainer, T doiTuong)
        {
            Type type = typeof(T);
            foreach (Control control in ctrlContainer.Controls)
            {
                // The name test decides whether a control is cleared, and only the listed editor
                // kinds are reset. Combo and masked editors get an empty string rather than null,
                // and numeric and date editors get null.
                if (type.GetProperty(control.Name) != null)
                {
                    if (control.GetType().Name.Contains(typeof(UltraTextEditor).Name))
                    {
                        ((UltraTextEditor)control).Text = "";
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraNumericEditor).Name))
                    {
                        ((UltraNumericEditor)control).Value = null;
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraComboEditor).Name))
                    {
                        ((UltraComboEditor)control).Value = "";
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraFormattedTextEditor).Name))
                    {
                        ((UltraFormattedTextEditor)control).Text = "";
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraMaskedEdit).Name))
                    {
                        ((UltraMaskedEdit)control).Value = "";
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraDateTimeEditor).Name))
                    {
                        ((UltraDateTimeEditor)control).Value = null;
                    }
                    else if (control.GetType().Name.Contains(typeof(UltraCheckEditor).Name))
                    {
                        // clear check box --> nen de mac dinh la true
                        ((UltraCheckEditor)control).Checked = true;
                    }
                }
                // Children are visited whether or not the parent's name matched a property, so
                // controls nested in any panel are reset too.
                if (control.HasChildren)
                {
                    if (!control.GetType().Name.Contains(typeof(UltraCombo).Name) && !control.GetType().Name.Contains(typeof(UltraGrid).Name))
                    {
                        ResetAllControls(control, doiTuong);
                    }
                }
            }
        }
    }
}
