/*
 * Sets up the member grid ultThanhVien and handles its data errors. InitializeLayout applies the
 * column settings from listCauHinhCotGrid, then attaches value lists to band 0's enum and lookup
 * columns. CellDataError forwards bad cell input to the Error event, where the exception type
 * decides whether the grid prompts, whether the error icon stays, and which cell receives focus.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Enum;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using FX.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleToKhai595
{
    public partial class FTk1_TS : Form
    {
        #region Grid

        public void UgDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                string checkAccount;
                UIGrid.FixGrid(ultThanhVien, true, false);
                // A failure in the column settings is only reported. The value lists below sit
                // outside the try, so they are still attached.
                UIGrid.FixGridInTeamplate(ultThanhVien, listCauHinhCotGrid, out checkAccount, true, 0);
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox();
            }
            UltraGridBand band0 = e.Layout.Bands[0];
            // Column keys come from the model's properties through lambdas rather than literal
            // strings.
            UIGrid.GetValuesListEnum<GioiTinh>(band0, _propertyThanhVien.NameProperty(item => item.GioiTinh));
            UIGrid.GetValuesListEnum<ECCNS>(band0, _propertyThanhVien.NameProperty(item => item.CCNS));
            UIGrid.GetValuesListEnum<NguoiThamGia>(band0, _propertyThanhVien.NameProperty(item => item.NguoiThamGia));
            UIGrid.GetValuesList<dmQuanHe>(band0, _propertyThanhVien.NameProperty(item => item.MoiQuanHe), IoC.Resolve<IdmQuanHeService>().GetAll(), "ma", "ten");
            // The Matinh_KS column shows province names from the province lookup, with the codes
            // as values.
            UIGrid.GetValuesList<dmTinh>(band0, _propertyThanhVien.NameProperty(item => item.Matinh_KS), IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
        }

        /// <summary>
        /// aa starts as Abort and is changed by the exception type. ArgumentException,
        /// InvalidEnumArgumentException and TypeConversionException set Cancel, ConstraintException
        /// sets Ignore, and FormatException leaves Abort. Example: a ConstraintException gives
        /// Ignore, so the grid prompt is not shown, yet the OkError message still appears.
        /// </summary>
        private void UgDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                WindowUtils.SetGridActiveCell((UltraGrid)sender);
                DialogResult aa = System.Windows.Forms.DialogResult.Abort;
                if (e.DataErrorInfo is System.ArgumentException)
                {
                    aa = System.Windows.Forms.DialogResult.Cancel;
                    WindowUtils.SetGridActiveCell((UltraGrid)sender);
                }
                else if (e.DataErrorInfo is InvalidEnumArgumentException)
                {
                    e.RetainDataErrorIcon = true;
                    aa = System.Windows.Forms.DialogResult.Cancel;
                    // The column key passed is the property type's name. SetGridActiveCell ignores
                    // a key the row has no cell for.
                    WindowUtils.SetGridActiveCell((UltraGrid)sender, e.DataErrorInfo.DataErrorPropertyType.Name);
                }
                else if (e.DataErrorInfo is System.FormatException)
                {
                    WindowUtils.SetGridActiveCell((UltraGrid)sender, e.DataErrorInfo.DataErrorPropertyType.Name);
                }
                else if (e.DataErrorInfo is System.Data.ConstraintException)
                {
                    e.RetainDataErrorIcon = true;
                    aa = System.Windows.Forms.DialogResult.Ignore;
                    WindowUtils.SetGridActiveCell((UltraGrid)sender, e.DataErrorInfo.DataErrorPropertyType.Name);
                }
                else if (e.DataErrorInfo is Infragistics.Win.UltraWinGrid.TypeConversionException)
                {
                    e.RetainDataErrorIcon = true;
                    aa = System.Windows.Forms.DialogResult.Cancel;
                    WindowUtils.SetGridActiveCell((UltraGrid)sender, e.DataErrorInfo.DataErrorPropertyType.Name);
                }

                // Only Ignore skips the grid's own prompt. Every other outcome reaches one of
                // these cases.
                switch (aa)
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                    case System.Windows.Forms.DialogResult.None:
                    case System.Windows.Forms.DialogResult.Abort:
                        e.DisplayPromptMsg = true;
                        break;
                    default:
                        break;
                }
                // The message is shown for every error, with the outcome's name as its first
                // argument.
                ZMessageNotify.OkError(aa.ToString(), e.ErrorText);
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox();
            }
        }

        private void UgDanhSach_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            try
            {
                // Hands the failure to UgDanhSach_Error and leaves edit mode instead of keeping
                // the user in the bad cell.
                e.RaiseErrorEvent = true;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox();
            }
        }

        #endregion
    }
}
