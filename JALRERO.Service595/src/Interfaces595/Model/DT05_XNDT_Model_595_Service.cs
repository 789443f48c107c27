/*
 * Loads, saves, deletes and exports the XNDT content record of one declaration period, through a
 * service resolved from the IoC container in the constructor. Most operations build the period's
 * Guid from dot_ke_khai.ID, so that field must hold a valid Guid string first; the constructor
 * taking a tkDotKeKhai sets it. Update and DeleteAll run inside a service transaction and, on any
 * exception, roll back, log and return false instead of throwing. Both exports read the period's
 * rows through LoadData("").
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using System.IO;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Domain.XNDT;
using JALRERO.Core595.Model;
using JALRERO.Enum;
using JALRERO.Service595;
using JALRERO.Utils;
using LORSANIA.Data;

namespace JALRERO.Interfaces595.Model;

[Serializable]
public class DT05_XNDT_Model_595_Service : BaseModel
{
	public DT05_XNDT_Model_595_Service()
	{
		_xndtNoiDungService = FX.Core.IoC.Resolve<ItkXNDT_NoiDung_595Service>();
	}

	public DT05_XNDT_Model_595_Service(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
	{
		dot_ke_khai = tkDotKeKhai;
	}

	private ItkXNDT_NoiDung_595Service _xndtNoiDungService;

	public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
	{
		ESave saveState;
		bool result = true;
		object tran = _xndtNoiDungService.BeginTran();
		try
		{
			XNDT_NoiDung_595 source = ((XNDT_NoiDung_595)info).CloneObject();
			Guid dot_ke_khai_id = new Guid(dot_ke_khai.ID);
			bool isNew = false;
			// The period has a single stored record here; when none exists a fresh one is built,
			// then given a new Guid and the period id before CreateNew.
			XNDT_NoiDung_595 current = _xndtNoiDungService.GetInfoByDotID(dot_ke_khai_id, 0, 0);
			if (current == null)
			{
				isNew = true;
				current = new XNDT_NoiDung_595();
			}
			// Values from the clone are copied onto current with ID, dot_ke_khai_id and TrangThai
			// passed as exceptions; for a new record ID and period are set just below.
			source.ConvertOneParent(current, new string[] { "ID", "dot_ke_khai_id", "TrangThai" });
			if (isNew)
			{
				current.ID = Guid.NewGuid();
				current.dot_ke_khai_id = dot_ke_khai_id;
				_xndtNoiDungService.CreateNew(current);
			}
			else
			{
				_xndtNoiDungService.Update(current);
			}
			_xndtNoiDungService.CommitTran(tran);
			saveState = ESave.Success;
		}
		catch (Exception ex)
		{
			_xndtNoiDungService.RolbackTran(tran);
			ex.LogExceptionToFile(LogFileType.Error, "");
			saveState = ESave.Error;
			result = false;
		}
		// The message is the description of the save state, Success or Error.
		message = saveState.GetDescription();
		return result;
	}

	public override object LoadInfo()
	{
		Guid dot_ID = new Guid(dot_ke_khai.ID);
		return _xndtNoiDungService.GetInfoByDotID(dot_ID, 0, 0);
	}

	public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
	{
		// Only the ids under key 0 are deleted; without key 0 nothing is deleted and true is
		// returned.
		return !dsId.ContainsKey(0) || _xndtNoiDungService.DeleteByListID(dsId[0]);
	}

	public override bool DeleteAll(string idDonVi, object transaction)
	{
		Guid guid = new Guid(dot_ke_khai.ID);
		object tran = _xndtNoiDungService.BeginTran();
		try
		{
			_xndtNoiDungService.DeleteByDotID(guid, idDonVi);
			_xndtNoiDungService.CommitTran(tran);
			return true;
		}
		catch (Exception ex)
		{
			_xndtNoiDungService.RolbackTran(tran);
			ex.LogExceptionToFile(LogFileType.Error, "");
			return false;
		}
	}

	public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
	{
		return null;
	}

	public override string ExportXML(string path)
	{
		List<XNDT_NoiDung_595> list = (List<XNDT_NoiDung_595>)LoadData("");
		XNDT xNDT = new XNDT();
		xNDT.Cky = "";
		xNDT.NoiDung = new NoiDung();
		xNDT.NoiDung.ChungTu = new List<ChungTu>();
		list.ConvertParent(xNDT.NoiDung.ChungTu);
		// The path is concatenated as is, so it needs a trailing separator: "C:\out\" gives
		// "C:\out\595_XNDT.xml".
		string text = path + "595_XNDT.xml";
		GenerateXML.WriteFile(xNDT, text);
		return text;
	}

	public override object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
	{
		// Uses the model's own period when the argument fails IsNull, and asks for every row by
		// passing int.MaxValue as the count.
		Guid id = new Guid((!dotKeKhai_ID.IsNull()) ? dotKeKhai_ID : dot_ke_khai.ID);
		return _xndtNoiDungService.GetDataByDotID(id, 0, int.MaxValue, "");
	}

	public override bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
	{
		Guid dot_ID = new Guid(dot_ke_khai.ID);
		return _xndtNoiDungService.HasData(dot_ID, maQuyTrinh, maToKhai, toChucId);
	}

	public override string GetXSDFilePath()
	{
		AppDomain currentDomain = AppDomain.CurrentDomain;
		// RelativeSearchPath wins when set; the format repeats both arguments, giving a file name
		// with "595_XNDT" four times before ".xsd".
		return (currentDomain.RelativeSearchPath ?? currentDomain.BaseDirectory) + string.Format("{0}{1}{0}{1}.xsd", "595_XNDT", "595_XNDT");
	}

	public override string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
	{
		string text = path + "595_XNDT.docx";
		InforExportWord inforExportWord = new InforExportWord();
		inforExportWord.TenCQBHXH = tenCQBHXH;
		// The signature and barcode are attached only when their paths pass IsNotNull.
		inforExportWord.ChuKy = ((!pathChuKy.IsNotNull()) ? null : new FileInfo(pathChuKy));
		inforExportWord.BarCode = ((!pathBarCode.IsNotNull()) ? null : new FileInfo(pathBarCode));
		// Day, month and year come from the local clock at export time.
		inforExportWord.Ngay = DateTime.Now.Day.ToString();
		inforExportWord.Thang = DateTime.Now.Month.ToString();
		inforExportWord.Nam = DateTime.Now.Year.ToString();
		List<XNDT_NoiDung_595> noiDung = (List<XNDT_NoiDung_595>)LoadData("");
		new OpenXMLGenerateWord().ExportWord(text, "595_XNDT", inforExportWord, noiDung);
		return text;
	}
}
