/*
 * Holds the service references shared by the partial class and two bulk operations: saving a list
 * of employees in batches and turning an imported table into rows of the 01B-HSB list. Update
 * commits every 100 records on transactions opened on the employee service.
 * ConvertDataTable_toLaoDong_M01B turns each table row into an entity, normalising the birth date
 * and replacing names with catalogue codes. A GUI callback set in OnGuiEvent is invoked through
 * notifyEven, which keeps its last return value.
 */
using JALRERO.Core595;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Base;
using JALRERO.Utils;
using FX.Core;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Script.Services;

namespace JALRERO.Service595.Model
{
    public partial class NsLaoDongModel_Service 	{
		public delegate int DelegateNotify(object obj);
		public event Action<Object, ReadExcelEventArgs> Reading;
		private CultureInfo culture;
		public DelegateNotify OnGuiEvent;
		/// <summary>
		/// Last value returned by OnGuiEvent; it stays 9 until a handler is set and called.
		/// </summary>
		private int ResultNotify = 9;
		public void notifyEven(Object obj) {
			if (OnGuiEvent != null) {
				ResultNotify = OnGuiEvent(obj);
			}
		}
		InsLaoDongService dsInsLaoDongService;
		InsQuaTrinhDong595Service dsInsQuaTrinhDong595Service;
		IdmTinhService dmTinhService;
		IdmHuyenService dmHuyenService;
		IdmXaService dmXaService;
		IdmBenhVienService dmBenhVienService;		
		IdmQuocGiaService dmQuocGiaService;
		IdmQuanHeService dmQuanHeService;
		ItkTK1TS_LaoDong_595Service TK1TSLaoDongService;
		ItkTK1TS_PhuLuc_595Service tk1ts_phulucService;
		ItkTK1TS_ThanhVien_595Service tk1ts_thanhvienService;
		InsPhongBan595Service InsPhongBan595Service;
		InsLaoDongSynService InsLaoDongSynService;
		ITK1TS_PhuLuc_595SynService ITK1TS_PhuLuc_595SynService;
		ITK1TS_ThanhVien_595SynService tk1ts_ITK1TS_ThanhVien_595SynService;
		/// <summary>
		/// lstUpdate must be a List&lt;nsLaoDong&gt;; any other type throws on the cast inside the
		/// try, which rolls back and returns false. message carries the description of the result.
		/// </summary>
		public virtual bool Update(List<Guid> deletedId, Object lstUpdate,out string message, Action<int> updateProcess = null)
		{
			ESave typeMessage = ESave.ThanhCong;
			bool isValid = true;
			object tran = dsInsLaoDongService.BeginTran();

			try {
				UpdateInfo();
				Delete(deletedId);
				int count = 0;
				List<nsLaoDong> lstSave = (List<nsLaoDong>)lstUpdate;
				foreach(var item in lstSave) {
					dsInsLaoDongService.Update(item);
					count++;
					// Commits every 100 records, but only while more remain. With 250 records,
					// commits happen after 100 and 200 and the last 50 go in the final commit;
					// with 200, no commit happens at 200, so no empty transaction is opened. A
					// failure rolls back only the current batch, and earlier batches stay
					// committed.
					if (count % 100 == 0 && count < lstSave.Count) {
						dsInsLaoDongService.CommitTran(tran);
						tran = dsInsLaoDongService.BeginTran();
					}
				}
				dsInsLaoDongService.CommitTran(tran);
				typeMessage = ESave.ThanhCong;
			}
			catch (Exception ex) {
				dsInsLaoDongService.RolbackTran(tran);
				System.LogFile.LogExceptionToFile(ex);
				typeMessage = ESave.Error;
				isValid = false;
			}
			message = typeMessage.GetDescription();
			return isValid;
		}
		/// <summary>
		/// Chuyển DataTable thành List bảng 01B-HSB
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<NsLaoDongModel_M01bHSB> ConvertDataTable_toLaoDong_M01B(DataTable dataTable, Action<int> updateProcess = null) {

			List<NsLaoDongModel_M01bHSB> result = new List<NsLaoDongModel_M01bHSB>();
			try {
				int count = 0;
				foreach (DataRow row in dataTable.Rows) {
					count++;
					if (updateProcess != null) updateProcess(count);
					// Each row has its own try, so a failing row is logged with its position and
					// left out while the rest continue.
					try {
						PropertyDefault<NsLaoDongModel_M01bHSB> df = new PropertyDefault<NsLaoDongModel_M01bHSB>();
						NsLaoDongModel_M01bHSB item = DataTableProcess.CreateEntity<NsLaoDongModel_M01bHSB>(row, df);
						item.ID = Guid.NewGuid();
						DateTime? time;
						// The birth date is rewritten in the Vietnamese date format only when it
						// holds at least 8 digits and more than 4 characters, so a year-only value
						// such as 1990 is left as it is.
						if (StringUtil.IsNotNull(item.NgaySinh) && StringUtil.GetNumber(item.NgaySinh).Length >= 8 && item.NgaySinh.Length > 4)
						{
							time = StringUtil.ConvertStringToDateVN(item.NgaySinh);
							if (time.HasValue) item.NgaySinh = StringUtil.ConvertDateToStringVN(time.Value);
						}
						SearchTinhHuyenXa(item, a => a.Matinh_KS, a => a.Mahuyen_KS, a => a.Maxa_KS, null, a => a.DiaChiKS);
						SearchTinhHuyenXa(item, a => a.Matinh_NN, a => a.Mahuyen_NN, a => a.Maxa_NN, null, a => a.Diachi_NN);
						// Values longer than 2 characters are taken as names and replaced by their
						// code when the catalogue finds them, while shorter values are kept as
						// codes. The hospital is looked up only when its province is found.
						if (StringUtil.IsNotNull(item.MaTinhBenhVien) && item.MaTinhBenhVien.Length > 2) {
							dmTinh tinh = dmTinhService.LayTheoTen(item.MaTinhBenhVien);
							if (tinh != null) {
								item.MaTinhBenhVien = tinh.ma;
								if (StringUtil.IsNotNull(item.MaBenhVien) && item.MaBenhVien.Length > 2) {
									dmBenhVien dmbv = dmBenhVienService.GetByName(item.MaBenhVien, false);
									if (dmbv != null) item.MaBenhVien = dmbv.ma;
								}
							}
						}
						if (StringUtil.IsNotNull(item.QuocTich) && item.QuocTich.Trim().Length > 2)
						{
							dmQuocGia quocGia = dmQuocGiaService.GetByName(item.QuocTich.Trim(), false);
							if (quocGia != null) item.QuocTich = quocGia.ma;
						}
						if (StringUtil.IsNotNull(item.DanToc) && item.DanToc.Trim().Length > 2)
						{
							dmDanToc danToc = IoC.Resolve<IdmDanTocService>().GetByName(item.DanToc.Trim(), false);
							if (danToc != null) item.DanToc = danToc.ma;
						}						
						result.Add(item);
					} catch (Exception e){
						LogFile.LogToFile(LogFileType.Commom, "Lỗi up ten=1027 hoac 1033 row thu: "+ count);
						System.LogFile.LogExceptionToFile(e);
					}
				}
			} catch (Exception e)
			{
				System.LogFile.LogExceptionToFile(e);
			}
			return result;
		}
    }
}
