/*
 * A fixed-size, borderless dialog lets the user pick one file, shows its path and choose one of
 * two modes. Picking a file fills both the read-only path box and Filename. Confirming needs a
 * path, sets AddNew from the chosen mode and closes with OK, while cancelling closes with Cancel.
 * Enter, Escape and F3 trigger confirm, cancel and open, and callers read Filename and AddNew
 * after an OK result.
 */
namespace JALRERO.Frm
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	
	/// <summary>
	/// Giao diện nhập thông tin
	/// </summary>
	public class FReadXMLTong : FGiaoDienMau
	{
		public FReadXMLTong()
		{
			this.InitializeComponent();
		}

		private void btnMoFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Filter = GetString(92944);
			openFileDialog.Multiselect = false;
			openFileDialog.Title = UnicodeConverter.ShouldConvertUnicodeToTCVN(GetString(92978), System.Drawing.SystemFonts.CaptionFont.SystemFontName);
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			try
			{
				// Files over 25,000,000 bytes get a warning and leave the current path unchanged.
				// The extension test lowercases first, so case does not matter, and a file failing
				// it is ignored without any message.
				if (new FileInfo(openFileDialog.FileName).Length > 25000000L)
				{
					ZMessageNotify.OkWarning(GetString(93030), GetString(7760));
				}
				else if (Path.GetExtension(openFileDialog.FileName).ToLower().Contains(GetString(93018)))
				{
					this.txtFilePath.Text = openFileDialog.FileName;
					this.Filename = openFileDialog.FileName;
				}
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void btnHuy_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void btnTongHop_Click(object sender, System.EventArgs e)
		{
			// Only the text box is checked, which is safe because the open handler sets it
			// together with Filename.
			if (string.IsNullOrEmpty(this.txtFilePath.Text))
			{
				ZMessageNotify.OkWarning(GetString(93166), GetString(7760));
				return;
			}
			// Index 0 is the first option item, checked by default in InitializeComponent, so
			// AddNew is true unless the user picks the other item.
			this.AddNew = this.optCheDo.CheckedIndex == 0;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if (keyData == Keys.Return)
				{
					this.btnTongHop.PerformClick();
				}
				else if (keyData == Keys.Escape)
				{
					this.btnHuy.PerformClick();
				}
				else if (keyData == Keys.F3)
				{
					this.btnMoFile.PerformClick();
				}
				// The key still goes to the base handler after the button click, so normal key
				// processing continues.
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception exception_)
			{
				ShowLogWinForm.ShowException_MessageBox(exception_, false, "");
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}//ProcessCmdKey

		/// <summary>
		/// Hủy đối tượng
		/// </summary>
		/// <param name="disposing">đặt true nếu bạn muốn loại trừ các tài nguyên được quản lý </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}//Dispose

		/// <summary>
		/// Thiết kế giao diện
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FReadXMLTong));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			ValueListItem valueListItem = new ValueListItem();
			ValueListItem valueListItem2 = new ValueListItem();
			this.btnHuy = new UltraButton();
			this.btnTongHop = new UltraButton();
			this.btnMoFile = new UltraButton();
			this.txtFilePath = new UltraTextEditor();
			this.lblXmlTong = new UltraLabel();
			this.pnlMain = new UltraPanel();
			this.grpMain = new UltraGroupBox();
			this.optCheDo = new UltraOptionSet();
			((ISupportInitialize)this.txtFilePath).BeginInit();
			this.pnlMain.ClientArea.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((ISupportInitialize)this.grpMain).BeginInit();
			this.grpMain.SuspendLayout();
			((ISupportInitialize)this.optCheDo).BeginInit();
			this.SuspendLayout();
			appearance.Image = componentResourceManager.GetObject(GetString(93236));
			this.btnHuy.Appearance = appearance;
			this.btnHuy.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnHuy.Location = new System.Drawing.Point(214, 153);
			this.btnHuy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnHuy.Name = "btn_huy";
			this.btnHuy.Size = new System.Drawing.Size(144, 31);
			this.btnHuy.TabIndex = 13;
			this.btnHuy.Text = GetString(93294);
			this.btnHuy.Click += new System.EventHandler(this.btnHuy_Click);
			appearance2.Image = componentResourceManager.GetObject("resource2");
			this.btnTongHop.Appearance = appearance2;
			this.btnTongHop.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnTongHop.Location = new System.Drawing.Point(64, 153);
			this.btnTongHop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnTongHop.Name = "btn_tong_hop";
			this.btnTongHop.Size = new System.Drawing.Size(144, 31);
			this.btnTongHop.TabIndex = 12;
			this.btnTongHop.Text = GetString(93380);
			this.btnTongHop.Click += new System.EventHandler(this.btnTongHop_Click);
			appearance3.Image = componentResourceManager.GetObject("resource3");
			this.btnMoFile.Appearance = appearance3;
			this.btnMoFile.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnMoFile.Location = new System.Drawing.Point(274, 66);
			this.btnMoFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnMoFile.Name = "btn_mo_file";
			this.btnMoFile.Size = new System.Drawing.Size(122, 26);
			this.btnMoFile.TabIndex = 11;
			this.btnMoFile.Text = GetString(93490);
			this.btnMoFile.Click += new System.EventHandler(this.btnMoFile_Click);
			this.txtFilePath.Location = new System.Drawing.Point(26, 67);
			this.txtFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtFilePath.Name = "txt_file_path";
			this.txtFilePath.ReadOnly = true;
			this.txtFilePath.Size = new System.Drawing.Size(242, 26);
			this.txtFilePath.TabIndex = 10;
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BackColor2 = System.Drawing.Color.Transparent;
			this.lblXmlTong.Appearance = appearance4;
			this.lblXmlTong.AutoSize = true;
			this.lblXmlTong.Font = new System.Drawing.Font("Segoe UI", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblXmlTong.Location = new System.Drawing.Point(5, 36);
			this.lblXmlTong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblXmlTong.Name = "lbl_xml_tong";
			this.lblXmlTong.Size = new System.Drawing.Size(237, 22);
			this.lblXmlTong.TabIndex = 9;
			this.lblXmlTong.Text = GetString(93562);
			this.pnlMain.ClientArea.Controls.Add(this.grpMain);
			this.pnlMain.Cursor = Cursors.Default;
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Font = new System.Drawing.Font("Segoe UI", 9.75f);
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlMain.Name = "ultraPanel2";
			this.pnlMain.Size = new System.Drawing.Size(422, 194);
			this.pnlMain.TabIndex = 24;
			appearance5.FontData.SizeInPoints = 14f;
			this.grpMain.Appearance = appearance5;
			this.grpMain.Controls.Add(this.btnTongHop);
			this.grpMain.Controls.Add(this.optCheDo);
			this.grpMain.Controls.Add(this.btnHuy);
			this.grpMain.Controls.Add(this.txtFilePath);
			this.grpMain.Controls.Add(this.lblXmlTong);
			this.grpMain.Controls.Add(this.btnMoFile);
			this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpMain.Location = new System.Drawing.Point(0, 0);
			this.grpMain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.grpMain.Name = "ultra_group_box_1";
			this.grpMain.Size = new System.Drawing.Size(422, 194);
			this.grpMain.TabIndex = 17;
			this.grpMain.Text = GetString(93712);
			this.grpMain.ViewStyle = GroupBoxViewStyle.Office2003;
			this.optCheDo.BackColor = System.Drawing.Color.Transparent;
			this.optCheDo.BackColorInternal = System.Drawing.Color.Transparent;
			this.optCheDo.CheckedIndex = 0;
			valueListItem.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem.DataValue = GetString(93752);
			valueListItem.DisplayText = GetString(93780);
			valueListItem2.DataValue = GetString(93828);
			valueListItem2.DisplayText = GetString(93860);
			this.optCheDo.Items.AddRange(new ValueListItem[]
			{
				valueListItem,
				valueListItem2
			});
			this.optCheDo.Location = new System.Drawing.Point(26, 101);
			this.optCheDo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.optCheDo.Name = "ultraOptionSet2";
			this.optCheDo.Size = new System.Drawing.Size(370, 43);
			this.optCheDo.TabIndex = 6;
			this.optCheDo.Text = GetString(93780);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(422, 194);
			this.Controls.Add(this.pnlMain);
			this.Cursor = Cursors.Default;
			this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("icon");
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(422, 194);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(422, 194);
			this.Name = "FReadXMLTong";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = GetString(94014);
			((ISupportInitialize)this.txtFilePath).EndInit();
			this.pnlMain.ClientArea.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			((ISupportInitialize)this.grpMain).EndInit();
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			((ISupportInitialize)this.optCheDo).EndInit();
			this.ResumeLayout(false);
		}//InitializeComponent

		/// <summary>
		/// All captions, messages and the dialog filter come from this lookup by numeric id.
		/// </summary>
		private static string GetString(int id)
		{
			return RuntimeSupport.HiddenStrings.Get(id);
		}

		/// <summary>
		/// Lấy giá trị hoặc đặt tên file
		/// </summary>
		public string Filename
		{
			get
			{
				return this.filename;
			}
			set
			{
				this.filename = value;
			}
		} // Filename

		/// <summary>
		/// true nếu mục chọn đầu tiên (thêm mới) được chọn
		/// </summary>
		public bool AddNew
		{
			get
			{
				return this.addNew;
			}
			private set
			{
				this.addNew = value;
			}
		}

		/// <summary>
		/// Stays false until the confirm handler runs.
		/// </summary>
		private bool addNew;

		private string filename;

		private IContainer components;

		private UltraButton btnHuy;

		private UltraButton btnTongHop;

		private UltraButton btnMoFile;

		private UltraTextEditor txtFilePath;

		private UltraLabel lblXmlTong;

		private UltraPanel pnlMain;

		private UltraGroupBox grpMain;

		private UltraOptionSet optCheDo;
	}
}
