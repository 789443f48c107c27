/*
 * Sets up the grid of employees and handles two buttons of the list. The InitializeLayout handler
 * captions the columns listed in _DicOrderProp and hides the rest. It also fixes column widths and
 * turns Restore and Delete into 32-pixel button columns showing the first and second image of
 * imageList1. After a Yes answer, btDelete_Click deletes records of the current unit and reloads
 * the page through LoadGrid. btHienThiTatCa_Click sets the grid's data source from _service while
 * a waiting dialog is open, then reports whether that succeeded.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using JALRERO.Frm.Properties;
using System.Drawing;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Services;
using System.Linq;
using System.Threading;
using JALRERO.Core595.Utils;
using JALRERO.Core595.Enums;
using System.Linq.Expressions;
using JALRERO.Utils;
using JALRERO.Utils.CustomControl.UWN;
using JALRERO.Interfaces595;
using JALRERO.Service595.Model;
using JALRERO.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSuNghi : UserControl
    {
        #region event
        /// <summary>
        /// Captions come from _DicOrderProp by column key; a column without an entry is hidden, so
        /// a property shows only when the dictionary names it.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = uGrid.DisplayLayout.Bands[0];

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                if (_DicOrderProp.ContainsKey(column.Key))
                {
                    column.Header.Caption = _DicOrderProp[column.Key];
                }
                else
                {
                    column.Hidden = true;
                }
            }

            band.Columns[df.NameProperty(x => x.CMND)].Width =
            band.Columns[df.NameProperty(x => x.NgaySinh)].Width = 100;

            var ctr = band.Columns[df.NameProperty(x => x.Restore)];

            // Equal MinWidth and MaxWidth pin the column at 32 pixels so it cannot be resized.
            ctr.Width = 32;
            ctr.MaxWidth = ctr.MinWidth = 32;

            ctr.Style = ColumnStyle.Button;
            ctr.ButtonDisplayStyle = ButtonDisplayStyle.Always;

            ctr.CellActivation = Activation.Disabled;
            // Unhides the column even when the loop above hid it for lacking a _DicOrderProp
            // entry; the Delete column below is unhidden the same way.
            ctr.Hidden = false;
            ctr.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            ctr.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.True;
            ctr.Header.Fixed = true;
            ctr.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ctr.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // Index 0 is the information icon and index 1, used for Delete, is the error icon, in
            // the order InitializeComponent adds them.
            ctr.CellAppearance.Image = imageList1.Images[0];

            var ctrD = band.Columns[df.NameProperty(x => x.Delete)];
            ctrD.Width = 32;
            ctrD.MaxWidth = ctrD.MinWidth = 32;

            ctrD.Style = ColumnStyle.Button;
            ctrD.ButtonDisplayStyle = ButtonDisplayStyle.Always;

            ctrD.CellActivation = Activation.Disabled;
            ctrD.Hidden = false;
            ctrD.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            ctrD.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.True;
            ctrD.Header.Fixed = true;
            ctrD.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ctrD.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            ctrD.CellAppearance.Image = imageList1.Images[1];

            band.Columns[df.NameProperty(x => x.HoTen)].Width =
            band.Columns[df.NameProperty(x => x.ChucVu)].Width = 200;

            UltraGridColumn MaSoJALRERO_ = band.Columns[df.NameProperty(x => x.MasoJALRERO)];
            MaSoJALRERO_.Width = 150;

            band.Columns[df.NameProperty<double>(x => x.TienLuong)].Width = 150;
        }

        void btDelete_Click(object sender, EventArgs e)
        {
            if (ZMessageNotify.YesNoQuestion("Bạn có muốn xóa " + vAxBt8tDEj.Text + " không", Resources.CapNhat) != DialogResult.Yes)
            {
                return;
            }

            List<Guid> list = new List<Guid>();
            // Collects the Id of every record of the current unit whose amnd_state equals the text
            // of AmndStateType.Insert, not just a selected row; svLaoDong is cast to IBaseService
            // to reach Query.
            foreach (nsLaoDong a in
                ((LORSANIA.Data.IBaseService<nsLaoDong, Guid>)svLaoDong).Query.Where(x =>
                    x.ToChucID == CurrentContext.ThongTinChung.IdDonVi &&
                    x.amnd_state == AmndStateType.Insert.GetText())
                    )
            {
                {
                    list.Add(a.Id);
                }
            }
            // The page is reloaded only when Delete reports success; otherwise the grid keeps its
            // rows and an error box shows.
            if (_service.Delete(list))
            {
                LoadGrid();
            }
            else
            {
                ZMessageNotify.OkError("Xóa thất bại", Resources.CapNhat);
            }
        }

        void btHienThiTatCa_Click(object sender, EventArgs e)
        {
            FLoading1 waitingForm = new FLoading1();
            bool success = false;

            // The thread body is marshalled back onto the UI thread with Invoke, so the data
            // source is set there; the thread only lets the waiting dialog open first and get
            // closed from the finally block.
            Thread thread = new Thread(() =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    try
                    {
                        uGrid.DataSource = _service.GetNS_NgiphuTrucThuoc();
                        success = true;
                    }
                    catch (Exception)
                    {
                        success = false;
                    }
                    finally
                    {
                        waitingForm.Close();
                    }
                });
            });


            thread.Start();
            // ShowDialog keeps the UI thread pumping messages, which lets the queued Invoke run;
            // calling Join before it would block the very thread the Invoke waits for. Join
            // returns once the dialog has been closed.
            waitingForm.ShowDialog(this);
            thread.Join();

            // success is true only when reading and assigning the data source did not throw.
            if (success)
            {
                new frmShowQuickMessage("Không tìm thấy biến số CoQuanQuanLyID").Show();
                return;
            }
            MessageBox.Show("Có vấn đề trong việc lấy dữ liệu", Resources.CapNhat, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
