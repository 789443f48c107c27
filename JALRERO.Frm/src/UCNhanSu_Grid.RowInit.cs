/*
 * Fills default values into grid rows as they are initialised, according to the band the row sits
 * in. Band 1 rows take the household-head name and address codes from their band 0 parent. Band 2
 * rows take address codes from their band 1 parent. Band 0 rows get fixed defaults for
 * nationality, ethnicity, gender and CCNS. Copying goes through CopyCellIfEmpty, which writes only
 * into target cells that exist and are still null, so values already present are kept. Exceptions
 * are shown in a message box instead of leaving the event.
 */
using System;
using System.Windows.Forms;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Services;
using JALRERO.Utils;
using Castle.Windsor;
using FX.Core;
using LORSANIA.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace JALRERO.Frm
{
	public partial class UCNhanSu_Grid : UserControl
	{
		/// <summary>
		/// Column keys come from NameProperty over model property expressions, not from string
		/// literals, and both the parent and child rows are read through these keys.
		/// </summary>
		private void Grid_InitializeRow(object sender, RowEventArgs e)
		{
			try
			{
				UltraGridRow row = e.Row;
				if (row.Band.Index == 1 && row.ParentRow != null)
				{
					UltraGridRow parent = row.ParentRow;
					// The household-head name is copied only when the parent has a LaChuHo cell
					// holding true and the child's Hoten_Chuho cell is still null.
					string laChuHo = Property.NameProperty((NsLaoDongModel Item) => Item.LaChuHo);
					string hoTenChuHo = PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.Hoten_Chuho);
					if (parent.Cells.Exists(laChuHo) && (bool)parent.Cells[laChuHo].Value && row.Cells.Exists(hoTenChuHo) && row.Cells[hoTenChuHo].Value == null)
					{
						row.Cells[hoTenChuHo].Value = parent.Cells[Property.NameProperty((NsLaoDongModel Item) => Item.HoTen)].Value;
					}
					string loaiGiayTo = PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.LoaiGiayTo_);
					if (row.Cells.Exists(loaiGiayTo))
					{
						// LoaiGiayTo_ is set to an empty string on every band 1 initialisation,
						// replacing whatever the row held.
						row.Cells[loaiGiayTo].Value = "";
					}
					string maTinh = PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaTinh);
					string maHuyen = PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaHuyen);
					string maXa = PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaXa);
					string maTinhKS = Property.NameProperty((NsLaoDongModel Item) => Item.Matinh_KS);
					string maHuyenKS = Property.NameProperty((NsLaoDongModel Item) => Item.Mahuyen_KS);
					string maXaKS = Property.NameProperty((NsLaoDongModel Item) => Item.Maxa_KS);
					// The _KS codes are tried first. Because CopyCellIfEmpty skips targets that
					// are not null, the _NN codes below only fill cells that the _KS copy left
					// null. For example, a parent with Matinh_KS null and Matinh_NN "01" gives the
					// child MaTinh "01".
					CopyCellIfEmpty(parent, maTinhKS, row, maTinh);
					CopyCellIfEmpty(parent, maHuyenKS, row, maHuyen);
					CopyCellIfEmpty(parent, maXaKS, row, maXa);
					CopyCellIfEmpty(parent, Property.NameProperty((NsLaoDongModel Item) => Item.Matinh_NN), row, maTinh);
					CopyCellIfEmpty(parent, Property.NameProperty((NsLaoDongModel Item) => Item.Mahuyen_NN), row, maHuyen);
					CopyCellIfEmpty(parent, Property.NameProperty((NsLaoDongModel Item) => Item.Maxa_NN), row, maXa);
					CopyCellIfEmpty(parent, maTinhKS, row, maTinh);
					CopyCellIfEmpty(parent, maHuyenKS, row, maHuyen);
					CopyCellIfEmpty(parent, maXaKS, row, maXa);
				}
				if (row.Band.Index == 2)
				{
					// NguoiThamGia is set to 0 on every band 2 initialisation. The child's _KS
					// codes are then inherited from the band 1 parent's MaTinh, MaHuyen and MaXa.
					row.Cells[PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model Item) => Item.NguoiThamGia)].Value = 0;
					UltraGridRow parent = row.ParentRow;
					CopyCellIfEmpty(parent, PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaTinh), row, PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model Item) => Item.Matinh_KS));
					CopyCellIfEmpty(parent, PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaHuyen), row, PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model Item) => Item.Mahuyen_KS));
					CopyCellIfEmpty(parent, PropertyTK1.NameProperty((TK1TS_PhuLuc_595_Model Item) => Item.MaXa), row, PropertyTK1TSThanhVien.NameProperty((TK1TS_ThanhVien_595_Model Item) => Item.Maxa_KS));
				}
				if (row.Band.Index == 0)
				{
					string quocTich = Property.NameProperty((NsLaoDongModel Item) => Item.QuocTich);
					if (row.Cells.Exists(quocTich))
					{
						// QuocTich and DanToc are cleared only where those columns exist, while
						// GioiTinh and CCNS are indexed directly, so those two columns must be
						// present in band 0.
						row.Cells[quocTich].Value = "";
					}
					string danToc = Property.NameProperty((NsLaoDongModel Item) => Item.DanToc);
					if (row.Cells.Exists(danToc))
					{
						row.Cells[danToc].Value = "";
					}
					row.Cells[Property.NameProperty((NsLaoDongModel Item) => Item.GioiTinh)].Value = 1;
					row.Cells[Property.NameProperty((NsLaoDongModel Item) => Item.CCNS)].Value = 0;
				}
			}
			catch (Exception ex)
			{
				// The exception does not propagate out of the InitializeRow handler; it is
				// reported to the user instead.
				ShowLogWinForm.ShowException_MessageBox(ex);
			}
		}

		/// <summary>
		/// Copies a value between rows only when both keys exist and the target value is null. A
		/// null source value is copied as well, which leaves the target null. An empty string
		/// counts as filled, not as empty.
		/// </summary>
		private static void CopyCellIfEmpty(UltraGridRow source, string sourceKey, UltraGridRow target, string targetKey)
		{
			if (source.Cells.Exists(sourceKey) && target.Cells.Exists(targetKey) && target.Cells[targetKey].Value == null)
			{
				target.Cells[targetKey].Value = source.Cells[sourceKey].Value;
			}
		}
	}
}
