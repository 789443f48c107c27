/*
 * Borderless dialog that looks up a C12 statement for a chosen month and year and exports it to
 * Excel. Look up resolves the agency code, fetches a table through API_Service.GetC12, shows it in
 * the grid and caches it. Export fills a copied workbook template from the cached first row and
 * opens the file, so it is enabled only after a lookup that returned data.
 */
using JALRERO.Core595.DanhMuc;
using JALRERO.Frm.Utils;
using JALRERO.Interfaces595;
using FX.Core;
using OfficeOpenXml;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleHeThong
{
	public class FTraCuuC12HN_New : Form
	{
		private DataTable dtmaster = new DataTable();

		/// <summary>
		/// dtThang and dtNam record the month and year of the cached lookup, so changing the combos
		/// afterwards does not change what is exported.
		/// </summary>
		private string dtThang = "";

		private string dtNam = "";

		private IContainer components = null;

		private Button btClose;

		private ComboBox cbThang;

		private ComboBox cbNam;

		private Label label1;

		private Label label2;

		private Label label4;

		private Button bttInPDF;

		private DataGridView dg;

		private Button ListButton;

		private Panel panel1;

		private Label label5;

		public FTraCuuC12HN_New()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each non-empty cell in A1:O41 is read as a column name and replaced by that column's
		/// value in dt.Rows[0]. An unknown name throws and is swallowed, and an empty value is
		/// skipped; both leave the template text in place.
		/// </summary>
		private void Xls(DataTable dt, string month, string year)
		{
			ZThreadLoadingFrm.ShowForm("Exporting data...", null);
			try
			{
				string text = "C12";
				// For month "03" and year "2024" this gives C12_03_2024.xlsx in the startup
				// folder.
				string fileDestination = Application.StartupPath + "\\C12_" + month + "_" + year + ".xlsx";
				new ExcelWrite().CreateTeamplate(fileDestination, text, "Template");
				using (ExcelPackage excelPackage = new ExcelPackage(new System.IO.FileInfo(fileDestination)))
				{
					ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets["Sheet1"];
					for (int i = 1; i <= 41; i++)
					{
						for (int j = 1; j <= 15; j++)
						{
							if (excelWorksheet.Cells[i, j].Value != null)
							{
								string columnName = excelWorksheet.Cells[i, j].Value.ToString();
								try
								{
									if (!string.IsNullOrEmpty(columnName))
									{
										string value = dt.Rows[0][columnName].ToString();
										if (value != "")
										{
											excelWorksheet.Cells[i, j].Value = value;
										}
									}
								}
								catch (Exception)
								{
								}
							}
						}
					}
					excelPackage.Save();
				}
				// The loading form is closed before the saved workbook is opened with its
				// associated program.
				ZThreadLoadingFrm.CloseForm();
				System.Diagnostics.Process.Start(fileDestination);
			}
			catch (Exception)
			{
				ZThreadLoadingFrm.CloseForm();
				MessageBox.Show("Could not export the file.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void print(object sender, EventArgs e)
		{
			if (cbThang.Text == "" || cbNam.Text == "")
			{
				MessageBox.Show("Please select a month and a year.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// When an agency matches by current or old code, its district code is sent instead of
			// the raw code.
			string maCQBHXH = (string)CurrentContext.ThongTinChung.MaCQBHXH;
			string text = ((string)CurrentContext.ThongTinChung.MaDonVi).ToUpper().Trim();
			dmCQBHXH coQuan = IoC.Resolve<IdmCQBHXHService>().Query.FirstOrDefault(x => x.ma == maCQBHXH || x.ma_cu == maCQBHXH);
			if (coQuan != null)
			{
				maCQBHXH = (string)coQuan.ma_huyen;
			}
			try
			{
				ZThreadLoadingFrm.ShowForm("Loading data...", null);
				DataTable dataTable = (DataTable)API_Service.GetC12(maCQBHXH, text, cbThang.Text, cbNam.Text);
				ZThreadLoadingFrm.CloseForm();
				// A result counts as found only if its first row has a non-empty MaDonVi.
				if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Rows[0]["MaDonVi"].ToString() != string.Empty)
				{
					dg.DataSource = dataTable;
					dtmaster = dataTable;
					dtThang = cbThang.Text;
					dtNam = cbNam.Text;
					bttInPDF.Enabled = true;
				}
				else
				{
					// Disabling export keeps an earlier cached table from being exported after a
					// failed lookup.
					bttInPDF.Enabled = false;
					MessageBox.Show("No data found.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				ZThreadLoadingFrm.CloseForm();
				MessageBox.Show("Could not load the data.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
		}

		private void FTraCuuC12HN_New_Load(object sender, EventArgs e)
		{
			UIControls.MoveObj(label4, this);
			bttInPDF.Enabled = false;
			cbThang.Text = DateTime.Now.Month.ToString("00");
			// Years run from one past the last listed year up to the current year. With last item
			// "2024" in 2026, this adds 2025 and 2026.
			for (int y = int.Parse((string)cbNam.Items[cbNam.Items.Count - 1]) + 1; y <= DateTime.Now.Year; y++)
			{
				cbNam.Items.Add(y.ToString());
			}
			cbNam.Text = DateTime.Now.Year.ToString();
		}

		private void bttInPDF_Click(object sender, EventArgs e)
		{
			Xls(dtmaster, dtThang, dtNam);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FTraCuuC12HN_New));
			ListButton = new Button();
			cbThang = new ComboBox();
			cbNam = new ComboBox();
			label1 = new Label();
			label2 = new Label();
			label4 = new Label();
			btClose = new Button();
			dg = new DataGridView();
			bttInPDF = new Button();
			panel1 = new Panel();
			label5 = new Label();
			((ISupportInitialize)dg).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			ListButton.BackColor = Color.Green;
			ListButton.ForeColor = Color.White;
			ListButton.Location = new Point(252, 24);
			ListButton.Margin = new Padding(4);
			ListButton.Name = "ListButton";
			ListButton.Size = new Size(123, 28);
			ListButton.TabIndex = 0;
			ListButton.Text = "Look up";
			ListButton.UseVisualStyleBackColor = false;
			ListButton.Click += new EventHandler(print);
			cbThang.DropDownStyle = ComboBoxStyle.DropDownList;
			cbThang.FormattingEnabled = true;
			cbThang.Items.AddRange(new object[]
			{
				"01",
				"02",
				"03",
				"04",
				"05",
				"06",
				"07",
				"08",
				"09",
				"10",
				"11",
				"12"
			});
			cbThang.Location = new Point(13, 28);
			cbThang.Name = "cbThang";
			cbThang.Size = new Size(99, 24);
			cbThang.TabIndex = 2;
			cbNam.DropDownStyle = ComboBoxStyle.DropDownList;
			cbNam.FormattingEnabled = true;
			cbNam.Items.AddRange(new object[]
			{
				"2022",
				"2023",
				"2024"
			});
			cbNam.Location = new Point(118, 28);
			cbNam.Name = "cbNam";
			cbNam.Size = new Size(116, 24);
			cbNam.TabIndex = 2;
			label1.AutoSize = true;
			label1.Location = new Point(10, 9);
			label1.Name = "label1";
			label1.Size = new Size(75, 16);
			label1.TabIndex = 3;
			label1.Text = "Month";
			label2.AutoSize = true;
			label2.Location = new Point(115, 9);
			label2.Name = "label2";
			label2.Size = new Size(68, 16);
			label2.TabIndex = 3;
			label2.Text = "Year";
			label4.BackColor = Color.FromArgb(0, 79, 158);
			label4.Dock = DockStyle.Top;
			label4.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			label4.ForeColor = Color.White;
			label4.Location = new Point(2, 2);
			label4.Name = "label4";
			label4.Size = new Size(548, 25);
			label4.TabIndex = 47;
			label4.Text = "Statement lookup";
			label4.TextAlign = ContentAlignment.MiddleLeft;
			btClose.BackColor = Color.Transparent;
			btClose.BackgroundImage = (Image)resources.GetObject("btClose.BackgroundImage");
			btClose.BackgroundImageLayout = ImageLayout.Zoom;
			btClose.DialogResult = DialogResult.Cancel;
			btClose.FlatStyle = FlatStyle.Flat;
			btClose.Location = new Point(527, 3);
			btClose.Margin = new Padding(0);
			btClose.Name = "btClose";
			btClose.Size = new Size(20, 20);
			btClose.TabIndex = 55;
			btClose.UseVisualStyleBackColor = false;
			dg.AllowUserToAddRows = false;
			dg.AllowUserToDeleteRows = false;
			dg.BackgroundColor = Color.White;
			dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dg.Location = new Point(13, 58);
			dg.Name = "dg";
			dg.ReadOnly = true;
			dg.Size = new Size(524, 130);
			dg.TabIndex = 56;
			bttInPDF.BackColor = Color.FromArgb(255, 128, 0);
			bttInPDF.Location = new Point(413, 25);
			bttInPDF.Margin = new Padding(4);
			bttInPDF.Name = "bttInPDF";
			bttInPDF.Size = new Size(124, 28);
			bttInPDF.TabIndex = 0;
			bttInPDF.Text = "Export Excel";
			bttInPDF.UseVisualStyleBackColor = false;
			bttInPDF.Click += new EventHandler(bttInPDF_Click);
			panel1.BackColor = Color.White;
			panel1.Controls.Add(label5);
			panel1.Controls.Add(ListButton);
			panel1.Controls.Add(dg);
			panel1.Controls.Add(bttInPDF);
			panel1.Controls.Add(cbThang);
			panel1.Controls.Add(cbNam);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label1);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(2, 27);
			panel1.Name = "panel1";
			panel1.Size = new Size(548, 199);
			panel1.TabIndex = 57;
			label5.AutoSize = true;
			label5.Location = new Point(382, 31);
			label5.Name = "label5";
			label5.Size = new Size(22, 16);
			label5.TabIndex = 57;
			label5.Text = "";
			AutoScaleDimensions = new SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(0, 79, 158);
			ClientSize = new Size(552, 228);
			Controls.Add(panel1);
			Controls.Add(btClose);
			Controls.Add(label4);
			Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.None;
			Margin = new Padding(4);
			Name = "FTraCuuC12HN_New";
			Padding = new Padding(2);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Statement lookup";
			Load += new EventHandler(FTraCuuC12HN_New_Load);
			((ISupportInitialize)dg).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
