/*
 * Shows the detailed transaction history for one file number in an Infragistics grid. When the
 * form is first shown, loading waits for the first Application.Idle. It then fetches items on a
 * worker thread while a modal waiting form blocks the UI thread, and binds the grid once the
 * worker has finished. Column layout comes from an XML settings file when one exists.
 */
using JALRERO.Frm.Utils;
using JALRERO.Utils;
using JALRERO.Utils.LSVN;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleKetXuat
{
	public class FLichSuGiaoDichChiTiet_VN : Form
	{
		/// <summary>
		/// Số hồ sơ
		/// </summary>
		private readonly string _soHoSo;

		/// <summary>
		/// Keyed by KeyCot, and stays null when the XML file is missing. ToDictionary throws on a
		/// duplicate KeyCot.
		/// </summary>
		private Dictionary<string, CauHinhCotGrid> _dicCauHinhCot;

		/// <summary>
		/// The worker thread fills this list, and the grid only reads it after Join.
		/// </summary>
		private List<Item> _lstItem;

		private IContainer components;

		private UltraGroupBox ultraGroupBox1;

		public UltraGrid ugDanhSach;

		public FLichSuGiaoDichChiTiet_VN(string _soHOSO)
		{
			_lstItem = new List<Item>();
			_soHoSo = "";
			InitializeComponent();
			ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
			_soHoSo = _soHOSO;
			Text = UnicodeConverter.ShouldConvertUnicodeToTCVN(Text, SystemFonts.CaptionFont.SystemFontName);
		}

		private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UIGrid.FixGrid(ugDanhSach, false, false);
			// The path resolves to an XMLSetting folder one level above the startup directory.
			string path = Application.StartupPath + string.Format("\\..\\XMLSetting\\{0}", "GridColumns_FLichSuGiaoDichChiTiet_VN.xml");
			if (File.Exists(path))
			{
				List<CauHinhCotGrid> source = GenerateXML.ReadFile<CauHinhCotGrid>(path);
				_dicCauHinhCot = source.ToDictionary((CauHinhCotGrid c) => c.KeyCot);
			}
			string thongBao = string.Empty;
			UIGrid.FixGridInTeamplate(ugDanhSach, _dicCauHinhCot, out thongBao, true, 0);
			e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
		}

		protected override void OnShown(EventArgs e)
		{
			try
			{
				base.OnShown(e);
				// The form paints before the load begins.
				Application.Idle += Application_Idle;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			try
			{
				// The handler unsubscribes first, so later idle events never start a second load.
				Application.Idle -= Application_Idle;
				LoadData();
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
		}

		private void LoadData()
		{
			FLoading1 waitingForm = new FLoading1();
			Thread thread = new Thread((ThreadStart)delegate
			{
				try
				{
					List<Item> listItem_LSVN = JALRERO.Utils.ConnectGateway.GetListItem_LSVN(CurrentContext.ThongTinChung.TaiKhoan, CurrentContext.ThongTinChung.MatKhauMaHoa, _soHoSo);
					listItem_LSVN = listItem_LSVN.OrderBy((Item c) => c.workDate).ToList();
					foreach (Item item2 in listItem_LSVN)
					{
						Item item = new Item();
						// item refers to the same object as item2, so the fields set below change
						// the fetched item itself.
						item = item2;
						if (StringUtil.IsNotNull(item2.result))
						{
							if (item2.result.IndexOf(CaptionLang.Language(6076), StringComparison.Ordinal) != -1)
							{
								// For example, "A;B" gives department A and content B, while
								// "A;B;C" keeps the whole result as the department.
								string[] array = item2.result.Split(';');
								if (array.Length == 2)
								{
									item.PhongJALRERO_XuLy = array[0];
									item.NoiDungXuLy = array[1];
								}
								else
								{
									item.PhongJALRERO_XuLy = item2.result;
								}
							}
						}
						_lstItem.Add(item);
					}
				}
				catch (Exception ex)
				{
					ShowLogWinForm.ShowException_MessageBox(ex, false, "");
				}
				finally
				{
					// Closing is marshalled to the UI thread, and it ends the ShowDialog below
					// even when the fetch failed.
					this.MyInvoke(delegate
					{
						waitingForm.Close();
					});
				}
			});
			thread.Start();
			waitingForm.ShowDialog(this);
			// Waits until the worker is done, so the list is complete before binding.
			thread.Join();
			waitingForm.Dispose();
			try
			{
				// Binding raises InitializeLayout, which applies the column settings.
				ugDanhSach.DataSource = _lstItem;
			}
			catch (Exception ex)
			{
				ShowLogWinForm.ShowException_MessageBox(ex, false, "");
			}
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FLichSuGiaoDichChiTiet_VN));
			ultraGroupBox1 = new UltraGroupBox();
			ugDanhSach = new UltraGrid();
			((ISupportInitialize)ultraGroupBox1).BeginInit();
			ultraGroupBox1.SuspendLayout();
			((ISupportInitialize)ugDanhSach).BeginInit();
			SuspendLayout();
			ultraGroupBox1.Controls.Add(ugDanhSach);
			ultraGroupBox1.Dock = DockStyle.Fill;
			ultraGroupBox1.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			ultraGroupBox1.Location = new Point(0, 0);
			ultraGroupBox1.Name = "ultraGroupBox1";
			ultraGroupBox1.Size = new Size(886, 564);
			ultraGroupBox1.TabIndex = 2;
			ultraGroupBox1.Text = "";
			ultraGroupBox1.ViewStyle = GroupBoxViewStyle.Office2003;
			ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
			ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			ugDanhSach.Dock = DockStyle.Fill;
			ugDanhSach.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			ugDanhSach.Location = new Point(3, 26);
			ugDanhSach.Margin = new Padding(3, 14, 3, 14);
			ugDanhSach.Name = "ugDanhSach";
			ugDanhSach.Size = new Size(880, 535);
			ugDanhSach.TabIndex = 27;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(886, 564);
			Controls.Add(ultraGroupBox1);
			Icon = (Icon)componentResourceManager.GetObject("FLichSuGiaoDichChiTiet_VN.Icon");
			Name = "FLichSuGiaoDichChiTiet_VN";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "FYearSalaryPosition";
			((ISupportInitialize)ultraGroupBox1).EndInit();
			ultraGroupBox1.ResumeLayout(false);
			((ISupportInitialize)ugDanhSach).EndInit();
			ResumeLayout(false);
		}
	}
}
