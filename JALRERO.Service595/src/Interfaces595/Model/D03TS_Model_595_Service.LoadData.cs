/*
 * Moves D03TS declaration rows between storage, XML files, the grid and the staff list. LoadData
 * joins each stored D03TS row with its TK1TS row on ID_LaoDong_595 into a D03TS_LaoDong_595_Model.
 * ExportXML and ExportExcel both read their rows from LoadData, and LoadInfo supplies the header
 * information written beside them. ImportXML reads D03TS and TK1TS declarations from a file,
 * copies TK1TS fields into the matching rows, and returns a two-item list of header info and grid
 * rows. LoadData clears DictionaryIDLaoDong and calls Add_NhanSu_Select once for each row it
 * loads.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using JALRERO.Core595.DanhMuc;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.D03_TS;
using JALRERO.Core595.Domain.TK1_TS;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Interfaces595.Model;
using JALRERO.Service595;
using JALRERO.Utils;
using JALRERO.Utils.Sign;
using DataObject;
using FX.Core;
using Ionic.Zip;
using UltilsLog;
namespace JALRERO.Interfaces595.Model
{
	public partial class D03TS_Model_595_Service : BaseModel
	{
		/// <summary>
		/// When add_new is false, the IDs of all current grid rows go to AddDictoryDelete and the
		/// grid is emptied before the imported rows are added. When it is true, the imported rows
		/// are appended. The method works on the result of ObjectUtil.CloneObject, not on the
		/// passed list.
		/// </summary>
		public override object ImportXML(string fileName, object dataGrid, bool add_new)
		{
			try
			{
				List<object> list = new List<object>();
				List<D03TS_LaoDong_595_Model> list2 = (dataGrid != null) ? ObjectUtil.CloneObject<List<D03TS_LaoDong_595_Model>>((List<D03TS_LaoDong_595_Model>)dataGrid) : new List<D03TS_LaoDong_595_Model>();
				if (!add_new)
				{
					// The IDs are collected before Clear, while the rows are still in the list.
					AddDictoryDelete((from x in list2
					select x.ID).ToList(), 0);
					list2.Clear();
				}
				List<FileToKhai> listXMLFiles = ImportFileXMLConvert(fileName);
				// Null when the file holds no D03TS declaration. In that case no rows are imported
				// and thongtinkhac stays a new, unfilled object.
				object dataToKhai = GetDataToKhai<D03TS>(listXMLFiles);
				List<D03TS_LaoDong_595_Model> list3 = new List<D03TS_LaoDong_595_Model>();
				D03TS_ThongTinKhac_595 thongtinkhac = new D03TS_ThongTinKhac_595();
				if (dataToKhai != null)
				{
					D03TS d03TS = (D03TS)dataToKhai;
					ConvertProcess.ConvertOneParent(d03TS.ThongTinKhac, thongtinkhac);
					ConvertProcess.ConvertParent(d03TS.NoiDung.LaoDong, list3);
				}
				object dataToKhai2 = GetDataToKhai<TK1TS>(listXMLFiles);
				if (dataToKhai2 != null)
				{
					// TK1TS rows are matched to imported D03TS rows by ID_LaoDong_595. Unmatched
					// TK1TS rows are ignored. SingleOrDefault throws when two D03TS rows share an
					// ID, and the catch then returns null.
					foreach (TK1TS_LaoDong_595_Model tK1TS_Model in TK1TS_Model_595_Service.ConvertTK1ToTk1Model((TK1TS)dataToKhai2))
					{
						D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = list3.SingleOrDefault((D03TS_LaoDong_595_Model x) => x.ID_LaoDong_595 == tK1TS_Model.ID_LaoDong_595);
						if (d03TS_LaoDong_595_Model != null)
						{
							d03TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595 = tK1TS_Model.ListTK1TS_PhuLuc_595;
							ConvertProcess.ConvertOneParent(tK1TS_Model, d03TS_LaoDong_595_Model, false);
						}
					}
				}
				list2.AddRange(list3);
				// Result order: element 0 is the header info and element 1 is the grid rows.
				list.Add(thongtinkhac);
				list.Add(list2);
				return list;
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
				// A failed import returns null instead of the two-item list.
				return null;
			}
		}

		/// <summary>
		/// Writes D03TS.xml under path and returns its full file path. Department keys are replaced
		/// by department codes (ma), unlike ExportExcel, which uses names.
		/// </summary>
		public override string ExportXML(string path)
		{
			List<D03TS_LaoDong_595_Model> list = (List<D03TS_LaoDong_595_Model>)LoadData("", false);
			foreach (D03TS_LaoDong_595_Model item in list)
			{
				nsPhongBan595 val = _nsPhongBan595Service.Getbykey(item.MaPhongBan);
				if (val != null)
				{
					item.MaPhongBan = val.ma;
				}
			}
			D03TS_ThongTinKhac_595 thongtinkhac = (D03TS_ThongTinKhac_595)LoadInfo();
			D03TS d03TS = new D03TS();
			d03TS.NoiDung = new JALRERO.Core595.Domain.D03_TS.NoiDung();
			d03TS.ThongTinKhac = new ThongTinKhac();
			d03TS.NoiDung.LaoDong = new List<JALRERO.Core595.Domain.D03_TS.LaoDong>();
			ConvertProcess.ConvertOneParent(thongtinkhac, d03TS.ThongTinKhac);
			ConvertProcess.ConvertParent(list, d03TS.NoiDung.LaoDong);
			string text = Path.Combine(path, "D03TS.xml");
			GenerateXML.WriteFile(d03TS, text);
			return text;
		}

		/// <summary>
		/// An empty dotKeKhai_ID reads the current dot_ke_khai and keeps saved IDs (IDD03, IDTk1)
		/// on each row. Any other ID reads that period instead, and sets the row ID, the worker ID
		/// and the first appendix's IDs to Guid.Empty. A string that is not a GUID makes new Guid
		/// throw, and nothing here catches it.
		/// </summary>
		public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
		{
			List<D03TS_LaoDong_595> dataByDotID = _itkD03Ts.GetDataByDotID(new Guid(dotKeKhai_ID.IsNullOrEmpty() ? dot_ke_khai.ID : dotKeKhai_ID), 0, int.MaxValue, "");
			List<TK1TS_LaoDong_595> list = _itkD03Lt1.GetDataByDotID_ByAll(new Guid(dotKeKhai_ID.IsNullOrEmpty() ? dot_ke_khai.ID : dotKeKhai_ID), 0, int.MaxValue);
			List<D03TS_LaoDong_595_Model> list2 = new List<D03TS_LaoDong_595_Model>();
			// Cleared on every call, before Add_NhanSu_Select is called for each loaded row.
			DictionaryIDLaoDong.Clear();
			int num = 1;
			// D03TS rows drive the loop and set the output order. TK1TS rows are only looked up
			// for each worker.
			using (List<D03TS_LaoDong_595>.Enumerator enumerator = dataByDotID.GetEnumerator()) 
			{
				while (enumerator.MoveNext())
				{
					D03TS_LaoDong_595 x2 = enumerator.Current;
					D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = new D03TS_LaoDong_595_Model();
					// The ID property name of NsLaoDongModel is passed to ConvertOneParent for
					// both copies. The row's ID is then set explicitly further down.
					ConvertProcess.ConvertOneParent(x2, d03TS_LaoDong_595_Model, new string[1]
					{
						maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID)
					});
					d03TS_LaoDong_595_Model.ID_LaoDong_595 = x2.ID_LaoDong_595;
					// TK1TS fields are copied after D03TS fields, so where both set a property,
					// the TK1TS value stays.
					TK1TS_LaoDong_595 val = list.FirstOrDefault((TK1TS_LaoDong_595 x) => x.ID_LaoDong_595 == x2.ID_LaoDong_595);
					if (val != null)
					{
						ConvertProcess.ConvertOneParent(val, d03TS_LaoDong_595_Model, new string[1]
						{
						maPropertyDefault.NameProperty((NsLaoDongModel x) => x.ID)
						});
					}
					Add_NhanSu_Select(x2.ID_LaoDong_595);
					if (val != null)
					{
						d03TS_LaoDong_595_Model.ID = val.ID;
						GetNsLaoDongModelByObject(d03TS_LaoDong_595_Model);
						// amnd_type 0 sets ThayDoiThongTinBaoHiemDaCap to true, and any other
						// value sets it to false.
						d03TS_LaoDong_595_Model.ThayDoiThongTinBaoHiemDaCap = val.amnd_type == 0;
						d03TS_LaoDong_595_Model.Tk1_Save = d03TS_LaoDong_595_Model.ThayDoiThongTinBaoHiemDaCap; // the row's tick, as saved
					}
					if (dotKeKhai_ID.IsNullOrEmpty())
					{
						// Without a TK1TS row, ID and IDTk1 are Guid.Empty. IDD03 holds the D03TS
						// row's key either way.
						d03TS_LaoDong_595_Model.ID = ((val == null) ? Guid.Empty : val.ID);
						// the saved rows, as Update looks them up
						d03TS_LaoDong_595_Model.IDD03 = x2.ID;
						d03TS_LaoDong_595_Model.IDTk1 = d03TS_LaoDong_595_Model.ID;
						d03TS_LaoDong_595_Model.ID_LaoDong_595 = x2.ID_LaoDong_595;
						d03TS_LaoDong_595_Model.ID_LaoDong_595 = x2.ID_LaoDong_595;
					}
					else
					{
						// Only the first appendix entry and its member rows get empty IDs.
						TK1TS_PhuLuc_595_Model tK1TSPhuLuc595Model = d03TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595.FirstOrDefault();
						if (tK1TSPhuLuc595Model != null)
						{
							tK1TSPhuLuc595Model.ID = Guid.Empty;
							foreach (TK1TS_ThanhVien_595_Model listThanhVien_595 in tK1TSPhuLuc595Model.ListThanhVien_595)
							{
								listThanhVien_595.ID = Guid.Empty;
							}
						}
						d03TS_LaoDong_595_Model.ID = Guid.Empty;
						d03TS_LaoDong_595_Model.ID_LaoDong_595 = Guid.Empty;
						d03TS_LaoDong_595_Model.ID_LaoDong_595 = Guid.Empty;
					}
					// The ID card's province code is turned into a province name for NoiCapCMND.
					// An unknown code leaves NoiCapCMND unchanged.
					if (!string.IsNullOrEmpty(d03TS_LaoDong_595_Model.MaTinh_CMND))
					{
						dmTinh byMa = IoC.Resolve<IdmTinhService>().GetByMa(d03TS_LaoDong_595_Model.MaTinh_CMND);
						if (byMa != null)
						{
							d03TS_LaoDong_595_Model.NoiCapCMND = byMa.ten;
						}
					}
					// MaPhongBan is set from the D03TS row after the TK1TS copy. STT numbers the
					// rows 1, 2, 3 … in query order, and ExportExcel uses STT as a dictionary key.
					d03TS_LaoDong_595_Model.MaPhongBan = x2.MaPhongBan;
					d03TS_LaoDong_595_Model.STT = num;
					list2.Add(d03TS_LaoDong_595_Model);
					num++;
				}
				return list2;
			}
		}

		/// <summary>
		/// Returns the stored header info for the current period. When none is stored, it returns a
		/// new object holding only the period ID and the TinhID of the cfgThongTinChung found under
		/// that same ID, or null when that record is missing.
		/// </summary>
		public override object LoadInfo()
		{
			Guid guid = new Guid(dot_ke_khai.ID);
			D03TS_ThongTinKhac_595 d03TS_ThongTinKhac_ = _itkD03Ts1.GetInfoByDotID(guid, 0, 0);
			if (d03TS_ThongTinKhac_ != null)
			{
				return d03TS_ThongTinKhac_;
			}
			cfgThongTinChung cfgThongTinChung = IoC.Resolve<IcfgThongTinChungService>().GetEntityById(guid);
			return new D03TS_ThongTinKhac_595
			{
				dot_ke_khai_id = guid,
				MaTinh = ((cfgThongTinChung != null) ? cfgThongTinChung.TinhID : null)
			};
		}

		public override object ConvertNhanSu(List<NsLaoDongModel> list)
		{
			// Each staff record becomes one grid row, and ID_LaoDong_595 is set to the staff ID
			// after the general copy.
			List<D03TS_LaoDong_595_Model> list2 = new List<D03TS_LaoDong_595_Model>();
			foreach (NsLaoDongModel item in list)
			{
				D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = new D03TS_LaoDong_595_Model();
				ConvertNhanSu(item, d03TS_LaoDong_595_Model);
				d03TS_LaoDong_595_Model.ID_LaoDong_595 = item.ID;
				list2.Add(d03TS_LaoDong_595_Model);
			}
			return list2;
		}

		public override object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
		{
			D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = (D03TS_LaoDong_595_Model)item;
			ConvertProcess.ConvertOneParent(nsLaoDongModel, d03TS_LaoDong_595_Model, false, false);
			// HuongTNLD_ID is copied into TruongHopHuongTN_ID explicitly, after the general copy.
			d03TS_LaoDong_595_Model.TruongHopHuongTN_ID = nsLaoDongModel.HuongTNLD_ID;
			return d03TS_LaoDong_595_Model;
		}

		/// <summary>
		/// Leaves at most one appendix on the row: the list is cleared, and the given appendix is
		/// added unless it is null.
		/// </summary>
		public override object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
		{
			D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = (D03TS_LaoDong_595_Model)item;
			d03TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595.Clear();
			if (tk1TsPhuLuc595Model != null)
			{
				d03TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595.Add(tk1TsPhuLuc595Model);
			}
			return d03TS_LaoDong_595_Model;
		}

		public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
		{
			Guid id_DotKeKhai = new Guid(dot_ke_khai.ID);
			return _itkD03Ts.HasData(id_DotKeKhai, maQuyTrinh, maToKhai, toChucId);
		}

		public override string GetXSDFilePath()
		{
			AppDomain domain = AppDomain.CurrentDomain;
			return Path.Combine(domain.RelativeSearchPath ?? domain.BaseDirectory, string.Format("XSD\\{0}\\{1}.xsd", "D03TS", "D03TS"));
		}

		/// <summary>
		/// Returns Guid.Empty when the row already holds appendix data, and the row's ID otherwise.
		/// </summary>
		public override Guid GetID_ByGetPhuLuc(object Object)
		{
			D03TS_LaoDong_595_Model d03TS_LaoDong_595_Model = (D03TS_LaoDong_595_Model)Object;
			if (d03TS_LaoDong_595_Model.ListTK1TS_PhuLuc_595.Count > 0)
			{
				return Guid.Empty;
			}
			return d03TS_LaoDong_595_Model.ID;
		}

		/// <summary>
		/// New staff rows come first, then the existing grid rows that have a HoTen. Rows without a
		/// name are dropped. Example: grid [A, unnamed] plus staff [C] gives [C, A].
		/// </summary>
		public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
		{
			List<D03TS_LaoDong_595_Model> list2 = new List<D03TS_LaoDong_595_Model>();
			List<D03TS_LaoDong_595_Model> list3 = ObjectUtil.CloneObject<List<D03TS_LaoDong_595_Model>>((List<D03TS_LaoDong_595_Model>)dataGrid);
			list2.AddRange((List<D03TS_LaoDong_595_Model>)SetNhanSu(list));
			if (dataGrid != null && dataGrid is List<D03TS_LaoDong_595_Model> && ((List<D03TS_LaoDong_595_Model>)dataGrid).Count > 0)
			{
				list3 = (from x in list3
				where StringUtil.IsNotNull(x.HoTen)
				select x).ToList();
				list2.AddRange(list3);
			}
			return list2;
		}
	}
}
