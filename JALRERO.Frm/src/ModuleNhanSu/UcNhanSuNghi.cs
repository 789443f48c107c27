/*
 * Shows employee records in a paged grid and acts on one row at a time. The navigation handlers
 * move the current page number and call LoadGrid. The grid's cell buttons either clear amnd_state
 * on an employee inside a transaction or delete it through _service, and then reload the grid. A
 * clicked row is mapped back to its record by its position in _lstSource, so grid rows must stay
 * in the same order as that list.
 */
using System;
using System.Collections.Generic;
using JALRERO.Core.Interfaces;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Service595.Model;
using LORSANIA.Data;
using FX.Core;
using JALRERO.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Interfaces595;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSuNghi : UserControl
    {
        private NsLaoDongModel_Service _service = new NsLaoDongModel_Service();
        private BindingSource _bind = new BindingSource();
        private PropertyDefault<LaoDongView> df = new PropertyDefault<LaoDongView>();
        /// <summary>
        /// These services are resolved from IoC when the field initializers run, so the container
        /// must be configured before any instance of this control is created.
        /// </summary>
        private InsQuaTrinhDongService _svQuaTrinh = IoC.Resolve<InsQuaTrinhDongService>();
        private Dictionary<string, string> _DicOrderProp;
        private JALRERO.Interfaces595.InsLaoDongService svLaoDong = IoC.Resolve<JALRERO.Interfaces595.InsLaoDongService>();
        /// <summary>
        /// The handlers look records up by grid row position: a click on row index 3 reads
        /// _lstSource[3]. Sorting or filtering rows in the grid without reordering this list would
        /// act on a different employee.
        /// </summary>
        private List<LaoDongView> _lstSource = new List<LaoDongView>();
        /// <summary>
        /// iMinPage is the 1-based current page. The navigation handlers clamp it to the range
        /// 1.._iTotalPage before each reload.
        /// </summary>
        private int _iMaxRow = 20, iMinPage = 1, _iTotalPage = 1;

        private System.ComponentModel.IContainer components;
        private UltraPanel ultraPanel1;
        private Panel panel1;
        private UltraGrid uGrid;
        private UltraPanel ultraPanel2;
        private UltraLabel ultraLabel1;
        private UltraLabel iLbTotalPage;
        private Label label1;
        private UltraTextEditor ebPage;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraButton btnFirst;
        private UltraButton btnPrevious;
        private UltraLabel ultraLabel2;
        private UltraButton btnNext;
        private UltraButton btnLast;
        private ImageList imageList1;
        private UltraButton btnCreate;
        private UltraButton btnSearch;

        public UcNhanSuNghi()
        {
            // uGrid is created here, so the override below and LoadGrid both depend on this call
            // running first.
            InitializeComponent();
            // Restore and Delete lead the map, in the same order as column indices 0 and 1, which
            // uGrid_ClickCellButton acts on.
            _DicOrderProp = new Dictionary<string, string>
            {
                {df.NameProperty(c => c.Restore), "Restore"},
                {df.NameProperty(c => c.Delete), "Delete"},
                {df.NameProperty(c => c.HoTen), "HoTen"},
                {df.NameProperty(c => c.MasoJALRERO), "MasoJALRERO"},
                {df.NameProperty(c => c.NgaySinh), "NgaySinh"},
                {df.NameProperty(c => c.CMND), "CMND"},
                {df.NameProperty(c => c.ChucVu), "ChucVu"},
                {df.NameProperty(c => c.TienLuong), "TienLuong"},
            };
            // Clicking any cell selects its whole row.
            uGrid.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
            LoadGrid();
        }
        private void OnClickbtnCreate(object sender, EventArgs e)
        {
            // Resets to the first page before reloading, the same way the Enter key in the grid
            // does.
            iMinPage = 1;
            LoadGrid();
        }

        private void BtnClickPrevious(object sender, EventArgs e)
        {
            // Steps back one page but never below 1: from page 1 the value drops to 0 and is
            // clamped back to 1.
            iMinPage--;
            if (iMinPage <= 1)
            {
                iMinPage = 1;
            }
            LoadGrid();
        }

        private void btnNextsPage_Click(object sender, EventArgs e)
        {
            // Steps forward one page but never past _iTotalPage: on page 3 of 3 the value becomes
            // 4 and is clamped back to 3.
            iMinPage++;
            if (iMinPage >= _iTotalPage)
            {
                iMinPage = _iTotalPage;
            }
            LoadGrid();
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            iMinPage = _iTotalPage;
            LoadGrid();
        }

        private void uGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                iMinPage = 1;
                LoadGrid();
            }
        }

        /// <summary>
        /// Reloads with iMinPage unchanged; this handler does not read the text of ebPage.
        /// </summary>
        private void ebPage_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            LoadGrid();
        }

        private void uGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            nsLaoDong item;
            // Column 0 clears amnd_state on the record and column 1 deletes it. A button in any
            // other column does nothing.
            if (e.Cell.Column.Index == 0)
            {
                if (ZMessageNotify.YesNoQuestion(S.TT.LaoDong.MuonTraiNghe, S.TB.TieuDe) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The read, the update and the commit share one transaction. Every path that
                    // does not commit rolls it back, including a missing record and any exception.
                    var tran = svLaoDong.BeginTran();
                    try
                    {
                        nsLaoDong lao = svLaoDong.Getbykey(_lstSource[e.Cell.Row.Index].ID);
                        if (lao != null)
                        {
                            lao.amnd_state = "";
                            svLaoDong.Update(lao);
                            svLaoDong.CommitTran(tran);
                            LoadGrid();
                        }
                        else
                        {
                            svLaoDong.RolbackTran(tran);
                        }
                    }
                    catch (Exception ex)
                    {
                        svLaoDong.RolbackTran(tran);
                        LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
                        ZMessageNotify.OkError(S.TT.LaoDong.Er_Delete, S.TB.TieuDe);
                    }
                }
            }
            else
            {
                if (e.Cell.Column.Index == 1)
                {
                    if (ZMessageNotify.YesNoQuestion(S.TT.LaoDong.UR_Delete, S.TB.TieuDe) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The delete path runs outside a transaction and returns without a message
                        // if the record is gone. _service.Delete takes a list, which here holds
                        // the single ID.
                        item = svLaoDong.Getbykey(_lstSource[e.Cell.Row.Index].ID);
                        if (item == null)
                        {
                            return;
                        }
                        if (_service.Delete(new List<Guid>() { item.ID }))
                        {
                            LoadGrid();
                        }
                        else
                        {
                            ZMessageNotify.OkError(S.TT.LaoDong.Er_Delete, S.TB.TieuDe);
                        }
                    }
                }
            }
        }
    }
}
