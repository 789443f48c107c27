/*
 * Looks up one leave certificate through a gateway call, shows its fields in read-only labels, and
 * can export what is shown to a Word file. The caller either opens the form empty and searches by
 * hand, or passes search values to the second constructor, which runs the lookup at once and keeps
 * the record in GCN2_NoiDung_595. The labels are the shared state: TraCuuGiayChungNhan fills them,
 * and btnXuatWord_Click rebuilds the record from their text. The export button is enabled only
 * after a reply with the expected field count.
 */
using JALRERO.Core595.Domain.GCN2;
using JALRERO.Frm.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleDungChung
{
	public class FTraCuuGiayChungNhanNghiViecHuongJALRERO : Form
	{
		/// <summary>
		/// Set only by the parameterized constructor, and null when that lookup failed or its reply
		/// was malformed; a caller reads it after the dialog returns OK.
		/// </summary>
		public GCN2_NoiDung_595 GCN2_NoiDung_595 { get; set; }

		private IContainer components;

		private Label lbTitle;

		private Panel pnlChinh;

		private Button btnThoat;

		private Button btnTraCuu;

		private Button btnXuatWord;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSeri;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDenNgay;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTuNgay;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoJALRERO;
		private Panel pnlNoiDung;

		private Label lblNhapSoSeri;
		private Label lblNhapDenNgay;

		private Label lblNhapTuNgay;

		private Label lblNhapMaSoJALRERO;

		private RadioButton rdSoSeri;

		private RadioButton rdThongThuong;

		private GroupBox grbKetQua;

		private Button btnChon;

		private Label lblThongTin16;

		private Label lblSoKCB;
		private Label lblThongTin11;

		private Label lblChanDoan;

		private Label lblGioiTinh;
		private Label lblHoTen;

		private Label lblDenNgay;

		private Label lblTieuDeThongTin16;

		private Label lblTieuDeSoKCB;
		private Label lblTieuDeThongTin11;

		private Label lblTieuDeChanDoan;

		private Label lblTieuDeGioiTinh;

		private Label lblTieuDeHoTen;
		private Label lblTieuDeDenNgay;

		private Label lblTieuDeTuNgay;

		private Label lblTieuDeSoTheDRAROLOR;

		private Label lblTieuDeNgaySinh;

		private Label lblTieuDeDonViLamViec;

		private Label lblTieuDeSoNgayNghi;

		private Label lblTieuDeThongTin12;

		private Label lblTieuDeThongTin14;

		private Label lblTuNgay;

		private Label lblSoTheDRAROLOR;
		private Label lblNgaySinh;

		private Label lblDonViLamViec;

		private Label lblSoNgayNghi;

		private Label lblThongTin14;

		private Label lblThongTin12;

		private Label lblThongTin15;

		private Label lblTieuDeThongTin15;

		private Label lblSoLuuTru;

		private Panel pnlTimKiem;
		private Label lblTieuDeSoLuuTru;
		/// <summary>
		/// Standalone mode: the designer defaults leave the export button visible and the choose
		/// button hidden. A call with no arguments binds here rather than to the overload whose
		/// parameters all have defaults.
		/// </summary>
		public FTraCuuGiayChungNhanNghiViecHuongJALRERO()
		{
			InitializeComponent();
			this.XoaKetQua();
			UIControls.MoveObj(this.lbTitle, this);
		}

		/// <summary>
		/// Picker mode: export is hidden and the choose button is shown. The lookup runs inside the
		/// constructor, so the loading form and any error message appear before the dialog itself.
		/// A non-empty serial selects the serial radio, so a later search from the keyboard follows
		/// the serial rules.
		/// </summary>
		public FTraCuuGiayChungNhanNghiViecHuongJALRERO(string MaSoJALRERO = "", string TuNgay = "", string DenNgay = "", string SoSeri = "")
		{
			InitializeComponent();
			UIControls.MoveObj(this.lbTitle, this);
			this.XoaKetQua();
			this.btnXuatWord.Visible = false;
			this.btnChon.Visible = true;
			if (!string.IsNullOrEmpty(SoSeri))
			{
				this.rdSoSeri.Checked = true;
			}
			this.txtMaSoJALRERO.Text = MaSoJALRERO;
			this.txtTuNgay.Text = TuNgay;
			this.txtDenNgay.Text = DenNgay;
			this.txtSoSeri.Text = SoSeri;
			this.GCN2_NoiDung_595 = this.TraCuuGiayChungNhan(MaSoJALRERO, TuNgay, DenNgay, SoSeri);
		}

		/// <summary>
		/// Clears the 16 value labels; the caption labels are left as they are.
		/// </summary>
		private void XoaKetQua()
		{
			this.lblDenNgay.Text = "";
			this.lblNgaySinh.Text = "";
			this.lblTuNgay.Text = "";
			this.lblThongTin12.Text = "";
			this.lblThongTin16.Text = "";
			this.lblThongTin15.Text = "";
			this.lblChanDoan.Text = "";
			this.lblThongTin11.Text = "";
			this.lblDonViLamViec.Text = "";
			this.lblSoKCB.Text = "";
			this.lblThongTin14.Text = "";
			this.lblSoNgayNghi.Text = "";
			this.lblHoTen.Text = "";
			this.lblSoTheDRAROLOR.Text = "";
			this.lblGioiTinh.Text = "";
			this.lblSoLuuTru.Text = "";
		}

		/// <summary>
		/// Returns the record on success and null on any failure, after showing an error; partial
		/// label content from a failed parse is not cleared here, which is why ThucHienTraCuu
		/// clears first.
		/// </summary>
		private GCN2_NoiDung_595 TraCuuGiayChungNhan(string maSoJALRERO = "", string tuNgay = "", string denNgay = "", string soSeri = "")
		{
			this.btnXuatWord.Enabled = false;
			GCN2_NoiDung_595 result = null;
			// Mode flag for the gateway: 1 when a serial is given, otherwise 0.
			int num = string.IsNullOrEmpty(soSeri) ? 0 : 1;
			try
			{
				var text = "";
				try
				{
					ZThreadLoadingFrm.ShowForm(GetString(282534), null);
					text = JALRERO.Utils.ConnectGateway.TraCuuGiayChungNhanNghiViecHuongJALRERO(maSoJALRERO, tuNgay, denNgay, soSeri, num);
					ZThreadLoadingFrm.CloseForm();
				}
				catch (Exception ex)
				{
					// Closes the loading form before the exception leaves, so it is not left on
					// screen; the outer catch then logs again and shows the error.
					ZThreadLoadingFrm.CloseForm();
					LogFile.LogExceptionToFile(ex);
					throw ex;
				}

				if (!string.IsNullOrEmpty(text))
				{
					var array = text.Split('`');
					// The reply must split into exactly 17 fields, meaning 16 backticks; for
					// example 15 backticks gives 16 fields and is rejected.
					if (array.Count() != 17)
					{
						ZMessageNotify.OkError(GetString(282588), GetString(7760));
					}
					else
					{
						this.btnXuatWord.Enabled = true;
						// Field 1 is neither shown nor stored.
						this.lblSoLuuTru.Text = array[0];
						this.lblTuNgay.Text = array[2];
						this.lblDenNgay.Text = array[3];
						this.lblSoTheDRAROLOR.Text = array[4];
						this.lblHoTen.Text = array[5];
						this.lblNgaySinh.Text = array[6];
						this.lblGioiTinh.Text = array[7];
						this.lblDonViLamViec.Text = array[8];
						this.lblChanDoan.Text = array[9];
						this.lblSoNgayNghi.Text = array[10];
						this.lblThongTin11.Text = array[11];
						this.lblThongTin12.Text = array[12];
						this.lblSoKCB.Text = array[13];
						this.lblThongTin14.Text = array[14];
						this.lblThongTin15.Text = array[15];
						this.lblThongTin16.Text = array[16];
						// The record is built from the label text just set, so it matches what the
						// user sees. Both gender properties receive the same text, and a
						// non-integer day count makes Convert.ToInt32 throw into the outer catch.
						result = new GCN2_NoiDung_595
						{
							SoLuuTru = this.lblSoLuuTru.Text,
							TuNgay = this.lblTuNgay.Text,
							DenNgay = this.lblDenNgay.Text,
							SoTheDRAROLOR = this.lblSoTheDRAROLOR.Text,
							HoTen = this.lblHoTen.Text,
							NgaySinh = this.lblNgaySinh.Text,
							GioiTinh_ = this.lblGioiTinh.Text,
							TenGioiTinh = this.lblGioiTinh.Text,
							DonViLamViec = this.lblDonViLamViec.Text,
							ChanDoan = this.lblChanDoan.Text,
							SoNgayNghi_ = this.lblSoNgayNghi.Text
						};
						((ChungTu)result).SoNgayNghi = Convert.ToInt32(this.lblSoNgayNghi.Text);
						result.SoKCB = this.lblSoKCB.Text;
					}
				}
				else
				{
					ZMessageNotify.OkError(GetString(282588), GetString(7760));
				}
				return result;
			}
			catch (Exception ex2)
			{
				LogFile.LogExceptionToFile(ex2);
				ZMessageNotify.OkError(GetString(282588), GetString(7760));
				return null;
			}
		}

		/// <summary>
		/// Prefers RelativeSearchPath over BaseDirectory, then drops the last path segment. For
		/// example, "C:\App\" yields "C:\App", because the trailing separator counts as the end of
		/// the name.
		/// </summary>
		private string GetAppDirectory()
		{
			var currentDomain = AppDomain.CurrentDomain;
			string text = currentDomain.RelativeSearchPath ?? currentDomain.BaseDirectory;
			if (!Directory.Exists(Path.GetDirectoryName(text)))
			{
				throw new Exception(GetString(282660));
			}
			return Path.GetDirectoryName(text);
		}

		private void btnTraCuu_Click(object sender, EventArgs e)
		{
			this.ThucHienTraCuu();
		}

		/// <summary>
		/// Shared by the search button and the Enter key. The normal mode needs code, from-date and
		/// to-date; the serial mode needs code and serial, and the unused values are sent as empty
		/// strings. The returned record is discarded, so GCN2_NoiDung_595 keeps the value set by
		/// the constructor.
		/// </summary>
		private void ThucHienTraCuu()
		{
			this.XoaKetQua();
			this.btnXuatWord.Enabled = false;
			var text = this.txtMaSoJALRERO.Text.Trim();
			var text2 = this.txtTuNgay.Text.Trim();
			var text3 = this.txtDenNgay.Text.Trim();
			var text4 = this.txtSoSeri.Text.Trim();
			if (this.rdThongThuong.Checked)
			{
				if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text2) || string.IsNullOrEmpty(text3))
				{
					MessageBox.Show(GetString(282712), GetString(7760), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				this.TraCuuGiayChungNhan(text, text2, text3, string.Empty);
			}
			else
			{
				// With neither radio checked, nothing is searched.
				if (!this.rdSoSeri.Checked)
				{
					return;
				}
				if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text4))
				{
					MessageBox.Show(GetString(282818), GetString(7760), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				this.TraCuuGiayChungNhan(text, string.Empty, string.Empty, text4);
			}
		}

		/// <summary>
		/// Builds a fresh record from the labels, so it always reflects the last successful lookup.
		/// It writes the document into a time-named folder under the application directory, then
		/// offers a save dialog that copies the file with overwrite. Any exception, including a
		/// non-numeric day count, is logged and reported.
		/// </summary>
		private void btnXuatWord_Click(object sender, EventArgs e)
		{
			try
			{
				var text = this.GetAppDirectory() + GetString(282908) + StringUtil.TenFolderTheoThoiGian(DateTime.Now) + GetString(92258) + GetString(282948);
				var inforExportWord = new JALRERO.Utils.InforExportWord
				{
					TenCQBHXH = "",
					ChuKy = null,
					BarCode = null,
					Ngay = DateTime.Now.Day.ToString(),
					Thang = DateTime.Now.Month.ToString(),
					Nam = DateTime.Now.Year.ToString()
				};
				var gCN2_NoiDung_ = new GCN2_NoiDung_595
				{
					SoLuuTru = this.lblSoLuuTru.Text,
					TuNgay = this.lblTuNgay.Text,
					DenNgay = this.lblDenNgay.Text,
					SoTheDRAROLOR = this.lblSoTheDRAROLOR.Text,
					HoTen = this.lblHoTen.Text,
					NgaySinh = this.lblNgaySinh.Text,
					GioiTinh_ = this.lblGioiTinh.Text,
					TenGioiTinh = this.lblGioiTinh.Text,
					DonViLamViec = this.lblDonViLamViec.Text,
					ChanDoan = this.lblChanDoan.Text,
					SoNgayNghi_ = this.lblSoNgayNghi.Text
				};
				((ChungTu)gCN2_NoiDung_).SoNgayNghi = Convert.ToInt32(this.lblSoNgayNghi.Text);
				gCN2_NoiDung_.SoKCB = this.lblSoKCB.Text;
				var list = new List<GCN2_NoiDung_595>();
				list.Add(gCN2_NoiDung_);
				new JALRERO.Utils.OpenXMLGenerateWord().ExportWord<GCN2_NoiDung_595>(text, GetString(282972), inforExportWord, list);
				// Asks for a destination only when the generator actually produced the file.
				if (File.Exists(text))
				{
					using (var saveFileDialog = new SaveFileDialog())
					{
						saveFileDialog.FileName = Path.GetFileName(text);
						saveFileDialog.Filter = GetString(103502) + Path.GetExtension(text);
						saveFileDialog.Title = GetString(103520);
						if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
						{
							File.Copy(text, saveFileDialog.FileName, true);
							ZMessageNotify.OkInformation(GetString(282984), GetString(7760));
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex);
				ZMessageNotify.OkError(GetString(283036), GetString(100740));
				return;
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form even while a text
		/// box has focus.
		/// </summary>
		private void FTraCuuGiayChungNhanNghiViecHuongJALRERO_KeyUp(object sender, KeyEventArgs e)
		{
			var keyCode = e.KeyCode;
			if (keyCode == Keys.Return)
			{
				this.ThucHienTraCuu();
				return;
			}
			if (keyCode != Keys.Escape)
			{
				return;
			}
			this.Close();
		}

		/// <summary>
		/// OK tells the caller that GCN2_NoiDung_595 holds the chosen record.
		/// </summary>
		private void btnChon_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnThoat_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the search panel is docked at the top and the results group at the
		/// bottom. The export button starts disabled, the choose button starts hidden, and the
		/// normal-mode radio starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			var componentResourceManager = new ComponentResourceManager(typeof(FTraCuuGiayChungNhanNghiViecHuongJALRERO));
			this.lbTitle = new Label();
			this.pnlChinh = new Panel();
			this.pnlNoiDung = new Panel();
			this.btnXuatWord = new Button();
			this.grbKetQua = new GroupBox();
			this.lblSoLuuTru = new Label();
			this.lblTieuDeSoLuuTru = new Label();
			this.lblThongTin16 = new Label();
			this.lblSoKCB = new Label();
			this.lblThongTin11 = new Label();
			this.lblChanDoan = new Label();
			this.lblGioiTinh = new Label();
			this.lblHoTen = new Label();
			this.lblDenNgay = new Label();
			this.lblTieuDeThongTin16 = new Label();
			this.lblTieuDeSoKCB = new Label();
			this.lblTieuDeThongTin11 = new Label();
			this.lblTieuDeChanDoan = new Label();
			this.lblTieuDeGioiTinh = new Label();
			this.lblTieuDeHoTen = new Label();
			this.lblTieuDeDenNgay = new Label();
			this.lblTieuDeTuNgay = new Label();
			this.lblTieuDeSoTheDRAROLOR = new Label();
			this.lblTieuDeNgaySinh = new Label();
			this.lblTieuDeDonViLamViec = new Label();
			this.lblTieuDeSoNgayNghi = new Label();
			this.lblTieuDeThongTin12 = new Label();
			this.lblTieuDeThongTin14 = new Label();
			this.lblTuNgay = new Label();
			this.lblSoTheDRAROLOR = new Label();
			this.lblNgaySinh = new Label();
			this.lblDonViLamViec = new Label();
			this.lblSoNgayNghi = new Label();
			this.lblThongTin14 = new Label();
			this.lblThongTin12 = new Label();
			this.lblThongTin15 = new Label();
			this.lblTieuDeThongTin15 = new Label();
			this.rdSoSeri = new RadioButton();
			this.rdThongThuong = new RadioButton();
			this.lblNhapSoSeri = new Label();
			this.lblNhapDenNgay = new Label();
			this.lblNhapTuNgay = new Label();
			this.lblNhapMaSoJALRERO = new Label();
			this.txtMaSoJALRERO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnTraCuu = new Button();
			this.txtTuNgay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtDenNgay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtSoSeri = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnThoat = new Button();
			this.btnChon = new Button();
			this.pnlTimKiem = new Panel();
			this.pnlChinh.SuspendLayout();
			this.pnlNoiDung.SuspendLayout();
			this.grbKetQua.SuspendLayout();
			((ISupportInitialize)this.txtMaSoJALRERO).BeginInit();
			((ISupportInitialize)this.txtTuNgay).BeginInit();
			((ISupportInitialize)this.txtDenNgay).BeginInit();
			((ISupportInitialize)this.txtSoSeri).BeginInit();
			this.pnlTimKiem.SuspendLayout();
			base.SuspendLayout();
			this.lbTitle.BackColor = Color.FromArgb(0, 79, 158);
			this.lbTitle.Dock = DockStyle.Top;
			this.lbTitle.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbTitle.ForeColor = Color.White;
			this.lbTitle.Location = new Point(4, 4);
			this.lbTitle.Name = GetString(93546);
			this.lbTitle.Size = new Size(714, 31);
			this.lbTitle.TabIndex = 1;
			this.lbTitle.Text = GetString(283100);
			this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.pnlChinh.BackColor = Color.White;
			this.pnlChinh.Controls.Add(this.pnlNoiDung);
			this.pnlChinh.Dock = DockStyle.Fill;
			this.pnlChinh.Location = new Point(4, 35);
			this.pnlChinh.Name = GetString(8504);
			this.pnlChinh.Size = new Size(714, 433);
			this.pnlChinh.TabIndex = 2;
			this.pnlNoiDung.Controls.Add(this.grbKetQua);
			this.pnlNoiDung.Controls.Add(this.pnlTimKiem);
			this.pnlNoiDung.Dock = DockStyle.Fill;
			this.pnlNoiDung.Location = new Point(0, 0);
			this.pnlNoiDung.Name = GetString(98816);
			this.pnlNoiDung.Size = new Size(714, 433);
			this.pnlNoiDung.TabIndex = 41;
			this.btnXuatWord.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnXuatWord.BackColor = Color.FromArgb(0, 122, 206);
			this.btnXuatWord.Enabled = false;
			this.btnXuatWord.FlatAppearance.BorderSize = 0;
			this.btnXuatWord.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
			this.btnXuatWord.FlatStyle = FlatStyle.Flat;
			this.btnXuatWord.Font = new Font(GetString(8772), 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.btnXuatWord.ForeColor = Color.White;
			this.btnXuatWord.Image = (Image)componentResourceManager.GetObject(GetString(104838));
			this.btnXuatWord.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnXuatWord.Location = new Point(594, 250);
			this.btnXuatWord.Margin = new Padding(0);
			this.btnXuatWord.Name = GetString(104882);
			this.btnXuatWord.Size = new Size(111, 28);
			this.btnXuatWord.TabIndex = 37;
			this.btnXuatWord.Text = GetString(104914);
			this.btnXuatWord.TextAlign = ContentAlignment.MiddleRight;
			this.btnXuatWord.UseVisualStyleBackColor = false;
			this.btnXuatWord.Click += this.btnXuatWord_Click;
			this.grbKetQua.Controls.Add(this.lblSoLuuTru);
			this.grbKetQua.Controls.Add(this.btnXuatWord);
			this.grbKetQua.Controls.Add(this.btnChon);
			this.grbKetQua.Controls.Add(this.lblTieuDeSoLuuTru);
			this.grbKetQua.Controls.Add(this.lblThongTin16);
			this.grbKetQua.Controls.Add(this.lblSoKCB);
			this.grbKetQua.Controls.Add(this.lblThongTin11);
			this.grbKetQua.Controls.Add(this.lblChanDoan);
			this.grbKetQua.Controls.Add(this.lblGioiTinh);
			this.grbKetQua.Controls.Add(this.lblHoTen);
			this.grbKetQua.Controls.Add(this.lblDenNgay);
			this.grbKetQua.Controls.Add(this.lblTieuDeThongTin16);
			this.grbKetQua.Controls.Add(this.lblTieuDeSoKCB);
			this.grbKetQua.Controls.Add(this.lblTieuDeThongTin11);
			this.grbKetQua.Controls.Add(this.lblTieuDeChanDoan);
			this.grbKetQua.Controls.Add(this.lblTieuDeGioiTinh);
			this.grbKetQua.Controls.Add(this.lblTieuDeHoTen);
			this.grbKetQua.Controls.Add(this.lblTieuDeDenNgay);
			this.grbKetQua.Controls.Add(this.lblTieuDeTuNgay);
			this.grbKetQua.Controls.Add(this.lblTieuDeSoTheDRAROLOR);
			this.grbKetQua.Controls.Add(this.lblTieuDeNgaySinh);
			this.grbKetQua.Controls.Add(this.lblTieuDeDonViLamViec);
			this.grbKetQua.Controls.Add(this.lblTieuDeSoNgayNghi);
			this.grbKetQua.Controls.Add(this.lblTieuDeThongTin12);
			this.grbKetQua.Controls.Add(this.lblTieuDeThongTin14);
			this.grbKetQua.Controls.Add(this.lblTuNgay);
			this.grbKetQua.Controls.Add(this.lblSoTheDRAROLOR);
			this.grbKetQua.Controls.Add(this.lblNgaySinh);
			this.grbKetQua.Controls.Add(this.lblDonViLamViec);
			this.grbKetQua.Controls.Add(this.lblSoNgayNghi);
			this.grbKetQua.Controls.Add(this.lblThongTin14);
			this.grbKetQua.Controls.Add(this.lblThongTin12);
			this.grbKetQua.Controls.Add(this.lblThongTin15);
			this.grbKetQua.Controls.Add(this.lblTieuDeThongTin15);
			this.grbKetQua.Dock = DockStyle.Bottom;
			this.grbKetQua.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.grbKetQua.Location = new Point(0, 143);
			this.grbKetQua.Name = GetString(200100);
			this.grbKetQua.Size = new Size(714, 290);
			this.grbKetQua.TabIndex = 39;
			this.grbKetQua.TabStop = false;
			this.grbKetQua.Text = GetString(283212);
			this.lblSoLuuTru.AutoSize = true;
			this.lblSoLuuTru.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblSoLuuTru.Location = new Point(421, 209);
			this.lblSoLuuTru.Name = GetString(283246);
			this.lblSoLuuTru.Size = new Size(52, 17);
			this.lblSoLuuTru.TabIndex = 69;
			this.lblSoLuuTru.Text = GetString(195924);
			this.lblTieuDeSoLuuTru.AutoSize = true;
			this.lblTieuDeSoLuuTru.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeSoLuuTru.Location = new Point(354, 209);
			this.lblTieuDeSoLuuTru.Name = GetString(196012);
			this.lblTieuDeSoLuuTru.Size = new Size(61, 17);
			this.lblTieuDeSoLuuTru.TabIndex = 68;
			this.lblTieuDeSoLuuTru.Text = GetString(283270);
			this.lblTieuDeSoLuuTru.TextAlign = ContentAlignment.MiddleRight;
			this.lblThongTin16.AutoSize = true;
			this.lblThongTin16.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblThongTin16.Location = new Point(421, 183);
			this.lblThongTin16.Name = GetString(283294);
			this.lblThongTin16.Size = new Size(52, 17);
			this.lblThongTin16.TabIndex = 61;
			this.lblThongTin16.Text = GetString(195924);
			this.lblSoKCB.AutoSize = true;
			this.lblSoKCB.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblSoKCB.Location = new Point(421, 157);
			this.lblSoKCB.Name = GetString(283330);
			this.lblSoKCB.Size = new Size(52, 17);
			this.lblSoKCB.TabIndex = 62;
			this.lblSoKCB.Text = GetString(195924);
			this.lblThongTin11.AutoSize = true;
			this.lblThongTin11.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblThongTin11.Location = new Point(421, 131);
			this.lblThongTin11.Name = GetString(283354);
			this.lblThongTin11.Size = new Size(52, 17);
			this.lblThongTin11.TabIndex = 63;
			this.lblThongTin11.Text = GetString(195924);
			this.lblChanDoan.AutoSize = true;
			this.lblChanDoan.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblChanDoan.Location = new Point(421, 105);
			this.lblChanDoan.Name = GetString(283392);
			this.lblChanDoan.Size = new Size(52, 17);
			this.lblChanDoan.TabIndex = 64;
			this.lblChanDoan.Text = GetString(195924);
			this.lblGioiTinh.AutoSize = true;
			this.lblGioiTinh.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblGioiTinh.Location = new Point(421, 79);
			this.lblGioiTinh.Name = GetString(283422);
			this.lblGioiTinh.Size = new Size(52, 17);
			this.lblGioiTinh.TabIndex = 65;
			this.lblGioiTinh.Text = GetString(195924);
			this.lblHoTen.AutoSize = true;
			this.lblHoTen.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblHoTen.Location = new Point(421, 53);
			this.lblHoTen.Name = GetString(283450);
			this.lblHoTen.Size = new Size(52, 17);
			this.lblHoTen.TabIndex = 66;
			this.lblHoTen.Text = GetString(195924);
			this.lblDenNgay.AutoSize = true;
			this.lblDenNgay.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblDenNgay.Location = new Point(421, 27);
			this.lblDenNgay.Name = GetString(283472);
			this.lblDenNgay.Size = new Size(52, 17);
			this.lblDenNgay.TabIndex = 67;
			this.lblDenNgay.Text = GetString(195924);
			this.lblTieuDeThongTin16.AutoSize = true;
			this.lblTieuDeThongTin16.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeThongTin16.Location = new Point(316, 183);
			this.lblTieuDeThongTin16.Name = GetString(196372);
			this.lblTieuDeThongTin16.Size = new Size(99, 17);
			this.lblTieuDeThongTin16.TabIndex = 54;
			this.lblTieuDeThongTin16.Text = GetString(283498);
			this.lblTieuDeThongTin16.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeSoKCB.AutoSize = true;
			this.lblTieuDeSoKCB.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeSoKCB.Location = new Point(363, 157);
			this.lblTieuDeSoKCB.Name = GetString(195924);
			this.lblTieuDeSoKCB.Size = new Size(52, 17);
			this.lblTieuDeSoKCB.TabIndex = 55;
			this.lblTieuDeSoKCB.Text = GetString(283532);
			this.lblTieuDeSoKCB.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeThongTin11.AutoSize = true;
			this.lblTieuDeThongTin11.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeThongTin11.Location = new Point(302, 131);
			this.lblTieuDeThongTin11.Name = GetString(283550);
			this.lblTieuDeThongTin11.Size = new Size(113, 17);
			this.lblTieuDeThongTin11.TabIndex = 56;
			this.lblTieuDeThongTin11.Text = GetString(283568);
			this.lblTieuDeThongTin11.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeChanDoan.AutoSize = true;
			this.lblTieuDeChanDoan.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeChanDoan.Location = new Point(345, 105);
			this.lblTieuDeChanDoan.Name = GetString(283604);
			this.lblTieuDeChanDoan.Size = new Size(70, 17);
			this.lblTieuDeChanDoan.TabIndex = 57;
			this.lblTieuDeChanDoan.Text = GetString(283622);
			this.lblTieuDeChanDoan.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeGioiTinh.AutoSize = true;
			this.lblTieuDeGioiTinh.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeGioiTinh.Location = new Point(356, 79);
			this.lblTieuDeGioiTinh.Name = GetString(196460);
			this.lblTieuDeGioiTinh.Size = new Size(59, 17);
			this.lblTieuDeGioiTinh.TabIndex = 58;
			this.lblTieuDeGioiTinh.Text = GetString(241572);
			this.lblTieuDeGioiTinh.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeHoTen.AutoSize = true;
			this.lblTieuDeHoTen.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeHoTen.Location = new Point(365, 53);
			this.lblTieuDeHoTen.Name = GetString(195468);
			this.lblTieuDeHoTen.Size = new Size(50, 17);
			this.lblTieuDeHoTen.TabIndex = 59;
			this.lblTieuDeHoTen.Text = GetString(283650);
			this.lblTieuDeHoTen.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeDenNgay.AutoSize = true;
			this.lblTieuDeDenNgay.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeDenNgay.Location = new Point(349, 27);
			this.lblTieuDeDenNgay.Name = GetString(195874);
			this.lblTieuDeDenNgay.Size = new Size(66, 17);
			this.lblTieuDeDenNgay.TabIndex = 60;
			this.lblTieuDeDenNgay.Text = GetString(283668);
			this.lblTieuDeDenNgay.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeTuNgay.AutoSize = true;
			this.lblTieuDeTuNgay.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeTuNgay.Location = new Point(65, 27);
			this.lblTieuDeTuNgay.Name = GetString(195720);
			this.lblTieuDeTuNgay.Size = new Size(58, 17);
			this.lblTieuDeTuNgay.TabIndex = 38;
			this.lblTieuDeTuNgay.Text = GetString(283690);
			this.lblTieuDeTuNgay.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeSoTheDRAROLOR.AutoSize = true;
			this.lblTieuDeSoTheDRAROLOR.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeSoTheDRAROLOR.Location = new Point(71, 53);
			this.lblTieuDeSoTheDRAROLOR.Name = GetString(195688);
			this.lblTieuDeSoTheDRAROLOR.Size = new Size(52, 17);
			this.lblTieuDeSoTheDRAROLOR.TabIndex = 39;
			this.lblTieuDeSoTheDRAROLOR.Text = GetString(283710);
			this.lblTieuDeSoTheDRAROLOR.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeNgaySinh.AutoSize = true;
			this.lblTieuDeNgaySinh.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeNgaySinh.Location = new Point(54, 79);
			this.lblTieuDeNgaySinh.Name = GetString(196284);
			this.lblTieuDeNgaySinh.Size = new Size(69, 17);
			this.lblTieuDeNgaySinh.TabIndex = 40;
			this.lblTieuDeNgaySinh.Text = GetString(241596);
			this.lblTieuDeNgaySinh.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeDonViLamViec.AutoSize = true;
			this.lblTieuDeDonViLamViec.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeDonViLamViec.Location = new Point(52, 105);
			this.lblTieuDeDonViLamViec.Name = GetString(196588);
			this.lblTieuDeDonViLamViec.Size = new Size(71, 17);
			this.lblTieuDeDonViLamViec.TabIndex = 41;
			this.lblTieuDeDonViLamViec.Text = GetString(283728);
			this.lblTieuDeDonViLamViec.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeSoNgayNghi.AutoSize = true;
			this.lblTieuDeSoNgayNghi.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeSoNgayNghi.Location = new Point(36, 131);
			this.lblTieuDeSoNgayNghi.Name = GetString(283754);
			this.lblTieuDeSoNgayNghi.Size = new Size(87, 17);
			this.lblTieuDeSoNgayNghi.TabIndex = 42;
			this.lblTieuDeSoNgayNghi.Text = GetString(283772);
			this.lblTieuDeSoNgayNghi.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeThongTin12.AutoSize = true;
			this.lblTieuDeThongTin12.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeThongTin12.Location = new Point(25, 157);
			this.lblTieuDeThongTin12.Name = GetString(168188);
			this.lblTieuDeThongTin12.Size = new Size(98, 17);
			this.lblTieuDeThongTin12.TabIndex = 43;
			this.lblTieuDeThongTin12.Text = GetString(283802);
			this.lblTieuDeThongTin12.TextAlign = ContentAlignment.MiddleRight;
			this.lblTieuDeThongTin14.AutoSize = true;
			this.lblTieuDeThongTin14.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeThongTin14.Location = new Point(37, 183);
			this.lblTieuDeThongTin14.Name = GetString(195584);
			this.lblTieuDeThongTin14.Size = new Size(86, 17);
			this.lblTieuDeThongTin14.TabIndex = 44;
			this.lblTieuDeThongTin14.Text = GetString(283834);
			this.lblTieuDeThongTin14.TextAlign = ContentAlignment.MiddleRight;
			this.lblTuNgay.AutoSize = true;
			this.lblTuNgay.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblTuNgay.Location = new Point(128, 27);
			this.lblTuNgay.Name = GetString(283862);
			this.lblTuNgay.Size = new Size(52, 17);
			this.lblTuNgay.TabIndex = 46;
			this.lblTuNgay.Text = GetString(168698);
			this.lblSoTheDRAROLOR.AutoSize = true;
			this.lblSoTheDRAROLOR.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblSoTheDRAROLOR.Location = new Point(128, 53);
			this.lblSoTheDRAROLOR.Name = GetString(283886);
			this.lblSoTheDRAROLOR.Size = new Size(52, 17);
			this.lblSoTheDRAROLOR.TabIndex = 47;
			this.lblSoTheDRAROLOR.Text = GetString(168698);
			this.lblNgaySinh.AutoSize = true;
			this.lblNgaySinh.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblNgaySinh.Location = new Point(128, 79);
			this.lblNgaySinh.Name = GetString(283908);
			this.lblNgaySinh.Size = new Size(52, 17);
			this.lblNgaySinh.TabIndex = 48;
			this.lblNgaySinh.Text = GetString(168698);
			this.lblDonViLamViec.AutoSize = true;
			this.lblDonViLamViec.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblDonViLamViec.Location = new Point(128, 105);
			this.lblDonViLamViec.Name = GetString(283936);
			this.lblDonViLamViec.Size = new Size(52, 17);
			this.lblDonViLamViec.TabIndex = 49;
			this.lblDonViLamViec.Text = GetString(168698);
			this.lblSoNgayNghi.AutoSize = true;
			this.lblSoNgayNghi.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblSoNgayNghi.Location = new Point(128, 131);
			this.lblSoNgayNghi.Name = GetString(283964);
			this.lblSoNgayNghi.Size = new Size(52, 17);
			this.lblSoNgayNghi.TabIndex = 50;
			this.lblSoNgayNghi.Text = GetString(168698);
			this.lblThongTin14.AutoSize = true;
			this.lblThongTin14.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblThongTin14.Location = new Point(128, 183);
			this.lblThongTin14.Name = GetString(283996);
			this.lblThongTin14.Size = new Size(52, 17);
			this.lblThongTin14.TabIndex = 51;
			this.lblThongTin14.Text = GetString(168698);
			this.lblThongTin12.AutoSize = true;
			this.lblThongTin12.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblThongTin12.Location = new Point(128, 157);
			this.lblThongTin12.Name = GetString(284026);
			this.lblThongTin12.Size = new Size(52, 17);
			this.lblThongTin12.TabIndex = 52;
			this.lblThongTin12.Text = GetString(168698);
			this.lblThongTin15.AutoSize = true;
			this.lblThongTin15.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold);
			this.lblThongTin15.Location = new Point(129, 209);
			this.lblThongTin15.Name = GetString(284060);
			this.lblThongTin15.Size = new Size(52, 17);
			this.lblThongTin15.TabIndex = 53;
			this.lblThongTin15.Text = GetString(168698);
			this.lblTieuDeThongTin15.AutoSize = true;
			this.lblTieuDeThongTin15.Font = new Font(GetString(7632), 9.75f);
			this.lblTieuDeThongTin15.Location = new Point(30, 209);
			this.lblTieuDeThongTin15.Name = GetString(284094);
			this.lblTieuDeThongTin15.Size = new Size(93, 17);
			this.lblTieuDeThongTin15.TabIndex = 45;
			this.lblTieuDeThongTin15.Text = GetString(284112);
			this.lblTieuDeThongTin15.TextAlign = ContentAlignment.MiddleRight;
			this.rdSoSeri.AutoSize = true;
			this.rdSoSeri.Font = new Font(GetString(8772), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.rdSoSeri.ForeColor = Color.FromArgb(0, 0, 192);
			this.rdSoSeri.Location = new Point(13, 42);
			this.rdSoSeri.Name = GetString(284144);
			this.rdSoSeri.Size = new Size(369, 20);
			this.rdSoSeri.TabIndex = 38;
			this.rdSoSeri.Text = GetString(284164);
			this.rdSoSeri.UseVisualStyleBackColor = true;
			this.rdThongThuong.AutoSize = true;
			this.rdThongThuong.Checked = true;
			this.rdThongThuong.Font = new Font(GetString(8772), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.rdThongThuong.ForeColor = Color.FromArgb(0, 0, 192);
			this.rdThongThuong.Location = new Point(13, 13);
			this.rdThongThuong.Name = GetString(284262);
			this.rdThongThuong.Size = new Size(389, 20);
			this.rdThongThuong.TabIndex = 37;
			this.rdThongThuong.TabStop = true;
			this.rdThongThuong.Text = GetString(284282);
			this.rdThongThuong.UseVisualStyleBackColor = true;
			this.lblNhapSoSeri.AutoSize = true;
			this.lblNhapSoSeri.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblNhapSoSeri.ForeColor = Color.Black;
			this.lblNhapSoSeri.Location = new Point(456, 74);
			this.lblNhapSoSeri.Name = GetString(99792);
			this.lblNhapSoSeri.Size = new Size(61, 16);
			this.lblNhapSoSeri.TabIndex = 34;
			this.lblNhapSoSeri.Text = GetString(284386);
			this.lblNhapDenNgay.AutoSize = true;
			this.lblNhapDenNgay.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblNhapDenNgay.ForeColor = Color.Black;
			this.lblNhapDenNgay.Location = new Point(343, 74);
			this.lblNhapDenNgay.Name = GetString(99922);
			this.lblNhapDenNgay.Size = new Size(65, 16);
			this.lblNhapDenNgay.TabIndex = 33;
			this.lblNhapDenNgay.Text = GetString(169802);
			this.lblNhapTuNgay.AutoSize = true;
			this.lblNhapTuNgay.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblNhapTuNgay.ForeColor = Color.Black;
			this.lblNhapTuNgay.Location = new Point(230, 74);
			this.lblNhapTuNgay.Name = GetString(8448);
			this.lblNhapTuNgay.Size = new Size(57, 16);
			this.lblNhapTuNgay.TabIndex = 32;
			this.lblNhapTuNgay.Text = GetString(169380);
			this.lblNhapMaSoJALRERO.AutoSize = true;
			this.lblNhapMaSoJALRERO.Font = new Font(GetString(8772), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.lblNhapMaSoJALRERO.ForeColor = Color.Black;
			this.lblNhapMaSoJALRERO.Location = new Point(10, 74);
			this.lblNhapMaSoJALRERO.Name = GetString(8700);
			this.lblNhapMaSoJALRERO.Size = new Size(202, 16);
			this.lblNhapMaSoJALRERO.TabIndex = 31;
			this.lblNhapMaSoJALRERO.Text = GetString(284408);
			this.txtMaSoJALRERO.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtMaSoJALRERO.Location = new Point(10, 98);
			this.txtMaSoJALRERO.MaxLength = 50;
			this.txtMaSoJALRERO.Name = GetString(284470);
			this.txtMaSoJALRERO.Size = new Size(208, 26);
			this.txtMaSoJALRERO.TabIndex = 23;
			this.btnTraCuu.BackColor = Color.FromArgb(0, 79, 158);
			this.btnTraCuu.FlatStyle = FlatStyle.Flat;
			this.btnTraCuu.Font = new Font(GetString(7632), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnTraCuu.ForeColor = Color.White;
			this.btnTraCuu.Location = new Point(611, 96);
			this.btnTraCuu.Name = GetString(235272);
			this.btnTraCuu.Size = new Size(87, 28);
			this.btnTraCuu.TabIndex = 5;
			this.btnTraCuu.Text = GetString(235296);
			this.btnTraCuu.UseVisualStyleBackColor = false;
			this.btnTraCuu.Click += this.btnTraCuu_Click;
			this.txtTuNgay.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtTuNgay.Location = new Point(230, 98);
			this.txtTuNgay.MaxLength = 50;
			this.txtTuNgay.Name = GetString(284490);
			this.txtTuNgay.NullText = GetString(172878);
			this.txtTuNgay.Size = new Size(101, 26);
			this.txtTuNgay.TabIndex = 25;
			this.txtDenNgay.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDenNgay.Location = new Point(343, 98);
			this.txtDenNgay.MaxLength = 50;
			this.txtDenNgay.Name = GetString(284514);
			this.txtDenNgay.NullText = GetString(172878);
			this.txtDenNgay.Size = new Size(101, 26);
			this.txtDenNgay.TabIndex = 27;
			this.txtSoSeri.Font = new Font(GetString(7632), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtSoSeri.Location = new Point(456, 98);
			this.txtSoSeri.MaxLength = 50;
			this.txtSoSeri.Name = GetString(284540);
			this.txtSoSeri.Size = new Size(149, 26);
			this.txtSoSeri.TabIndex = 29;
			this.btnThoat.BackColor = Color.Transparent;
			this.btnThoat.BackgroundImage = (Image)componentResourceManager.GetObject(GetString(9304));
			this.btnThoat.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnThoat.DialogResult = DialogResult.Cancel;
			this.btnThoat.FlatStyle = FlatStyle.Flat;
			this.btnThoat.Location = new Point(693, 5);
			this.btnThoat.Margin = new Padding(0);
			this.btnThoat.Name = GetString(9356);
			this.btnThoat.Size = new Size(20, 20);
			this.btnThoat.TabIndex = 26;
			this.btnThoat.UseVisualStyleBackColor = false;
			this.btnThoat.Click += this.btnThoat_Click;
			this.btnChon.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnChon.BackColor = Color.FromArgb(0, 122, 206);
			this.btnChon.FlatAppearance.BorderSize = 0;
			this.btnChon.FlatAppearance.MouseOverBackColor = Color.FromArgb(150, 64, 0);
			this.btnChon.FlatStyle = FlatStyle.Flat;
			this.btnChon.Font = new Font(GetString(8772), 9f, FontStyle.Regular, GraphicsUnit.Point, 163);
			this.btnChon.ForeColor = Color.White;
			this.btnChon.Image = JALRERO.Frm.Properties.Resources.s3MbS7cfkq();
			this.btnChon.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnChon.Location = new Point(8, 250);
			this.btnChon.Margin = new Padding(0);
			this.btnChon.Name = GetString(284568);
			this.btnChon.Size = new Size(99, 28);
			this.btnChon.TabIndex = 37;
			this.btnChon.Text = GetString(284596);
			this.btnChon.TextAlign = ContentAlignment.MiddleRight;
			this.btnChon.UseVisualStyleBackColor = false;
			this.btnChon.Visible = false;
			this.btnChon.Click += this.btnChon_Click;
			this.pnlTimKiem.Controls.Add(this.rdThongThuong);
			this.pnlTimKiem.Controls.Add(this.txtSoSeri);
			this.pnlTimKiem.Controls.Add(this.txtDenNgay);
			this.pnlTimKiem.Controls.Add(this.txtTuNgay);
			this.pnlTimKiem.Controls.Add(this.rdSoSeri);
			this.pnlTimKiem.Controls.Add(this.btnTraCuu);
			this.pnlTimKiem.Controls.Add(this.txtMaSoJALRERO);
			this.pnlTimKiem.Controls.Add(this.lblNhapSoSeri);
			this.pnlTimKiem.Controls.Add(this.lblNhapMaSoJALRERO);
			this.pnlTimKiem.Controls.Add(this.lblNhapDenNgay);
			this.pnlTimKiem.Controls.Add(this.lblNhapTuNgay);
			this.pnlTimKiem.Dock = DockStyle.Top;
			this.pnlTimKiem.Location = new Point(0, 0);
			this.pnlTimKiem.Name = GetString(284622);
			this.pnlTimKiem.Size = new Size(714, 132);
			this.pnlTimKiem.TabIndex = 40;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(0, 79, 158);
			base.ClientSize = new Size(722, 472);
			base.Controls.Add(this.btnThoat);
			base.Controls.Add(this.pnlChinh);
			base.Controls.Add(this.lbTitle);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject(GetString(93962));
			base.KeyPreview = true;
			base.Name = GetString(284648);
			base.Padding = new Padding(4);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = GetString(193146);
			base.KeyUp += this.FTraCuuGiayChungNhanNghiViecHuongJALRERO_KeyUp;
			this.pnlChinh.ResumeLayout(false);
			this.pnlNoiDung.ResumeLayout(false);
			this.grbKetQua.ResumeLayout(false);
			this.grbKetQua.PerformLayout();
			((ISupportInitialize)this.txtMaSoJALRERO).EndInit();
			((ISupportInitialize)this.txtTuNgay).EndInit();
			((ISupportInitialize)this.txtDenNgay).EndInit();
			((ISupportInitialize)this.txtSoSeri).EndInit();
			this.pnlTimKiem.ResumeLayout(false);
			this.pnlTimKiem.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Every caption, message, path piece and control name in this form is fetched through this
		/// id lookup.
		/// </summary>
		internal static string GetString(int id)
		{
			return (string)RuntimeSupport.HiddenStrings.Get(id);
		}
	}
}
