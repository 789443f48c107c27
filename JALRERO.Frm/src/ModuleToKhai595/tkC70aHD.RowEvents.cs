/*
 * Handles row events of the tkC70aHD grid. New rows get LoaiDeNghi and LoaiCheDo set to 1, leaving
 * edit mode on certain columns refreshes derived cells, and loaded labourers are marked as chosen.
 * The option shows or hides columns whose tooltip is "Vô hiệu lực". TinhSoNgayNghi counts the days
 * between two dates that are not weekly rest days, using ConvertNgayNghi to read the rest-day
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Core595.Base;
using JALRERO.Core595.Model;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm.ModuleToKhai595
{
	public partial class tkC70aHD : UcBase595
	{
		protected override void AfterRowInsert(object sender, RowEventArgs e)
		{
			base.AfterRowInsert(sender, e);
			e.Row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.LoaiDeNghi)].Value = 1;
			e.Row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.LoaiCheDo)].Value = 1;
		}

		protected override void AfterExitEditMode(object sender, EventArgs e)
		{
			base.AfterExitEditMode(sender, e);
			UltraGridCell currentCell = ((UltraGrid)sender).ActiveCell;
			if (currentCell == null)
			{
				return;
			}
			UltraGridRow row = ugDanhSach.ActiveCell.Row;
			try
			{
				string text = currentCell.Column.Key;
				// The first two keys copy the code cell's displayed Text into the matching name
				// cell, so the name follows whatever the code cell shows.
				if (text == "UNREADABLE_STRING_1")
				{
					row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.TenHinhThucNhan)].Value = row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.HinhThucNhan)].Text;
				}
				else if (text == "UNREADABLE_STRING_2")
				{
					row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.TenNganHang)].Value = row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.MaNganHang)].Text;
				}
				else if (text == _property_C70aHD_595_Model.NameProperty(o => o.TuNgayDonViDeNghi) || text == _property_C70aHD_595_Model.NameProperty(o => o.DenNgayDonViDeNghi) || text == _property_C70aHD_595_Model.NameProperty(o => o.NgayNghiTuan))
				{
					// Leave days of the row: its dates less the weekly rest days (a typed count stays when the dates give none).
					row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.SoNgayDonViDeNghi)].Value = (object)(int?)TinhSoNgayNghi(row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.TuNgayDonViDeNghi)].Text, row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.DenNgayDonViDeNghi)].Text, row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.NgayNghiTuan)].Text, null) ?? row.Cells[_property_C70aHD_595_Model.NameProperty(o => o.SoNgayDonViDeNghi)].Value;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
		}

		protected override void LayLaoDong(UltraGrid ultraGrid)
		{
			base.LayLaoDong(ultraGrid);
			// The cast requires the binding source's list to be a List of C70aHD_595_Model. Every
			// row the base call loaded is marked with CHON = "1".
			foreach (C70aHD_595_Model item in (List<C70aHD_595_Model>)base.bindingSource.List)
			{
				item.CHON = "1";
			}
			base.bindingSource.AllowNew = true;
		}

		private void optLuaChon_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (ugDanhSach.DisplayLayout.Bands.Count > 0)
				{
					foreach (UltraGridColumn ultraGridColumn in ugDanhSach.DisplayLayout.Bands[0].Columns)
					{
						// Only columns whose tooltip is a string are considered.
						if (ultraGridColumn.ToolTipText == null || !(ultraGridColumn.ToolTipText is string))
						{
							continue;
						}
						if (ultraGridColumn.ToolTipText.ToString().Equals("Vô hiệu lực"))
						{
							// Tagged columns are shown when the option's value is true and hidden
							// when it is false. The value must be a bool, or the cast throws and
							// the exception is logged.
							ultraGridColumn.Hidden = !(bool)optLuaChon.Value;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
		}

		protected byte? TinhSoNgayNghi(string cellTuNgay, string cellDenNgay, string cellNgayNghiTuan, string cellTongSoNgay)
		{
			try
			{
				// Prefixing string.Empty turns a null cell text into an empty string before
				// trimming.
				string text = (string.Empty + cellTuNgay).Trim();
				string text2 = (string.Empty + cellDenNgay).Trim();
				string text3 = (string.Empty + cellNgayNghiTuan).ToUpper().Trim();
				if (string.IsNullOrEmpty(text3))
				{
					// When no rest day is given, Monday is used, read as T2.
					text3 = "T2";
				}
				DateTime? dateTime = StringUtil.ConvertStringToDateVN(text);
				DateTime? dateTime2 = StringUtil.ConvertStringToDateVN(text2);
				// If either date fails to parse, the result is null, which lets the caller keep
				// its typed count.
				if (!dateTime.HasValue || !dateTime2.HasValue)
				{
					return null;
				}
				List<DayOfWeek> list = new List<DayOfWeek>();
				if (!string.IsNullOrEmpty(text3))
				{
					bool isConvertSuccess = false;
					char c = ';';
					// Several rest days are separated by ';', and unrecognised codes are dropped.
					if (text3.Contains(c))
					{
						string[] array = text3.Split(c);
						foreach (string ngayNghi in array)
						{
							DayOfWeek item = ConvertNgayNghi(ngayNghi, out isConvertSuccess);
							if (isConvertSuccess)
							{
								list.Add(item);
							}
						}
					}
					else
					{
						DayOfWeek item2 = ConvertNgayNghi(text3, out isConvertSuccess);
						if (isConvertSuccess)
						{
							list.Add(item2);
						}
					}
				}
				// The walk counts each day from start to end, inclusive, that is not a rest day.
				// Monday to Sunday with T7;CN gives 5, and with CN alone gives 6. An end date
				// before the start date gives null.
				if (dateTime <= dateTime2)
				{
					int num = -1;
					int num2 = 0;
					while (num < int.MaxValue)
					{
						num++;
						DateTime value = dateTime.Value.AddDays(num);
						if (!list.Contains(value.DayOfWeek))
						{
							num2++;
						}
						if (value == dateTime2)
						{
							break;
						}
					}
					// Zero days, or more than 255, cannot be returned as a nonzero byte, so the
					// result is null.
					if (num2 == 0 || num2 > 255)
					{
						return null;
					}
					return (byte)num2;
				}
				return null;
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
			return null;
		}

		protected DayOfWeek ConvertNgayNghi(string ngayNghi, out bool isConvertSuccess)
		{
			// Codes are trimmed and case-insensitive. Any unlisted code sets isConvertSuccess to
			// false and returns Sunday, and callers skip that value by checking the flag.
			ngayNghi = ngayNghi.ToUpper().Trim();
			isConvertSuccess = true;
			switch (ngayNghi)
			{
				case "T2":
					return DayOfWeek.Monday;
				case "T3":
				case "TUE":
					return DayOfWeek.Tuesday;
				case "T4":
				case "WED":
					return DayOfWeek.Wednesday;
				case "T5":
				case "TH":
					return DayOfWeek.Thursday;
				case "T6":
				case "FRI":
					return DayOfWeek.Friday;
				case "T7":
				case "SAT":
					return DayOfWeek.Saturday;
				case "CN":
					return DayOfWeek.Sunday;
			}
			isConvertSuccess = false;
			return DayOfWeek.Sunday;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
