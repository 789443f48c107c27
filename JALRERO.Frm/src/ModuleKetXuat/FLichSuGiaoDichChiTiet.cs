/*
 * Shows the details of one transaction, chosen by the message id passed to the constructor, in a
 * dialog of text boxes and two Infragistics grids. OnShown subscribes to Application.Idle, and the
 * first idle event unsubscribes and calls LoadData. LoadData runs GetListTransaction on a worker
 * thread while a modal waiting form blocks the UI thread. GetListTransaction calls ConnectGateway
 * several times to fill the shared envelope field. After the worker is joined, the envelope is
 * copied into the controls on the UI thread. Each grid's columns come from an optional XML file in
 * the Cauhinhcot folder under the startup path.
 */
using JALRERO.Frm.Utils;
using JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Web;
using System.Threading;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleKetXuat
{
    public class FLichSuGiaoDichChiTiet : Form
    {
        /// <summary>
        /// Column settings for ugDanhSach, keyed by KeyCot and filled in its InitializeLayout. It
        /// stays null when the XML file is missing, and a duplicate KeyCot in the file makes
        /// ToDictionary throw.
        /// </summary>
        Dictionary<string, CauHinhCotGrid> Cothuocbang;
        /// <summary>
        /// Column settings for ultraGrid1, loaded the same way from its own XML file.
        /// </summary>
        Dictionary<string, CauHinhCotGrid> CothuocbangChiTiet;

        /// <summary>
        /// Written by the worker thread in LoadData and read on the UI thread only after Join. It
        /// stays null if GetListTransaction throws.
        /// </summary>
        private Envelope envelope;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every gateway query in GetListTransaction is keyed by this id.
        /// </summary>
        readonly string messageID = "";

        public FLichSuGiaoDichChiTiet(string _messageID)
        {
            InitializeComponent();

            messageID = _messageID;

            // Binding an empty List<Item> gives the grid its Item columns, so InitializeLayout can
            // apply the column settings before any data arrives.
            ugDanhSach.DataSource = new List<Item>();

            ultraGrid1.DataSource = new List<Item>();

            // The caption is set in InitializeComponent, so it can only be passed through
            // UnicodeConverter, with the caption font name, after that call.
            this.Text = System.UnicodeConverter.ShouldConvertUnicodeToTCVN(this.Text, SystemFonts.CaptionFont.SystemFontName);
        }


        #region UI

        #region Design


        /// <summary>
        /// Thiết kế giao diện
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLichSuGiaoDichChiTiet));
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.lblThongDiep = new Infragistics.Win.Misc.UltraLabel();
            this.lblReceiveDate = new Infragistics.Win.Misc.UltraLabel();
            this.txtReceiveDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTransactionNumber = new Infragistics.Win.Misc.UltraLabel();
            this.txtTransactionNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAppointedDate = new Infragistics.Win.Misc.UltraLabel();
            this.txtAppointedDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAction = new Infragistics.Win.Misc.UltraLabel();
            this.txtAction = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFinishDate = new Infragistics.Win.Misc.UltraLabel();
            this.txtFinishDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpDanhSach = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grpWorkList = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtThongDiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.flpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppointedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinishDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDanhSach)).BeginInit();
            this.grpDanhSach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpWorkList)).BeginInit();
            this.grpWorkList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongDiep)).BeginInit();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.Controls.Add(this.lblThongDiep);
            this.flpMain.Controls.Add(this.txtThongDiep);
            this.flpMain.Controls.Add(this.lblReceiveDate);
            this.flpMain.Controls.Add(this.txtReceiveDate);
            this.flpMain.Controls.Add(this.lblTransactionNumber);
            this.flpMain.Controls.Add(this.txtTransactionNumber);
            this.flpMain.Controls.Add(this.lblAppointedDate);
            this.flpMain.Controls.Add(this.txtAppointedDate);
            this.flpMain.Controls.Add(this.lblAction);
            this.flpMain.Controls.Add(this.txtAction);
            this.flpMain.Controls.Add(this.lblFinishDate);
            this.flpMain.Controls.Add(this.txtFinishDate);
            this.flpMain.Controls.Add(this.grpDanhSach);
            this.flpMain.Controls.Add(this.grpWorkList);
            this.flpMain.Location = new System.Drawing.Point(12, 12);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(825, 515);
            this.flpMain.TabIndex = 0;
            // 
            // lblThongDiep
            // 
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.lblThongDiep.Appearance = appearance1;
            this.lblThongDiep.Location = new System.Drawing.Point(3, 3);
            this.lblThongDiep.Name = "uLabel1";
            this.lblThongDiep.Size = new System.Drawing.Size(134, 23);
            this.lblThongDiep.TabIndex = 0;
            this.lblThongDiep.Text = "Số định danh";
            // 
            // lblReceiveDate
            // 
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.lblReceiveDate.Appearance = appearance2;
            this.lblReceiveDate.Location = new System.Drawing.Point(3, 51);
            this.lblReceiveDate.Name = "uLabel2";
            this.lblReceiveDate.Size = new System.Drawing.Size(134, 23);
            this.lblReceiveDate.TabIndex = 4;
            this.lblReceiveDate.Text = "Số CMND";
            // 
            // txtReceiveDate
            // 
            this.txtReceiveDate.Location = new System.Drawing.Point(143, 51);
            this.txtReceiveDate.Name = "uTextEditor6";
            this.txtReceiveDate.Size = new System.Drawing.Size(256, 21);
            this.txtReceiveDate.TabIndex = 5;
            // 
            // lblTransactionNumber
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.lblTransactionNumber.Appearance = appearance3;
            this.lblTransactionNumber.Location = new System.Drawing.Point(405, 51);
            this.lblTransactionNumber.Name = "uLabel4";
            this.lblTransactionNumber.Size = new System.Drawing.Size(134, 23);
            this.lblTransactionNumber.TabIndex = 2;
            this.lblTransactionNumber.Text = "Ngày hẹn trả kết quả";
            // 
            // txtTransactionNumber
            // 
            this.txtTransactionNumber.Location = new System.Drawing.Point(545, 51);
            this.txtTransactionNumber.Name = "uTextEditor1";
            this.txtTransactionNumber.Size = new System.Drawing.Size(256, 21);
            this.txtTransactionNumber.TabIndex = 3;
            // 
            // lblAppointedDate
            // 
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.lblAppointedDate.Appearance = appearance4;
            this.lblAppointedDate.Location = new System.Drawing.Point(3, 80);
            this.lblAppointedDate.Name = "uLabel5";
            this.lblAppointedDate.Size = new System.Drawing.Size(134, 23);
            this.lblAppointedDate.TabIndex = 6;
            this.lblAppointedDate.Text = "Tên người được hưởng";
            // 
            // txtAppointedDate
            // 
            appearance5.ForeColor = System.Drawing.Color.Red;
            this.txtAppointedDate.Appearance = appearance5;
            this.txtAppointedDate.Location = new System.Drawing.Point(143, 80);
            this.txtAppointedDate.Name = "uTextEditor4";
            this.txtAppointedDate.Size = new System.Drawing.Size(256, 21);
            this.txtAppointedDate.TabIndex = 7;
            // 
            // lblAction
            // 
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.lblAction.Appearance = appearance6;
            this.lblAction.Location = new System.Drawing.Point(405, 80);
            this.lblAction.Name = "uLabel10";
            this.lblAction.Size = new System.Drawing.Size(134, 23);
            this.lblAction.TabIndex = 10;
            this.lblAction.Text = "Ngày xác nhận kết quả";
            // 
            // txtAction
            // 
            this.txtAction.Location = new System.Drawing.Point(545, 80);
            this.txtAction.Name = "uTextEditor11";
            this.txtAction.Size = new System.Drawing.Size(256, 21);
            this.txtAction.TabIndex = 11;
            // 
            // lblFinishDate
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.lblFinishDate.Appearance = appearance7;
            this.lblFinishDate.Location = new System.Drawing.Point(3, 109);
            this.lblFinishDate.Name = "uLabel7";
            this.lblFinishDate.Size = new System.Drawing.Size(134, 23);
            this.lblFinishDate.TabIndex = 8;
            this.lblFinishDate.Text = "Thông điệp trả lời";
            // 
            // txtFinishDate
            // 
            appearance8.ForeColor = System.Drawing.Color.Red;
            this.txtFinishDate.Appearance = appearance8;
            this.txtFinishDate.Location = new System.Drawing.Point(143, 109);
            this.txtFinishDate.Name = "uTextEditor9";
            this.txtFinishDate.Size = new System.Drawing.Size(256, 21);
            this.txtFinishDate.TabIndex = 9;
            // 
            // grpDanhSach
            // 
            this.grpDanhSach.Controls.Add(this.ugDanhSach);
            this.grpDanhSach.Location = new System.Drawing.Point(3, 138);
            this.grpDanhSach.Name = "uGroupBox1";
            this.grpDanhSach.Size = new System.Drawing.Size(825, 130);
            this.grpDanhSach.TabIndex = 1;
            this.grpDanhSach.Text = "Thông tin";
            this.grpDanhSach.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(3, 16);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 14, 3, 14);
            this.ugDanhSach.Name = "uGrid";
            this.ugDanhSach.Size = new System.Drawing.Size(819, 111);
            this.ugDanhSach.TabIndex = 27;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            // 
            // grpWorkList
            // 
            this.grpWorkList.Controls.Add(this.ultraGrid1);
            this.grpWorkList.Location = new System.Drawing.Point(3, 274);
            this.grpWorkList.Name = "uGroupBox2";
            this.grpWorkList.Size = new System.Drawing.Size(822, 241);
            this.grpWorkList.TabIndex = 1;
            this.grpWorkList.Text = "Thông điệp trả lời";
            this.grpWorkList.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(3, 16);
            this.ultraGrid1.Margin = new System.Windows.Forms.Padding(3, 14, 3, 14);
            this.ultraGrid1.Name = "ultraGrid2";
            this.ultraGrid1.Size = new System.Drawing.Size(816, 222);
            this.ultraGrid1.TabIndex = 27;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // txtThongDiep
            // 
            appearance9.ForeColor = System.Drawing.Color.Red;
            this.txtThongDiep.Appearance = appearance9;
            this.txtThongDiep.Location = new System.Drawing.Point(143, 3);
            this.txtThongDiep.Multiline = true;
            this.txtThongDiep.Name = "txtThongDiep";
            this.txtThongDiep.Size = new System.Drawing.Size(658, 42);
            this.txtThongDiep.TabIndex = 28;
            // 
            // FLichSuGiaoDichChiTiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 539);
            this.Controls.Add(this.flpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChiTietThuThapThongTin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chi tiết hồ sơ thu thập thông tin người tham gia điện tử";
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransactionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppointedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinishDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDanhSach)).EndInit();
            this.grpDanhSach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpWorkList)).EndInit();
            this.grpWorkList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThongDiep)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private Infragistics.Win.Misc.UltraLabel lblThongDiep;
        private Infragistics.Win.Misc.UltraLabel lblTransactionNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTransactionNumber;
        private Infragistics.Win.Misc.UltraLabel lblReceiveDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReceiveDate;
        private Infragistics.Win.Misc.UltraLabel lblAppointedDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAppointedDate;
        private Infragistics.Win.Misc.UltraLabel lblFinishDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFinishDate;
        private Infragistics.Win.Misc.UltraLabel lblAction;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAction;
        private Infragistics.Win.Misc.UltraGroupBox grpDanhSach;
        private Infragistics.Win.Misc.UltraGroupBox grpWorkList;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        public Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThongDiep;
        #endregion

        #region Load
        /// <summary>
        /// Loading is deferred to the first idle event, so the form is already on screen when the
        /// modal waiting form opens over it.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
                Application.Idle += Application_Idle;
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                // Idle fires repeatedly. Unsubscribing first makes LoadData run once, even while
                // its modal dialog pumps messages.
                Application.Idle -= Application_Idle;
                LoadData();
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }
        }

        private void LoadData()
        {
            // The worker closes this form through ThreadProcess.MyInvoke in its finally block, so
            // the dialog also closes when the fetch throws.
            var waitingForm = new FLoading1();
            Thread threadLoading = new Thread(delegate ()
            {
                try
                {
                    envelope = GetListTransaction(messageID);
                }
                catch (Exception ex)
                {
                    // A failed fetch is reported here and leaves envelope null, so the controls
                    // keep their initial values.
                    ShowLogWinForm.ShowException_MessageBox(ex);
                }
                finally
                {
                    ThreadProcess.MyInvoke(this, () => waitingForm.Close());
                }
            });

            threadLoading.Start();
            // ShowDialog returns once the worker closes the form. Join then waits for the thread
            // to end before envelope is read.
            waitingForm.ShowDialog(this);
            threadLoading.Join();
            waitingForm.Dispose();

            try
            {
                if (envelope != null)
                {
                    if (envelope.Content != null)
                    {
                        txtAction.Text = envelope.Content.Action;
                        txtAppointedDate.Text = envelope.Content.AppointedDate;
                        txtFinishDate.Text = envelope.Content.FinishDate;
                        txtReceiveDate.Text = envelope.Content.ReceiveDate;
                        txtTransactionNumber.Text = envelope.Content.TransactionNumber;
                        string head = HttpUtility.HtmlDecode(envelope.Content.Message);

                        if (!string.IsNullOrEmpty(head))
                        {
                            // Removes runs of two or more blank-line groups, each group being a
                            // newline, whitespace up to a line end, then a newline. For example,
                            // "A\n \n\n \nB" becomes "AB".
                            head = new Regex(@"(\n\s+$\n){2,}", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(head, "");

                            // These tests match the two literal characters backslash and n, not a
                            // newline. At most one such pair is cut from each end, so "\\nABC\\n"
                            // becomes "ABC".
                            if (head.StartsWith("\\n"))
                                head = head.Substring(2);

                            if (head.EndsWith("\\n"))
                                head = head.Substring(0, head.Length - 2);

                            txtThongDiep.Text = head;
                        }
                    }

                    // With no records, the grid keeps the empty list bound in the constructor.
                    if (envelope.Content != null && envelope.Content.Record != null && envelope.Content.Record.Item != null && envelope.Content.Record.Item.Count > 0)
                    {
                        ugDanhSach.DataSource = envelope.Content.Record.Item;
                    }

                    if (envelope.Content != null && envelope.Content.WorkList != null && envelope.Content.WorkList.Item != null && envelope.Content.WorkList.Item.Count > 0)
                    {
                        // Sorts newest first on the parsed _WorkDate rather than the display
                        // string. The sorted list replaces the original before binding.
                        envelope.Content.WorkList.Item = envelope.Content.WorkList.Item.OrderByDescending(x => x._WorkDate).ToList();
                        ultraGrid1.DataSource = envelope.Content.WorkList.Item;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex);
            }

        }

        /// <summary>
        /// Builds an Envelope from the content and then attaches the records, the work list and the
        /// attachments. All are fetched by the same message id.
        /// </summary>
        public Envelope GetListTransaction(string messageid)
        {
            var rtemplate = new Envelope();
            var content = JALRERO.Utils.ConnectGateway.GetIvanContentByMessageId(messageid);
            rtemplate.Content = content;
            var record = JALRERO.Utils.ConnectGateway.GetIvanRecordByMessageId(messageid);
            if (record != null && record.Item != null)
            {
                foreach (var item in record.Item)
                {
                    // Makes one more gateway call per record and casts each result to
                    // DocumentList.
                    var documentlist = (DocumentList)JALRERO.Utils.ConnectGateway.GetIvanDocumentByRecordId(item.RecordId);
                    item.DocumentList = documentlist;
                }
            }
            content.Record = record;

            var worklist = JALRERO.Utils.ConnectGateway.GetIvanWorklistByMessageId(messageid);
            if (worklist != null && worklist.Item != null)
            {
                foreach (var item in worklist.Item)
                {
                    // Parses the raw WorkDate into _WorkDate and rewrites WorkDate with
                    // ConvertDateToStringEU. The DateTime is kept for sorting in LoadData.
                    item._WorkDate = StringUtil.ConvertStringToDateES(item.WorkDate);
                    item.WorkDate = StringUtil.ConvertDateToStringEU(item._WorkDate);
                }
            }
            content.WorkList = worklist;
            var file = JALRERO.Utils.ConnectGateway.GetIvanAttachByMessageId(messageid);
            content.AttachFile = file;
            return rtemplate;
        }



        private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The settings file path resolves to
            // StartupPath\Cauhinhcot\FLichSuGiaoDichChiTiet_ugDanhSach.xml. Without that file,
            // FixGridInTeamplate gets a null dictionary.
            UIGrid.FixGrid(ugDanhSach, false, false);
            string fileCauhinh =
                Path.Combine(
                    Application.StartupPath,
                    string.Format("Cauhinhcot\\{0}.xml", "FLichSuGiaoDichChiTiet_ugDanhSach"));
            if (File.Exists(fileCauhinh))
            {
                var list = GenerateXML.ReadFile<CauHinhCotGrid>(fileCauhinh);
                Cothuocbang = list.ToDictionary(x => x.KeyCot);
            }

            var _messError = string.Empty;
            // The error text returned by FixGridInTeamplate is discarded. Auto-fit is set
            // afterwards so the configured columns are stretched to the grid width.
            UIGrid.FixGridInTeamplate(ugDanhSach, Cothuocbang, out _messError, true, 0);
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Same steps as ugDanhSach, but with the FLichSuGiaoDichChiTiet_ultraGrid1.xml file
            // and the CothuocbangChiTiet dictionary.
            UIGrid.FixGrid(ultraGrid1, false, false);
            string fileCauhinh =
                Path.Combine(
                    Application.StartupPath,
                    string.Format("Cauhinhcot\\{0}.xml", "FLichSuGiaoDichChiTiet_ultraGrid1"));
            if (File.Exists(fileCauhinh))
            {
                var list = GenerateXML.ReadFile<CauHinhCotGrid>(fileCauhinh);
                CothuocbangChiTiet = list.ToDictionary(x => x.KeyCot);
            }

            var _messError = string.Empty;
            UIGrid.FixGridInTeamplate(ultraGrid1, CothuocbangChiTiet, out _messError, true, 0);
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        #endregion

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
