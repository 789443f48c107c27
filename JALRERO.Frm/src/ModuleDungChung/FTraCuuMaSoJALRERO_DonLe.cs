/*
 * Looks up one JALRERO code from a person's name, birth date, sex and province, district and
 * commune, then shows the returned code and status. The constructor fills the sex and province
 * lists and wires three handlers: picking a province reloads districts, picking a district reloads
 * communes, and picking a date type swaps the birth date input mask. On the lookup button the form
 * builds a single request from the inputs and sends it through ConnectGateway on a worker thread
 * while a loading dialog blocks the form. It then checks the gateway status, the item error code
 * and the status text before filling the result box. The date type and the mask on txtNgaySinh
 * must stay in step, because the request builder reads the text in that shape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Utils;
using FX.Core;
using TraCuuMaSoJalreroTheoTieuChi;
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using JALRERO.Data.Validate;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace JALRERO.Frm.ModuleDungChung
{
    public class FTraCuuMaSoJALRERO_DonLe : Form
    {
        private readonly IdmTinhService dmTinhService;
        private readonly IdmHuyenService dmHuyenService;
        private readonly IdmXaService dmXaService;
        private readonly IdmThonXomService dmThonService;

        /// <summary>
        /// Built over the whole form in the constructor; ValidateData hands it the mandatory
        /// controls to check and highlight.
        /// </summary>
        private ValidateHighlight validHightlight;

        private IContainer components;
        private Label lblTieuDe;
        private Panel pnlMain;
        private Button btnThoat;
        private UltraTextEditor txtHoVaTen;
        private UltraLabel lblNgaySinh;
        private UltraComboEditor cbbHuyen;
        private GroupBox gbxKetQua;
        private UltraLabel lblMaJALRERO;
        private UltraTextEditor txtMaJALRERO;
        /// <summary>
        /// Display of the status returned by the lookup; its designer items hold short values 1 and
        /// 2, so a parsed short status selects the matching item.
        /// </summary>
        private UltraComboEditor cboTrangThai;
        private UltraLabel lblTrangThai;
        private UltraLabel lblXa;
        private UltraButton btnTraCuu;
        /// <summary>
        /// Its InputMask follows cbbLoaiNgay, and BtnTraCuu_Click reads its text expecting that
        /// same shape.
        /// </summary>
        private UltraMaskedEdit txtNgaySinh;
        private UltraComboEditor cboGioiTinh;
        private UltraComboEditor cbbLoaiNgay;
        private UltraLabel lblTinh;
        private RadioButton radCoKs;
        private UltraComboEditor cbbTinh;
        private UltraLabel lblHuyen;
        private UltraLabel lblHoTen;
        private UltraComboEditor cbbXa;
        private UltraLabel lblLoaiNgay;
        private RadioButton radKhongKs;
        private UltraLabel lblGioiTinh;

        public FTraCuuMaSoJALRERO_DonLe()
        {
            InitializeComponent();

            dmTinhService = IoC.Resolve<IdmTinhService>();
            dmHuyenService = IoC.Resolve<IdmHuyenService>();
            dmXaService = IoC.Resolve<IdmXaService>();
            dmThonService = IoC.Resolve<IdmThonXomService>();

            // Highlight state is cleared once here so the form opens with no marked fields.
            validHightlight = new ValidateHighlight(this, null);
            if (validHightlight != null)
            {
                validHightlight.ClearAllHighlight();
            }

            cboGioiTinh.ValueList = UIValueList.GetValueListEnum<GioiTinh>(0);
            // Provinces are loaded once, with code "ma" as the value and "ten" as the display
            // text; districts and communes are loaded later from the selected codes.
            UICombo.SetDataSource<dmTinh>(cbbTinh, IoC.Resolve<IdmTinhService>().GetAll(), "ma", "ten");

            // Handlers are attached only after the province list is filled, so loading that list
            // cannot start the cascade during construction.
            cbbTinh.SelectionChanged += cbbTinh_SelectionChanged;
            cbbHuyen.SelectionChanged += CbbHuyen_SelectionChanged;
            cbbLoaiNgay.SelectionChanged += cbbLoaiNgay_SelectionChanged;

            UIControls.MoveObj(lblTieuDe, this);
        }

        /// <summary>
        /// Maps the date type to a mask: 0 gives the full date dd/MM/yyyy, 1 gives month and year
        /// MM/yyyy, and 2 gives year only. A null or non-short value, as with no selection, leaves
        /// the current mask in place.
        /// </summary>
        private void cbbLoaiNgay_SelectionChanged(object sender, EventArgs e)
        {
            if (!(cbbLoaiNgay.Value is short))
            {
                return;
            }
            if (((short)cbbLoaiNgay.Value).Equals((short)0))
            {
                txtNgaySinh.InputMask = "dd/MM/yyyy";
                txtNgaySinh.AutoFillDate = AutoFillDate.None;
            }
            else if (((short)cbbLoaiNgay.Value).Equals((short)1))
            {
                txtNgaySinh.AutoFillDate = AutoFillDate.MonthAndYear;
                txtNgaySinh.InputMask = "MM/yyyy";
            }
            else if (((short)cbbLoaiNgay.Value).Equals((short)2))
            {
                txtNgaySinh.AutoFillDate = AutoFillDate.Month;
                txtNgaySinh.InputMask = "yyyy";
            }
        }

        /// <summary>
        /// Passes the seven criteria controls, all marked mandatory, to validHightlight and returns
        /// its result; any exception is shown in a message box and reported as false.
        /// </summary>
        protected bool ValidateData()
        {
            try
            {
                bool retVal = false;

                // The KS radio buttons are not listed; radCoKs starts checked, so the pair already
                // holds a choice.
                IDictionary<Control, InputType> hightlight = new Dictionary<Control, InputType>
                 {
                     {txtHoVaTen, InputType.Mandatory},
                     {cbbLoaiNgay, InputType.Mandatory},
                     {txtNgaySinh, InputType.Mandatory},
                     {cboGioiTinh, InputType.Mandatory},
                     {cbbTinh, InputType.Mandatory},
                     {cbbHuyen, InputType.Mandatory},
                     {cbbXa, InputType.Mandatory}
                 };

                if (validHightlight.TextBox(hightlight, true))
                {
                    retVal = true;
                }

                return retVal;
            }catch (Exception ex)
            {
                ShowLogWinForm.ShowException_MessageBox(ex, false);
                return false;
            }
        }

        /// <summary>
        /// The district list is emptied first so that a district from the previous province cannot
        /// stay selected; with no province chosen it stays empty.
        /// </summary>
        private void cbbTinh_SelectionChanged(object sender, EventArgs e)
        {
            cbbHuyen.DataSource = null;
            cbbHuyen.Clear();
            if (cbbTinh.Value == null)
            {
                return;
            }
            UICombo.SetDataSource<dmHuyen>(cbbHuyen, IoC.Resolve<IdmHuyenService>().GetListByMa(cbbTinh.Value.ToString()), "ma", "ten");
        }

        /// <summary>
        /// Communes are looked up by both province and district codes, so the list stays empty
        /// unless both are chosen.
        /// </summary>
        private void CbbHuyen_SelectionChanged(object sender, EventArgs e)
        {
            cbbXa.DataSource = null;
            cbbXa.Clear();
            if (cbbHuyen.Value == null || cbbTinh.Value == null)
            {
                return;
            }
            UICombo.SetDataSource<dmXa>(cbbXa, IoC.Resolve<IdmXaService>().GetListByMa(cbbTinh.Value.ToString(), cbbHuyen.Value.ToString()), "ma", "ten");
        }


        private void BtnTraCuu_Click(object sender, EventArgs e)
        {
            TST_GetMaSoJalreroTheoTieuChi_IN_TYPE request;
            DateTime? ngaySinh;
            DateTime? thangNamSinh;
            TST_GetMaSoJalreroTheoTieuChiResponse response;
            short trangThai = 0;
            string mess;
            try
            {
                if (ValidateData())
                {
                    ZMessageNotify.OkError("Chưa nhập đủ thông tin", "Thông báo");
                    return;
                }

                // The earlier result is cleared before the call so that a failed lookup does not
                // leave the previous person's code on screen.
                txtMaJALRERO.Text = "";
                cboTrangThai.Value = null;

                List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE> listRequest = new List<TST_GetMaSoJalreroTheoTieuChi_IN_TYPE>();
                request = new TST_GetMaSoJalreroTheoTieuChi_IN_TYPE();

                request.hoTen = txtHoVaTen.Text;

                // Doi format gui sang dung fomat ngaySinh
                if (((short)cbbLoaiNgay.Value).Equals((short)0))
                {
                    // Full date is sent as yyyyMMdd; if 05/03/1990 parses, it becomes 19900305.
                    // When parsing fails, ngaySinh is left unset on the request.
                    ngaySinh = StringUtil.ConvertStringToDateVN(txtNgaySinh.Text);
                    if (ngaySinh.HasValue)
                    {
                        request.ngaySinh = ngaySinh.Value.Year.ToString() + ngaySinh.Value.Month.ToString("00") + ngaySinh.Value.Day.ToString("00");
                    }
                }
                // Neu nhap theo thang nam sinh chi co nam sinh + thang
                else if (((short)cbbLoaiNgay.Value).Equals((short)1))
                {
                    // Month and year text has no day, so "01/" is prepended to make a full date;
                    // 03/1990 becomes 01/03/1990 and, if parsed, is sent as 199003.
                    thangNamSinh = StringUtil.ConvertStringToDateVN("01/" + txtNgaySinh.Text);
                    if (thangNamSinh.HasValue)
                    {
                        request.ngaySinh = thangNamSinh.Value.Year.ToString() + thangNamSinh.Value.Month.ToString("00");
                    }
                }
                else if (((short)cbbLoaiNgay.Value).Equals((short)2))
                {
                    // Year only is sent as the editor's value as it stands, for example 1990.
                    request.ngaySinh = txtNgaySinh.Value.ToString();
                }

                // These reads assume every combo has a value; a null Value throws and ends in the
                // outer catch, which only logs.
                request.loaiNgaySinh = cbbLoaiNgay.Value.ToString();
                request.gioiTinh = cboGioiTinh.Value.ToString();
                request.maTinh = cbbTinh.Value.ToString();
                request.maHuyen = cbbHuyen.Value.ToString();
                request.maXa = cbbXa.Value.ToString();
                // radCoKs starts checked, so isKs is true unless the user picks the other button.
                if (radCoKs.Checked)
                {
                    request.isKs = true;
                }
                else if (radKhongKs.Checked)
                {
                    request.isKs = false;
                }
                listRequest.Add(request);

                List<TST_GetMaSoJalreroTheoTieuChiResponse> lstKetQua = new List<TST_GetMaSoJalreroTheoTieuChiResponse>();
                EnumMessageReturn enumMessageReturn = default(EnumMessageReturn);

                // The gateway call runs on a worker thread while the modal loading dialog keeps
                // the user from editing inputs mid-request.
                var waitingForm = new FLoading1();

                var tThread = new System.Threading.Thread((() =>
                {
                    try
                    {
                        enumMessageReturn =
                            ConnectGateway.GetTraCuuMaSoJalreroTheoTieuChi(listRequest, out lstKetQua);
                    }
                    catch (Exception ex)
                    {
                        ShowLogWinForm.ShowException_MessageBox(ex, false);
                    }
                    finally
                    {
                        // The dialog belongs to the UI thread, so closing it is marshalled back
                        // through MyInvoke. Doing this in finally closes the dialog even when the
                        // gateway throws; without it, ShowDialog would not return.
                        JALRERO.Frm.Utils.ThreadProcess.MyInvoke(this, () =>
                        {
                            waitingForm.Close();
                            System.Windows.Forms.Application.DoEvents();
                        });
                    }
                }));
                tThread.Start();
                // ShowDialog blocks here until the worker closes the dialog; Join then makes sure
                // the worker has finished writing enumMessageReturn and lstKetQua before they are
                // read.
                waitingForm.ShowDialog(this);
                tThread.Join();
                waitingForm.Dispose();

                // Neu khac thanh cong thi in mess
                if (enumMessageReturn != EnumMessageReturn.Susses)
                {
                    mess = EnumHelper.GetDescription(enumMessageReturn); // Lay mess tra ve
                    if (StringUtil.IsNotNull(mess))
                    {
                        ZMessageNotify.OkError(mess, "Thông báo");
                    }
                    else
                    {
                        ZMessageNotify.OkError("Không xác định được lỗi.", "Thông báo");
                    }
                    return;
                }

                // Only a reply with exactly one item is used, matching the single request; any
                // other count returns without a message.
                if (lstKetQua.Count != 1)
                {
                    return;
                }

                response = lstKetQua.FirstOrDefault();
                // An item error code of "0" or "00" counts as success; any other code shows a
                // one-second notice and stops.
                if (response.Successful.ErrorCode.Text != "0" && response.Successful.ErrorCode.Text != "00")
                {
                    ZMessageBoxAutoClosing.Show("Thông tin chưa chính xác.", 1000, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
                    return;
                }

                // -1 marks "no status" so the status box is left empty unless a value is parsed.
                trangThai = -1;
                if (StringUtil.IsNull(response.Successful.TrangThai.Text))
                {
                    ZMessageBoxAutoClosing.Show("Thông tin chưa chính xác.", 2000, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
                    return;
                }

                if (StringUtil.IsNotNull(response.Successful.TrangThai.Text))
                {
                    // TryParse writes 0 when the text is not a number, so such text ends as status
                    // 0 rather than -1; only the text "-1" leaves the status box empty.
                    short.TryParse(response.Successful.TrangThai.Text, out trangThai);
                }

                txtMaJALRERO.Text = response.Successful.MaSoJalrero.Text;
                if (trangThai != -1)
                {
                    cboTrangThai.Value = trangThai;
                }
                ZMessageBoxAutoClosing.Show("Thông báo", 1500, MessageBoxButtons.OK, DialogResult.None, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Exceptions here are only written to the log file; the user sees no message.
                LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
            }
        }

        /// <summary>
        /// Selects the second sex item and the first date type (short 0), matching the designer's
        /// starting dd/MM/yyyy mask.
        /// </summary>
        private void FTraCuuMaSoJALRERO_DonLe_Load(object sender, EventArgs e)
        {
            cboGioiTinh.SelectedIndex = 1;
            cbbLoaiNgay.SelectedIndex = 0;
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases the designer components container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. txtMaJALRERO is read-only and cboTrangThai is disabled, so both only
        /// display results. btnThoat carries DialogResult.Cancel. The cbbLoaiNgay items carry the
        /// short values 0, 1 and 2 that the date handlers compare against.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FTraCuuMaSoJALRERO_DonLe));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.lblTieuDe = new Label();
            this.pnlMain = new Panel();
            this.btnThoat = new Button();
            this.txtHoVaTen = new UltraTextEditor();
            this.lblNgaySinh = new UltraLabel();
            this.cbbHuyen = new UltraComboEditor();
            this.gbxKetQua = new GroupBox();
            this.lblMaJALRERO = new UltraLabel();
            this.txtMaJALRERO = new UltraTextEditor();
            this.cboTrangThai = new UltraComboEditor();
            this.lblTrangThai = new UltraLabel();
            this.lblXa = new UltraLabel();
            this.btnTraCuu = new UltraButton();
            this.txtNgaySinh = new UltraMaskedEdit();
            this.cboGioiTinh = new UltraComboEditor();
            this.cbbLoaiNgay = new UltraComboEditor();
            this.lblTinh = new UltraLabel();
            this.radCoKs = new RadioButton();
            this.cbbTinh = new UltraComboEditor();
            this.lblHuyen = new UltraLabel();
            this.lblHoTen = new UltraLabel();
            this.cbbXa = new UltraComboEditor();
            this.lblLoaiNgay = new UltraLabel();
            this.radKhongKs = new RadioButton();
            this.lblGioiTinh = new UltraLabel();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.txtHoVaTen).BeginInit();
            ((ISupportInitialize)this.cbbHuyen).BeginInit();
            this.gbxKetQua.SuspendLayout();
            ((ISupportInitialize)this.txtMaJALRERO).BeginInit();
            ((ISupportInitialize)this.cboTrangThai).BeginInit();
            ((ISupportInitialize)this.cboGioiTinh).BeginInit();
            ((ISupportInitialize)this.cbbLoaiNgay).BeginInit();
            ((ISupportInitialize)this.cbbTinh).BeginInit();
            ((ISupportInitialize)this.cbbXa).BeginInit();
            this.SuspendLayout();
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.BackColor = Color.FromArgb(0, 79, 158);
            this.lblTieuDe.Dock = DockStyle.Top;
            this.lblTieuDe.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblTieuDe.ForeColor = Color.White;
            this.lblTieuDe.Location = new Point(2, 2);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new Size(351, 35);
            this.lblTieuDe.TabIndex = 46;
            this.lblTieuDe.Text = "TRA CỨU MÃ SỐ JALRERO";
            this.lblTieuDe.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.txtHoVaTen);
            this.pnlMain.Controls.Add(this.lblNgaySinh);
            this.pnlMain.Controls.Add(this.cbbHuyen);
            this.pnlMain.Controls.Add(this.gbxKetQua);
            this.pnlMain.Controls.Add(this.lblXa);
            this.pnlMain.Controls.Add(this.btnTraCuu);
            this.pnlMain.Controls.Add(this.txtNgaySinh);
            this.pnlMain.Controls.Add(this.cboGioiTinh);
            this.pnlMain.Controls.Add(this.cbbLoaiNgay);
            this.pnlMain.Controls.Add(this.lblTinh);
            this.pnlMain.Controls.Add(this.radCoKs);
            this.pnlMain.Controls.Add(this.cbbTinh);
            this.pnlMain.Controls.Add(this.lblHuyen);
            this.pnlMain.Controls.Add(this.lblHoTen);
            this.pnlMain.Controls.Add(this.cbbXa);
            this.pnlMain.Controls.Add(this.lblLoaiNgay);
            this.pnlMain.Controls.Add(this.radKhongKs);
            this.pnlMain.Controls.Add(this.lblGioiTinh);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(2, 37);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(351, 399);
            this.pnlMain.TabIndex = 47;
            // 
            // btnThoat
            // 
            this.btnThoat.BackColor = Color.Transparent;
            this.btnThoat.BackgroundImage = (Image)resources.GetObject("btnThoat.BackgroundImage");
            this.btnThoat.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnThoat.DialogResult = DialogResult.Cancel;
            this.btnThoat.FlatStyle = FlatStyle.Flat;
            this.btnThoat.Location = new Point(327, 9);
            this.btnThoat.Margin = new Padding(0);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new Size(20, 20);
            this.btnThoat.TabIndex = 283;
            this.btnThoat.UseVisualStyleBackColor = false;
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // txtHoVaTen
            // 
            this.txtHoVaTen.AutoSize = false;
            this.txtHoVaTen.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtHoVaTen.Location = new Point(162, 13);
            this.txtHoVaTen.MaxLength = 255;
            this.txtHoVaTen.Name = "txtHoVaTen";
            this.txtHoVaTen.Size = new Size(170, 22);
            this.txtHoVaTen.TabIndex = 285;
            // 
            // lblNgaySinh
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.lblNgaySinh.Appearance = appearance1;
            this.lblNgaySinh.AutoSize = true;
            this.lblNgaySinh.BackColorInternal = Color.Transparent;
            this.lblNgaySinh.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblNgaySinh.Location = new Point(91, 69);
            this.lblNgaySinh.Name = "lblNgaySinh";
            this.lblNgaySinh.Size = new Size(68, 19);
            this.lblNgaySinh.TabIndex = 292;
            this.lblNgaySinh.Text = "Ngày sinh:";
            // 
            // cbbHuyen
            // 
            appearance2.BackColor = Color.White;
            this.cbbHuyen.Appearance = appearance2;
            this.cbbHuyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbHuyen.AutoSize = false;
            this.cbbHuyen.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            this.cbbHuyen.BackColor = Color.White;
            this.cbbHuyen.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbbHuyen.Location = new Point(162, 155);
            this.cbbHuyen.Name = "cbbHuyen";
            this.cbbHuyen.NullText = "-- Chọn huyện --";
            this.cbbHuyen.Size = new Size(170, 22);
            this.cbbHuyen.TabIndex = 289;
            // 
            // gbxKetQua
            // 
            this.gbxKetQua.Controls.Add(this.lblMaJALRERO);
            this.gbxKetQua.Controls.Add(this.txtMaJALRERO);
            this.gbxKetQua.Controls.Add(this.cboTrangThai);
            this.gbxKetQua.Controls.Add(this.lblTrangThai);
            this.gbxKetQua.Location = new Point(4, 308);
            this.gbxKetQua.Name = "gbxKetQua";
            this.gbxKetQua.Size = new Size(328, 81);
            this.gbxKetQua.TabIndex = 300;
            this.gbxKetQua.TabStop = false;
            this.gbxKetQua.Text = "Kết quả";
            // 
            // lblMaJALRERO
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.lblMaJALRERO.Appearance = appearance3;
            this.lblMaJALRERO.AutoSize = true;
            this.lblMaJALRERO.BackColorInternal = Color.Transparent;
            this.lblMaJALRERO.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblMaJALRERO.Location = new Point(8, 22);
            this.lblMaJALRERO.Name = "lblMaJALRERO";
            this.lblMaJALRERO.Size = new Size(139, 19);
            this.lblMaJALRERO.TabIndex = 263;
            this.lblMaJALRERO.Text = "Mã số JALRERO:";
            // 
            // txtMaJALRERO
            // 
            this.txtMaJALRERO.AutoSize = false;
            this.txtMaJALRERO.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtMaJALRERO.Location = new Point(150, 21);
            this.txtMaJALRERO.MaxLength = 255;
            this.txtMaJALRERO.Name = "txtMaJALRERO";
            this.txtMaJALRERO.ReadOnly = true;
            this.txtMaJALRERO.Size = new Size(170, 22);
            this.txtMaJALRERO.TabIndex = 262;
            // 
            // cboTrangThai
            // 
            this.cboTrangThai.Enabled = false;
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = resources.GetObject("valueListItem1.DataValue");
            valueListItem2.DataValue = (short)1;
            valueListItem2.DisplayText = "Trạng thái 1";
            valueListItem3.DataValue = (short)2;
            valueListItem3.DisplayText = "Trạng thái 2";
            this.cboTrangThai.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2, valueListItem3 });
            this.cboTrangThai.Location = new Point(150, 49);
            this.cboTrangThai.Name = "cboTrangThai";
            this.cboTrangThai.Size = new Size(170, 21);
            this.cboTrangThai.TabIndex = 266;
            // 
            // lblTrangThai
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.lblTrangThai.Appearance = appearance4;
            this.lblTrangThai.AutoSize = true;
            this.lblTrangThai.BackColorInternal = Color.Transparent;
            this.lblTrangThai.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblTrangThai.Location = new Point(17, 50);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.Size = new Size(130, 19);
            this.lblTrangThai.TabIndex = 265;
            this.lblTrangThai.Text = "Trạng thái:";
            // 
            // lblXa
            // 
            appearance5.ImageHAlign = HAlign.Right;
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.lblXa.Appearance = appearance5;
            this.lblXa.AutoSize = true;
            this.lblXa.BackColorInternal = Color.Transparent;
            this.lblXa.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.lblXa.Location = new Point(102, 183);
            this.lblXa.Name = "lblXa";
            this.lblXa.Size = new Size(57, 19);
            this.lblXa.TabIndex = 297;
            this.lblXa.Text = "Xã:";
            // 
            // btnTraCuu
            // 
            appearance6.Image = resources.GetObject("appearance6.Image");
            this.btnTraCuu.Appearance = appearance6;
            this.btnTraCuu.Location = new Point(162, 268);
            this.btnTraCuu.Name = "btnTraCuu";
            this.btnTraCuu.Size = new Size(170, 35);
            this.btnTraCuu.TabIndex = 283;
            this.btnTraCuu.Text = "Tra cứu";
            this.btnTraCuu.Click += new EventHandler(this.BtnTraCuu_Click);
            // 
            // txtNgaySinh
            // 
            this.txtNgaySinh.AutoSize = false;
            this.txtNgaySinh.EditAs = EditAsType.String;
            this.txtNgaySinh.InputMask = "dd/MM/yyyy";
            this.txtNgaySinh.Location = new Point(162, 69);
            this.txtNgaySinh.Name = "txtNgaySinh";
            this.txtNgaySinh.Size = new Size(87, 22);
            this.txtNgaySinh.TabIndex = 284;
            this.txtNgaySinh.Text = "";
            // 
            // cboGioiTinh
            // 
            appearance7.BackColor = Color.White;
            this.cboGioiTinh.Appearance = appearance7;
            this.cboGioiTinh.AutoSize = false;
            this.cboGioiTinh.BackColor = Color.White;
            this.cboGioiTinh.DropDownStyle = DropDownStyle.DropDown;
            this.cboGioiTinh.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cboGioiTinh.Location = new Point(162, 97);
            this.cboGioiTinh.Name = "cboGioiTinh";
            this.cboGioiTinh.Size = new Size(87, 22);
            this.cboGioiTinh.TabIndex = 287;
            // 
            // cbbLoaiNgay
            // 
            appearance8.BackColor = Color.White;
            this.cbbLoaiNgay.Appearance = appearance8;
            this.cbbLoaiNgay.AutoSize = false;
            this.cbbLoaiNgay.BackColor = Color.White;
            this.cbbLoaiNgay.DropDownStyle = DropDownStyle.DropDown;
            this.cbbLoaiNgay.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem4.CheckState = CheckState.Checked;
            valueListItem4.DataValue = (short)0;
            valueListItem4.DisplayText = "Ngày/tháng/năm";
            valueListItem5.DataValue = (short)1;
            valueListItem5.DisplayText = "Tháng/năm";
            valueListItem6.DataValue = (short)2;
            valueListItem6.DisplayText = "Năm";
            this.cbbLoaiNgay.Items.AddRange(new ValueListItem[] { valueListItem4, valueListItem5, valueListItem6 });
            this.cbbLoaiNgay.Location = new Point(162, 41);
            this.cbbLoaiNgay.Name = "cbbLoaiNgay";
            this.cbbLoaiNgay.Size = new Size(170, 22);
            this.cbbLoaiNgay.TabIndex = 286;
            // 
            // lblTinh
            // 
            appearance9.ImageHAlign = HAlign.Right;
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.lblTinh.Appearance = appearance9;
            this.lblTinh.AutoSize = true;
            this.lblTinh.BackColorInternal = Color.Transparent;
            this.lblTinh.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblTinh.Location = new Point(90, 127);
            this.lblTinh.Name = "lblTinh";
            this.lblTinh.Size = new Size(69, 19);
            this.lblTinh.TabIndex = 294;
            this.lblTinh.Text = "Tỉnh:";
            // 
            // radCoKs
            // 
            this.radCoKs.AutoSize = true;
            this.radCoKs.Checked = true;
            this.radCoKs.Location = new Point(162, 218);
            this.radCoKs.Name = "radCoKs";
            this.radCoKs.Size = new Size(146, 17);
            this.radCoKs.TabIndex = 299;
            this.radCoKs.TabStop = true;
            this.radCoKs.Text = "Có KS";
            this.radCoKs.UseVisualStyleBackColor = true;
            // 
            // cbbTinh
            // 
            appearance10.BackColor = Color.White;
            this.cbbTinh.Appearance = appearance10;
            this.cbbTinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbTinh.AutoSize = false;
            this.cbbTinh.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            this.cbbTinh.BackColor = Color.White;
            this.cbbTinh.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbbTinh.Location = new Point(162, 127);
            this.cbbTinh.Name = "cbbTinh";
            this.cbbTinh.NullText = "-- Chọn tỉnh --";
            this.cbbTinh.Size = new Size(170, 22);
            this.cbbTinh.TabIndex = 288;
            // 
            // lblHuyen
            // 
            appearance11.ImageHAlign = HAlign.Right;
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.lblHuyen.Appearance = appearance11;
            this.lblHuyen.AutoSize = true;
            this.lblHuyen.BackColorInternal = Color.Transparent;
            this.lblHuyen.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblHuyen.Location = new Point(77, 155);
            this.lblHuyen.Name = "lblHuyen";
            this.lblHuyen.Size = new Size(82, 19);
            this.lblHuyen.TabIndex = 296;
            this.lblHuyen.Text = "Huyện:";
            // 
            // lblHoTen
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.lblHoTen.Appearance = appearance12;
            this.lblHoTen.AutoSize = true;
            this.lblHoTen.BackColorInternal = Color.Transparent;
            this.lblHoTen.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblHoTen.Location = new Point(111, 13);
            this.lblHoTen.Name = "lblHoTen";
            this.lblHoTen.Size = new Size(48, 19);
            this.lblHoTen.TabIndex = 291;
            this.lblHoTen.Text = "Họ tên:";
            // 
            // cbbXa
            // 
            appearance13.BackColor = Color.White;
            this.cbbXa.Appearance = appearance13;
            this.cbbXa.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbXa.AutoSize = false;
            this.cbbXa.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            this.cbbXa.BackColor = Color.White;
            this.cbbXa.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbbXa.Location = new Point(162, 183);
            this.cbbXa.Name = "cbbXa";
            this.cbbXa.NullText = "-- Chọn xã --";
            this.cbbXa.Size = new Size(170, 22);
            this.cbbXa.TabIndex = 290;
            // 
            // lblLoaiNgay
            // 
            appearance14.ImageHAlign = HAlign.Right;
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.lblLoaiNgay.Appearance = appearance14;
            this.lblLoaiNgay.AutoSize = true;
            this.lblLoaiNgay.BackColorInternal = Color.Transparent;
            this.lblLoaiNgay.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblLoaiNgay.Location = new Point(25, 41);
            this.lblLoaiNgay.Name = "lblLoaiNgay";
            this.lblLoaiNgay.Size = new Size(134, 19);
            this.lblLoaiNgay.TabIndex = 295;
            this.lblLoaiNgay.Text = "Loại ngày sinh:";
            // 
            // radKhongKs
            // 
            this.radKhongKs.AutoSize = true;
            this.radKhongKs.Location = new Point(162, 242);
            this.radKhongKs.Name = "radKhongKs";
            this.radKhongKs.Size = new Size(135, 17);
            this.radKhongKs.TabIndex = 298;
            this.radKhongKs.TabStop = true;
            this.radKhongKs.Text = "Không KS";
            this.radKhongKs.UseVisualStyleBackColor = true;
            // 
            // lblGioiTinh
            // 
            appearance15.ImageHAlign = HAlign.Right;
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.lblGioiTinh.Appearance = appearance15;
            this.lblGioiTinh.AutoSize = true;
            this.lblGioiTinh.BackColorInternal = Color.Transparent;
            this.lblGioiTinh.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.lblGioiTinh.Location = new Point(100, 97);
            this.lblGioiTinh.Name = "lblGioiTinh";
            this.lblGioiTinh.Size = new Size(59, 19);
            this.lblGioiTinh.TabIndex = 293;
            this.lblGioiTinh.Text = "Giới tính:";
            // 
            // FTraCuuMaSoJALRERO_DonLe
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 79, 158);
            this.ClientSize = new Size(355, 438);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblTieuDe);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FTraCuuMaSoJALRERO_DonLe";
            this.Padding = new Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tra cứu mã số JALRERO";
            this.Load += new EventHandler(this.FTraCuuMaSoJALRERO_DonLe_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((ISupportInitialize)this.txtHoVaTen).EndInit();
            ((ISupportInitialize)this.cbbHuyen).EndInit();
            this.gbxKetQua.ResumeLayout(false);
            this.gbxKetQua.PerformLayout();
            ((ISupportInitialize)this.txtMaJALRERO).EndInit();
            ((ISupportInitialize)this.cboTrangThai).EndInit();
            ((ISupportInitialize)this.cboGioiTinh).EndInit();
            ((ISupportInitialize)this.cbbLoaiNgay).EndInit();
            ((ISupportInitialize)this.cbbTinh).EndInit();
            ((ISupportInitialize)this.cbbXa).EndInit();
            this.ResumeLayout(false);
        }
    }
}
