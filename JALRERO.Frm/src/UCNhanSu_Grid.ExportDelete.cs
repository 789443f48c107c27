/*
 * Runs three jobs for the employee grid, each with an FLoading1 waiting form that a finally block
 * closes through ThreadProcess.MyInvoke. The jobs export the grid to an Excel file picked in a
 * save dialog, delete all of the unit's employees through NsLaoDongModel_Service, and search
 * employees with the filter controls. Errors are logged and shown in a message box through the
 * same invoke helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;
using JALRERO.Utils;

// ReSharper disable UnusedVariable
namespace JALRERO.Frm
{
	public partial class UCNhanSu_Grid : UserControl
	{
		public void ExportExcel()
		{
			var waitingForm = new FLoading1
			{
				TopMost = true
			};
			waitingForm.ShowInTaskbar = false;
			var success = true;
			waitingForm.Update("Đang xuất file Excel, vui lòng đợi trong giây lát ...");
			try
			{
				ThreadProcess.MyInvoke(this, () =>
				{
					// The save dialog and the export both run inside the MyInvoke call on the
					// control; an empty returned file name skips the export.
					var fileName = FilePathProcess.SaveDialogCopyFile595("DanhSachNhanSu", "Excel file|*.xlsx");
					if (fileName != string.Empty)
					{
						CreateExcelTeamplate(fileName);
						success = true;
					}
				}
				);
			}
			catch (Exception ex)
			{
				ex.LogExceptionToFile();
				success = false;
				ThreadProcess.MyInvoke(this, () => { MessageBox.Show("Có lỗi khi xuất file Excel: " + ex.Message); });
			}
			finally
			{
				ThreadProcess.MyInvoke(this, () => waitingForm.Close());
			}
		}

		private void DeleteNhanSuFromServerNORVOVAN()
		{
			bool success = true;
			string messageResult = string.Empty;
			bool isDeleteFromServerNORVOVAN = false;
			FLoading1 waitingForm = new FLoading1 { TopMost = true };
			waitingForm.ShowInTaskbar = false;
			waitingForm.Update("Xóa NS trên server NORVOVAN");
			JALRERO.Service595.Model.NsLaoDongModel_Service nsLaoDongService = new JALRERO.Service595.Model.NsLaoDongModel_Service();
			//Get list NS để xóa trước
			var listDsNhanSu = nsLaoDongService.GetAllByToChucId(CurrentContext.ThongTinChung.IdDonVi);
			// isSynchronized is cleared before the delete is tried, so it stays false even when
			// the delete fails.
			isSynchronized = false;
			try
			{
				// The unit's employees, fetched by IdDonVi just above and outside the try, are
				// deleted in one call by their Id list; a false result sets the local-database
				// error message.
				if (nsLaoDongService.Delete(listDsNhanSu.Select(x => x.Id).ToList()))
				{
					if (isDeleteFromServerNORVOVAN)
					{
						waitingForm.Update("Đồng bộ Danh sách nhân sự lên CSDL trung tâm");
						int pageSize = 100;
						var pageCount = listDsNhanSu.Count / pageSize;
						if (pageCount * pageSize < listDsNhanSu.Count)
						{
							pageCount = pageCount + 1;
						}

						for (int i = 0; i < pageCount; i++)
						{
							var hoSoGiayToJson = StringUtil.Base64Encode(JsonUtils
								  .Serialize(listDsNhanSu.Skip(i * pageSize).Take(pageSize).ToList()));

							if (ConnectGateway.DeleteLaoDongInServer(
								CurrentContext.ThongTinChung.TenDangNhap,
								CurrentContext.ThongTinChung.MatKhauMaHoa,
								hoSoGiayToJson).OutEnum != EnumMessageReturn.Success)
							{
								success = false;
								messageResult = "Lỗi: Delete lao động lên Server NORVOVAN [PostLaoDongDelete]";
								break;
							}
						}
					}
				}
				else
				{
					success = false;
					messageResult = "Có lỗi khi xóa DS nhân sự trên DB hiện tại";
				}
			}
			catch (Exception ex)
			{
				ex.LogExceptionToFile();
				success = false;
				messageResult = "Đồng bộ có lỗi: " + ex.Message;
			}
			finally
			{
				ThreadProcess.MyInvoke(this, () => waitingForm.Close());
			}
			// The error is shown only after the finally block has closed the waiting form.
			if (!success)
			{
				ThreadProcess.MyInvoke(this, () => { MessageBox.Show(messageResult); });
			}
		}

		private void ReadExcellDataProviderMethod()
		{
			var waitingForm = new FLoading1
			{
				TopMost = true
			};
			waitingForm.ShowInTaskbar = false;
			List<NsLaoDongModel> lstNhanSu = null;
			waitingForm.Update("Đang lấy dữ liệu từ File ...");
			try
			{
				JALRERO.Service595.Model.NsLaoDongModel_Service nsLaoDongService = new JALRERO.Service595.Model.NsLaoDongModel_Service();
				// Searches by the name text, the selected type, the tuThang–denThang range and
				// dteTuDenCol passed by ref; a null type value throws in ToString and lands in the
				// catch.
				lstNhanSu =
					nsLaoDongService.TimKiemNhanSu(CurrentContext.ThongTinChung.IdDonVi, txtHoTen.Text, cmbLoaiDoiTuong.Value.ToString(), tuThang, denThang,
						ref dteTuDenCol);

				// Sorted by HoTen when the search returns a list; a null result is left as it is.
				if (lstNhanSu != null)
					lstNhanSu = lstNhanSu.OrderBy(x => x.HoTen).ToList();
			}
			catch (Exception ex)
			{
				ex.LogExceptionToFile();
				ThreadProcess.MyInvoke(this, () => { MessageBox.Show("Có lỗi khi lấy dữ liệu: " + ex.Message); });
			}
			finally
			{
				ThreadProcess.MyInvoke(this, () => waitingForm.Close());
			}
		}
	}
}
