/*
 * Wraps calls to a remote request service in one static class. Most public methods pack their
 * arguments into a single content string, either as fields joined with
 * IVanConst.SPLIT_CONTENT_MESSAGE_CHAR or as Base64 of serialized JSON, and pass it with a command
 * string to one of four private senders. Each sender calls ServicesClient.SendRequest with the
 * sender code and key, then reads the first element of the reply array. A leading success prefix
 * marks success, and the text after IVanConst.RETVAL_CODE_SPLIT_CHAR becomes the payload that
 * callers decode into models, files, flags or raw MessageReturn values. SendToGateway uses the
 * shared account in user_name_qldv and pass_qldv, while SendWithAccount, SendWithFile and
 * SendWithFileContent use the caller's account and can attach file bytes. The static constructor
 * fills every command, prefix and log text through GetString before any method runs, and three
 * registration lookups parse a delimited reply line by hand instead of using the senders.
 */
using DataObject;
using System;
using System.Collections.Generic;
using System.Linq;
using JALRERO.Utils;
using JALRERO.Utils.Core;
using System.Web.Script.Serialization;
using System.IO;
using System.ServiceModel;
using System.Xml;

namespace JALRERO.Utils
{
    public static class ConnectGateway
    {
		/// <summary>
		/// Account name that SendToGateway sends with every request. It is public and writable, so
		/// a new value applies to every later SendToGateway call made by any caller.
		/// </summary>
		public static string user_name_qldv;

		/// <summary>
		/// Password that goes with user_name_qldv on every SendToGateway request. The account-based
		/// senders ignore it and use the password their caller passes in.
		/// </summary>
		public static string pass_qldv;

		/// <summary>
		/// Client fetched once in the static constructor and shared by the four sender methods. The
		/// three hand-parsed registration lookups get a client through
		/// ServicesClient.GetServicesClient on each call instead of reading this field.
		/// </summary>
		private static ServicesClient _servicesClient;

		/// <summary>
		/// Shared JavaScriptSerializer used for most Base64-wrapped JSON payloads. Some methods use
		/// JsonUtils or GenerateXML instead, so the deserializer a method calls fixes the payload
		/// format it expects.
		/// </summary>
		private static JavaScriptSerializer _serializer;

		/// <summary>
		/// Sender code passed as the first SendRequest argument on every request made by this
		/// class.
		/// </summary>
		private static string _senderCode;

		/// <summary>
		/// Sender key passed as the fourth SendRequest argument on every request, between the
		/// password and the command.
		/// </summary>
		private static string _senderKey;

		/// <summary>
		/// Fields from here on hold command strings passed as the command argument of SendRequest.
		/// Each public method picks one, sometimes through a flag such as diabanHN or check.
		/// </summary>
		private static string _cmdListTransaction;

		private static string _cmdListTransactionHN;

		private static string _cmdListRegistrationHN;

		private static string _cmdIvanContent;

		private static string _cmdIvanRecord;

		private static string _cmdIvanDocument;

		private static string _cmdIvanWorklist;

		private static string _cmdIvanAttach;

		private static string _cmdItemAttach;

		private static string _cmdFileKetQuaVN;

		private static string _unusedCode1;

		private static string _cmdLogin;

		private static string _cmdGetSmsRegisters;

		private static string _cmdUpdateSmsRegisters;

		private static string _cmdListItemLSVN;

		private static string _cmdLaoDongJson;

		private static string _cmdLaoDongJsonHN;

		private static string _cmdLaoDongJsonDN;

		private static string _cmdGetSoHoSo;

		/// <summary>
		/// A first reply element that starts with this text counts as success in the senders. The
		/// hand-parsed registration lookups only need it to appear somewhere in that element,
		/// because they test with IndexOf.
		/// </summary>
		private static string _successPrefix;

		private static string _unusedCode3;

		/// <summary>
		/// The account-based senders test this as a prefix of the first reply element. The lookup
		/// methods that read back a rejected reply compare it for exact equality.
		/// </summary>
		private static string _interruptedPrefix;

		public static string message_tai_khoan_mat_khau_khong_dung;

		/// <summary>
		/// Compared for exact equality with a rejected reply's text so the lookup methods can
		/// report Deserialize_Json_Error instead of a generic error.
		/// </summary>
		private static string _deserializeErrorCode;

		private static string _unusedCode4;

		/// <summary>
		/// Public command used by GuiHoSoGiaoDichDienTuHN. The field is writable, so reassigning it
		/// changes which command that method sends.
		/// </summary>
		public static string const_gui_ho_so_JALRERO_HN;

		private static string _cmdListRegistration;

		private static string _cmdSendDossier;

		private static string _cmdRegisterTransaction;

		private static string _cmdFirstRegistrationHN;

		private static string _cmdRegistrationInfoChecked;

		private static string _cmdRegistrationInfo;

		private static string _cmdUpdateAccount;

		private static string _unusedCode5;

		private static string _cmdDeleteRegister;

		private static string _cmdUpdateInfo;

		private static string _cmdListTransactionNew;

		private static string _cmdGetLaoDong;

		private static string _cmdPushLaoDong;

		private static string _cmdDeleteLaoDong;

		private static string _cmdHssvHN;

		private static string _cmdListC12VN;

		private static string _cmdFileC12VN;

		private static string _cmdFeedback;

		private static string _cmdDangKyGiaHan;

		private static string _cmdTraCuuTtHgdByMaSoJalrero;

		private static string _cmdTraCuuMaSoJalreroTheoTieuChi;

		private static string _cmdTraCuuThongTinHgd;

		private static string _cmdTraCuuDKLanDau;

		private static string _cmdTraCuuNghiViec;

		private static string _cmdTraCuuNghiViecSoSeri;

		private static string _cmdChangePassword;

		/// <summary>
		/// Runs once, before the first use of any member of the class. If any step throws, the
		/// runtime raises a TypeInitializationException on every later access and the class stays
		/// unusable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ConnectGateway()
		{
			// The startup hook runs before the first GetString lookup, so any setup it performs is
			// complete before the string table is read.
			InitializeRuntime();
			user_name_qldv = GetString(1838);
			pass_qldv = GetString(1854);
			// The client is assigned here, before any sender can run, because a static constructor
			// finishes before any other static member is used.
			_servicesClient = ServicesClient.GetServicesClient();
			_serializer = new JavaScriptSerializer();
			// Sender code and key are read once and reused by every request for the life of the
			// process.
			_senderCode = GetString(1076);
			_senderKey = GetString(1090);
			_cmdListTransaction = GetString(1870);
			_cmdListTransactionHN = GetString(1882);
			_cmdListRegistrationHN = GetString(1894);
			_cmdIvanContent = GetString(1906);
			_cmdIvanRecord = GetString(1918);
			_cmdIvanDocument = GetString(1930);
			_cmdIvanWorklist = GetString(1942);
			_cmdIvanAttach = GetString(1954);
			_cmdItemAttach = GetString(1966);
			_cmdFileKetQuaVN = GetString(1978);
			_unusedCode1 = GetString(1990);
			_cmdLogin = GetString(2004);
			_cmdGetSmsRegisters = GetString(2024);
			_cmdUpdateSmsRegisters = GetString(2036);
			_cmdListItemLSVN = GetString(2048);
			_cmdLaoDongJson = GetString(2060);
			_cmdLaoDongJsonHN = GetString(2072);
			_cmdLaoDongJsonDN = GetString(2084);
			_cmdGetSoHoSo = GetString(2096);
			_successPrefix = GetString(1124);
			_unusedCode3 = GetString(2108);
			_interruptedPrefix = GetString(2118);
			message_tai_khoan_mat_khau_khong_dung = GetString(2130);
			_deserializeErrorCode = GetString(2140);
			_unusedCode4 = GetString(2152);
			const_gui_ho_so_JALRERO_HN = GetString(2162);
			_cmdListRegistration = GetString(2174);
			_cmdSendDossier = GetString(2194);
			_cmdRegisterTransaction = GetString(2214);
			_cmdFirstRegistrationHN = GetString(2234);
			_cmdRegistrationInfoChecked = GetString(2254);
			_cmdRegistrationInfo = GetString(2280);
			_cmdUpdateAccount = GetString(2306);
			_unusedCode5 = GetString(2326);
			_cmdDeleteRegister = GetString(2346);
			_cmdUpdateInfo = GetString(2366);
			_cmdListTransactionNew = GetString(2386);
			_cmdGetLaoDong = GetString(2406);
			_cmdPushLaoDong = GetString(2426);
			_cmdDeleteLaoDong = GetString(2446);
			_cmdHssvHN = GetString(2466);
			_cmdListC12VN = GetString(2486);
			_cmdFileC12VN = GetString(2506);
			_cmdFeedback = GetString(2526);
			_cmdDangKyGiaHan = GetString(2546);
			_cmdTraCuuTtHgdByMaSoJalrero = GetString(2566);
			_cmdTraCuuMaSoJalreroTheoTieuChi = GetString(2326);
			_cmdTraCuuThongTinHgd = GetString(2586);
			_cmdTraCuuDKLanDau = GetString(2606);
			_cmdTraCuuNghiViec = GetString(2626);
			_cmdTraCuuNghiViecSoSeri = GetString(2646);
			_cmdChangePassword = GetString(2666);
		}

		/// <summary>
		/// Returns the text stored under id in HiddenText.HiddenStrings. Several ids are read more
		/// than once, such as 956 for the rejected-reply log line and 1218 for the date format.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string GetString(int id)
		{
			return HiddenText.HiddenStrings.Get(id);
		}

		/// <summary>
		/// Called only from the static constructor, as its first step.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void InitializeRuntime()
		{
			GatewayRuntime.StartupHook.Initialize();
		}

		/// <summary>
		/// Lấy chi tiết giao dịch HN
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.Content GetIvanContentByMessageId(string so_ho_so)
		{
			// Sends so_ho_so unchanged over the shared account. On success the payload is Base64
			// text holding JSON for a Content object. OutEnum is not checked; an empty OutObject
			// returns null, and a decode or JSON error is caught, logged and also gives null.
			try
			{
				// With keepInvalidResult false, SendToGateway never returns the raw reply array in
				// OutObject, so this string cast does not meet an object[].
				string text = (string)SendToGateway(so_ho_so, _cmdIvanContent, false).OutObject;
				if (string.IsNullOrEmpty(text))
				{
					return null;
				}
				return _serializer.Deserialize<JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.Content>(StringUtil.Base64Decode(text));
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(690), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Same request shape and error handling as GetIvanContentByMessageId, using the record
		/// command. The decoded JSON becomes a Record, and any failure gives null after logging.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.Record GetIvanRecordByMessageId(string so_ho_so)
		{
			try
			{
				string responseString = (string)SendToGateway(so_ho_so, _cmdIvanRecord, false).OutObject;
				if (string.IsNullOrEmpty(responseString))
				{
					return null;
				}
				return _serializer.Deserialize<JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.Record>(StringUtil.Base64Decode(responseString));
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(748), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Same pattern with the document command. The reply JSON becomes a DocumentList, and a
		/// missing payload or any exception returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.DocumentList GetIvanDocumentByRecordId(string so_ho_so)
		{
			try
			{
				string responseString = (string)SendToGateway(so_ho_so, _cmdIvanDocument, false).OutObject;
				if (string.IsNullOrEmpty(responseString))
				{
					return null;
				}
				return _serializer.Deserialize<JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.DocumentList>(StringUtil.Base64Decode(responseString));
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(804), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Same pattern with the worklist command. An empty payload returns null without logging,
		/// and a thrown exception is logged with its text before null is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.WorkList GetIvanWorklistByMessageId(string so_ho_so)
		{
			try
			{
				string responseString = (string)SendToGateway(so_ho_so, _cmdIvanWorklist, false).OutObject;
				if (string.IsNullOrEmpty(responseString))
				{
					return null;
				}
				return _serializer.Deserialize<JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.WorkList>(StringUtil.Base64Decode(responseString));
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(862), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Same pattern with the attachment command. The reply JSON becomes an AttachFile, and null
		/// covers both no data and a caught error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.AttachFile GetIvanAttachByMessageId(string so_ho_so)
		{
			try
			{
				string responseString = (string)SendToGateway(so_ho_so, _cmdIvanAttach, false).OutObject;
				if (string.IsNullOrEmpty(responseString))
				{
					return null;
				}
				return _serializer.Deserialize<JALRERO.Utils.JALRERO_HN.LichSuGiaoDichChiTiet.AttachFile>(StringUtil.Base64Decode(responseString));
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(862), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Downloads one attachment by id. The payload is Base64 of the raw file; it is decoded
		/// with Convert.FromBase64String and written to pathSave, overwriting any existing file.
		/// The folder is not created here, so a missing directory or malformed Base64 throws; the
		/// catch logs it and returns null. Returns pathSave on success.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetItemAttach(string id, string pathSave)
		{
			try
			{
				string text = (string)SendToGateway(id, _cmdItemAttach, false).OutObject;
				if (string.IsNullOrEmpty(text))
				{
					return null;
				}
				File.WriteAllBytes(pathSave, Convert.FromBase64String(text));
				return pathSave;
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(922), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		/// <summary>
		/// Sends content and command over the shared account with no file and classifies the reply.
		/// Success with a payload gives ThanhCong; a null reply gives ServiceKhongTraVeKetQua. A
		/// non-success reply gives ServiceTraKetQuaKhongDung with the whole array only when
		/// keepInvalidResult is true. Any thrown exception gives Exception, and every remaining
		/// path ends in LoiKhac.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static MessageReturn SendToGateway(object content, object command, bool keepInvalidResult = false)
		{
			object[] array = null;
			// An empty array, not null, is passed as the file body when nothing is attached.
			byte[] fileContente = new byte[0];
			try
			{
				_servicesClient.SendRequest(_senderCode, user_name_qldv, pass_qldv, _senderKey, (string)command, (string)content, fileContente, ref array);
				// SendRequest fills array through the ref parameter. It stays null when nothing
				// came back.
				if (array == null)
				{
					MessageReturn noResult = new MessageReturn();
					noResult.OutEnum = EnumMessageReturn.ServiceKhongTraVeKetQua;
					return noResult;
				}
				// Only the first reply element is inspected. An empty but non-null array makes
				// this indexer throw, and the catch below turns that into Exception.
				if (array[0].ToString().StartsWith(_successPrefix))
				{
					// Example: a first element of the form <success prefix><sep>ABC<sep>DEF splits
					// into three parts, and only ABC becomes OutObject, so text after a second
					// separator is dropped. A success reply with no separator gives a single part
					// and falls through to LoiKhac.
					string[] z = array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
					if (z.Length > 1)
					{
						MessageReturn outGW = new MessageReturn();
						outGW.OutObject = z[1];
						outGW.OutEnum = EnumMessageReturn.ThanhCong;
						return outGW;
					}
				}
				else if (keepInvalidResult)
				{
					// With keepInvalidResult true, the caller receives the raw object[] in
					// OutObject, so such callers must not cast it to string. The log line records
					// the content that was sent.
					LogFile.LogService(array, LogFileType.Service);
					LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
					MessageReturn outGW2 = new MessageReturn();
					outGW2.OutObject = array;
					outGW2.OutEnum = EnumMessageReturn.ServiceTraKetQuaKhongDung;
					return outGW2;
				}
				else
				{
					LogFile.LogService(array, LogFileType.Service);
					LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
				}
			}
			catch (Exception ex_1)
			{
				// The command and the content are logged on separate lines before the exception
				// itself.
				LogFile.LogToFile(LogFileType.Service, GetString(992) + (string)command, "");
				LogFile.LogToFile(LogFileType.Service, GetString(1020) + (string)content, "");
				LogFile.LogExceptionToFile(ex_1, LogFileType.Service, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.Exception;
				return outMessage;
			}
			// Reached for a success reply without a separator, and for a rejected reply when
			// keepInvalidResult is false. OutObject is string.Empty, so callers that cast it to
			// string and test IsNullOrEmpty treat it as no data.
			MessageReturn other = new MessageReturn();
			other.OutObject = string.Empty;
			other.OutEnum = EnumMessageReturn.LoiKhac;
			return other;
		}

		/// <summary>
		/// Like SendToGateway, but uses the caller's account and an optional file read from
		/// filePath. The result starts as None with empty OutObject and OutMessage, and each branch
		/// replaces it, so a branch whose inner test fails returns that None result. A rejected
		/// reply under keepInvalidResult keeps only its first element; an interrupted prefix maps
		/// to KetNoiToiJALREROBiGianDoan.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static MessageReturn SendWithFile(object userName, object password, object content, object command, object filePath, bool keepInvalidResult = false)
		{
			object[] array = null;
			byte[] fileContente = new byte[0];
			MessageReturn messageReturn2 = new MessageReturn();
			messageReturn2.OutEnum = EnumMessageReturn.None;
			messageReturn2.OutMessage = "";
			messageReturn2.OutObject = "";
			try
			{
				// File.Exists is false for a null, empty or missing path, so callers pass an empty
				// path to send no file, and the empty byte array goes out instead.
				if (File.Exists((string)filePath))
				{
					// The size limit is a hidden string ("[id]" here): an unreadable limit limits nothing
					long sizeLimit;
					if (long.TryParse(GetString(1042), out sizeLimit) && new FileInfo((string)filePath).Length > sizeLimit)
					{
						// Returns before anything is read or sent, so callers see
						// FileVuotQuaGioiHan as the status of an oversized file.
						messageReturn2.OutEnum = EnumMessageReturn.FileVuotQuaGioiHan;
						return messageReturn2;
					}
					// The whole file is read into memory and sent as one byte array in the same
					// request.
					fileContente = File.ReadAllBytes((string)filePath);
				}
				_servicesClient.SendRequest(_senderCode, (string)userName, (string)password, _senderKey, (string)command, (string)content, fileContente, ref array);
				// Null and empty reply arrays both take the else branch, so array[0] below always
				// exists.
				if (array != null && array.Length != 0)
				{
					if (array[0].ToString().StartsWith(_successPrefix))
					{
						string[] array2 = array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
						if (array2.Length > 1)
						{
							MessageReturn success = new MessageReturn();
							success.OutObject = array2[1];
							success.OutEnum = EnumMessageReturn.ThanhCong;
							messageReturn2 = success;
						}
					}
					else if (array[0].ToString().StartsWith(_interruptedPrefix))
					{
						// An interrupted reply without a separator matches no inner branch and
						// returns the initial None result.
						if (array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None).Length > 1)
						{
							MessageReturn interrupted = new MessageReturn();
							interrupted.OutEnum = EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
							messageReturn2 = interrupted;
						}
					}
					else if (keepInvalidResult)
					{
						LogFile.LogService(array, LogFileType.Service);
						LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
						MessageReturn invalid = new MessageReturn();
						// Only the first element is kept here, unlike SendToGateway, which returns
						// the whole array for a rejected reply.
						invalid.OutObject = array[0];
						invalid.OutEnum = EnumMessageReturn.ServiceTraKetQuaKhongDung;
						messageReturn2 = invalid;
					}
					else
					{
						LogFile.LogService(array, LogFileType.Service);
						LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
					}
				}
				else
				{
					// The null or empty reply array is logged as it is, without the content line.
					LogFile.LogService(array, LogFileType.Service);
					MessageReturn noResult = new MessageReturn();
					noResult.OutEnum = EnumMessageReturn.ServiceKhongTraVeKetQua;
					messageReturn2 = noResult;
				}
			}
			catch (EndpointNotFoundException ex_)
			{
				// This catch sits before the general one because C# rejects a specific catch
				// placed after catch (Exception). It logs to the Error log rather than the Service
				// log.
				LogFile.LogExceptionToFile(ex_, LogFileType.Error, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.DoNotConnectionService;
				messageReturn2 = outMessage;
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(992) + (string)command, "");
				LogFile.LogToFile(LogFileType.Service, GetString(1020) + (string)content, "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.Exception;
				messageReturn2 = outMessage;
			}
			return messageReturn2;
		}

		/// <summary>
		/// Same classification as SendWithFile, but the file bytes come from the caller as a
		/// byte[], with no size check and no disk read. Logging differs: interrupted replies are
		/// logged, and rejected replies kept under keepInvalidResult are not. The object argument
		/// is cast to byte[] inside the try, so any other type throws and yields Exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static MessageReturn SendWithFileContent(object userName, object password, object content, object command, object fileContent, bool keepInvalidResult = false)
		{
			object[] array = null;
			MessageReturn messageReturn2 = new MessageReturn();
			messageReturn2.OutEnum = EnumMessageReturn.None;
			messageReturn2.OutMessage = "";
			messageReturn2.OutObject = "";
			try
			{
				_servicesClient.SendRequest(_senderCode, (string)userName, (string)password, _senderKey, (string)command, (string)content, (byte[])fileContent, ref array);
				if (array != null && array.Length != 0)
				{
					if (array[0].ToString().StartsWith(_successPrefix))
					{
						string[] array2 = array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
						if (array2.Length > 1)
						{
							MessageReturn success = new MessageReturn();
							success.OutObject = array2[1];
							success.OutEnum = EnumMessageReturn.ThanhCong;
							messageReturn2 = success;
						}
					}
					else if (array[0].ToString().StartsWith(_interruptedPrefix))
					{
						// Logging happens before the separator check, so an interrupted reply is
						// logged even when it then falls back to None.
						LogFile.LogService(array, LogFileType.Service);
						LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
						if (array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None).Length > 1)
						{
							MessageReturn interrupted = new MessageReturn();
							interrupted.OutEnum = EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
							messageReturn2 = interrupted;
						}
					}
					else if (keepInvalidResult)
					{
						MessageReturn invalid = new MessageReturn();
						invalid.OutObject = array[0];
						invalid.OutEnum = EnumMessageReturn.ServiceTraKetQuaKhongDung;
						messageReturn2 = invalid;
					}
					else
					{
						LogFile.LogService(array, LogFileType.Service);
						LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
					}
				}
				else
				{
					LogFile.LogService(array, LogFileType.Service);
					LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
					MessageReturn noResult = new MessageReturn();
					noResult.OutEnum = EnumMessageReturn.ServiceKhongTraVeKetQua;
					messageReturn2 = noResult;
				}
			}
			catch (EndpointNotFoundException ex_)
			{
				LogFile.LogExceptionToFile(ex_, LogFileType.Error, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.DoNotConnectionService;
				messageReturn2 = outMessage;
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(992) + (string)command, "");
				LogFile.LogToFile(LogFileType.Service, GetString(1020) + (string)content, "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.Exception;
				messageReturn2 = outMessage;
			}
			return messageReturn2;
		}

		/// <summary>
		/// Account-based sender with no file; an empty byte array is always sent. It shares the
		/// success, interrupted and keepInvalidResult rules of SendWithFile. A rejected reply
		/// without keepInvalidResult is logged only as the reply array, without the content line,
		/// and returns None.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static MessageReturn SendWithAccount(object userName, object password, object content, object command, bool keepInvalidResult = false)
		{
			object[] array = null;
			byte[] fileContente = new byte[0];
			MessageReturn messageReturn2 = new MessageReturn();
			messageReturn2.OutEnum = EnumMessageReturn.None;
			messageReturn2.OutMessage = "";
			messageReturn2.OutObject = "";
			try
			{
				// Credentials, command and content are cast from object inside the try, so a
				// non-string argument throws InvalidCastException and ends as the Exception
				// result.
				_servicesClient.SendRequest(_senderCode, (string)userName, (string)password, _senderKey, (string)command, (string)content, fileContente, ref array);
				if (array != null && array.Length != 0)
				{
					if (array[0].ToString().StartsWith(_successPrefix))
					{
						string[] array2 = array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
						if (array2.Length > 1)
						{
							MessageReturn success = new MessageReturn();
							success.OutObject = array2[1];
							success.OutEnum = EnumMessageReturn.ThanhCong;
							messageReturn2 = success;
						}
					}
					else if (array[0].ToString().StartsWith(_interruptedPrefix))
					{
						if (array[0].ToString().Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None).Length > 1)
						{
							MessageReturn interrupted = new MessageReturn();
							interrupted.OutEnum = EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
							messageReturn2 = interrupted;
						}
					}
					else if (keepInvalidResult)
					{
						MessageReturn invalid = new MessageReturn();
						invalid.OutObject = array[0];
						invalid.OutEnum = EnumMessageReturn.ServiceTraKetQuaKhongDung;
						messageReturn2 = invalid;
					}
					else
					{
						LogFile.LogService(array, LogFileType.Service);
					}
				}
				else
				{
					LogFile.LogService(array, LogFileType.Service);
					LogFile.LogToFile(LogFileType.Service, GetString(956) + (string)content, "");
					MessageReturn noResult = new MessageReturn();
					noResult.OutEnum = EnumMessageReturn.ServiceKhongTraVeKetQua;
					messageReturn2 = noResult;
				}
			}
			catch (EndpointNotFoundException ex_)
			{
				LogFile.LogExceptionToFile(ex_, LogFileType.Error, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.DoNotConnectionService;
				messageReturn2 = outMessage;
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(992) + (string)command, "");
				LogFile.LogToFile(LogFileType.Service, GetString(1020) + (string)content, "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
				MessageReturn outMessage = new MessageReturn();
				outMessage.OutEnum = EnumMessageReturn.Exception;
				messageReturn2 = outMessage;
			}
			return messageReturn2;
		}

		/// <summary>
		/// Đăng nhập: cổng kiểm tra tài khoản và trả về thông tin đơn vị (gói dịch vụ, hạn sử dụng).
		/// messageReturn: Success và OutObject là đơn vị; Error và OutObject là câu trả lời từ chối của cổng;
		/// Error và OutMessage null khi không có câu trả lời (mất kết nối).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static DataObject.Organization DangNhap(string username, string passHashed, ref MessageReturn messageReturn)
		{
			// The username doubles as the request content. keepInvalidResult true lets a rejection
			// carry the first reply element back in OutObject.
			MessageReturn answer = SendWithAccount(username, passHashed, username, _cmdLogin, true);
			messageReturn = new MessageReturn();
			// The sender reports ThanhCong, while this method reports Success or Error, so callers
			// test those two members instead.
			if (answer.OutEnum == EnumMessageReturn.ThanhCong)
			{
				// The payload is Base64 JSON for an Organization. Decode and JSON errors are not
				// caught here and propagate to the caller.
				DataObject.Organization organization = _serializer.Deserialize<DataObject.Organization>(StringUtil.Base64Decode((string)answer.OutObject));
				// The account name and password hash come from the arguments, not from the reply.
				organization.user_name = username;
				organization.password = passHashed;
				messageReturn.OutEnum = EnumMessageReturn.Success;
				messageReturn.OutObject = organization;
				return organization;
			}
			messageReturn.OutEnum = EnumMessageReturn.Error;
			messageReturn.OutObject = answer.OutObject;
			// OutMessage is filled only for a rejected reply whose first element is a string. An
			// interrupted prefix, a missing reply, a connection failure, an exception or a success
			// without payload all leave it null.
			messageReturn.OutMessage = answer.OutEnum == EnumMessageReturn.ServiceTraKetQuaKhongDung ? answer.OutObject as string : null;
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static TransactionPaging GetListTransaction(string id_cong_ty, bool diabanHN, int Currentpage, int pageSize, string keyWord)
		{
			// Content is id, page, page size and keyword joined by SPLIT_CONTENT_MESSAGE_CHAR. For
			// id C01, page 2, size 20 and keyword abc it reads C01<sep>2<sep>20<sep>abc.
			// string.Concat renders the ints with ToString and a null keyword as an empty string,
			// which leaves a trailing separator.
			string o = string.Concat(new object[]
			{
				id_cong_ty,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				Currentpage,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				pageSize,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				keyWord
			});
			// diabanHN selects the HN command. The content layout is the same for both commands.
			string c = diabanHN ? _cmdListTransactionHN : _cmdListTransaction;
			MessageReturn messageReturn = SendToGateway(o, c, false);
			string responseString = (string)messageReturn.OutObject;
			// Nothing is caught here, so a bad Base64 or JSON payload throws to the caller, while
			// an empty OutObject returns null.
			if (!string.IsNullOrEmpty(responseString))
			{
				return _serializer.Deserialize<TransactionPaging>(StringUtil.Base64Decode(responseString));
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static DataObject.Model.TransactionPaging GetListTransactionNew(string id_cong_ty, int Currentpage, int pageSize)
		{
			// Same layout as GetListTransaction, but the last slot always carries the number 1;
			// for example, C01<sep>1<sep>50<sep>1.
			string o = string.Concat(new object[]
			{
				id_cong_ty,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				Currentpage,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				pageSize,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				1
			});
			string c = _cmdListTransactionNew;
			MessageReturn messageReturn = SendToGateway(o, c, false);
			string responseString = (string)messageReturn.OutObject;
			if (!string.IsNullOrEmpty(responseString))
			{
				return _serializer.Deserialize<DataObject.Model.TransactionPaging>(StringUtil.Base64Decode(responseString));
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static DataObject.Model.TransactionPaging GetListTransaction_ByDotKeKhaiID(string id_cong_ty, List<string> lstList)
		{
			// Shares the command of GetListTransactionNew, but the second field is the list
			// serialized as a JSON array, followed by the number 1. For ids a and b the content is
			// C01<sep>["a","b"]<sep>1.
			string str = id_cong_ty + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + _serializer.Serialize(lstList) + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + 1;
			string o = str;
			string c = _cmdListTransactionNew;
			MessageReturn messageReturn = SendToGateway(o, c, false);
			string responseString = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(responseString))
			{
				return null;
			}
			return _serializer.Deserialize<DataObject.Model.TransactionPaging>(StringUtil.Base64Decode(responseString));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static RegistrationPaging GetListDangKy(string id_cong_ty, bool diabanHN, int Currentpage, int pageSize)
		{
			// Content is id, page and size only, three fields; the HN flag picks the command.
			string c = diabanHN ? _cmdListRegistrationHN : _cmdListRegistration;
			string o = string.Concat(new object[]
			{
				id_cong_ty,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				Currentpage,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				pageSize
			});
			MessageReturn messageReturn = SendToGateway(o, c, false);
			string responseString = (string)messageReturn.OutObject;
			if (!string.IsNullOrEmpty(responseString))
			{
				return _serializer.Deserialize<RegistrationPaging>(StringUtil.Base64Decode(responseString));
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SQL_DAL_595.Model.DangKyDichVuPaging GetListDangKy595(string id_cong_ty, int Currentpage, int pageSize, string isHN = "")
		{
			// Five fields: id, page, size, the number 1 and isHN. The default isHN of "" still
			// leaves the trailing separator in place, and the non-HN registration command is sent
			// whatever isHN holds.
			string parameters = string.Concat(new object[]
			{
				id_cong_ty,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				Currentpage,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				pageSize,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				1,
				IVanConst.SPLIT_CONTENT_MESSAGE_CHAR,
				isHN
			});
			string c = _cmdListRegistration;
			MessageReturn messageReturn = SendToGateway(parameters, c, false);
			string responseString = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(responseString))
			{
				return null;
			}
			// Decoding and deserializing are separate steps, but nothing is caught, so either
			// failure propagates to the caller.
			string json = StringUtil.Base64Decode(responseString);
			return _serializer.Deserialize<SQL_DAL_595.Model.DangKyDichVuPaging>(json);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CapNhatThongTinTaiKhoan(DataObject.OrganizationBase org, string taiKhoan, string matKhau)
		{
			// The organization is serialized with JsonUtils, not the shared serializer, then
			// Base64-encoded before sending over the caller's account.
			string content = StringUtil.Base64Encode(JsonUtils.Serialize<DataObject.OrganizationBase>(org));
			MessageReturn messageReturn = SendWithAccount(taiKhoan, matKhau, content, _cmdUpdateAccount, false);
			// Only ThanhCong counts as true. None, rejected, interrupted, unreachable and failed
			// sends all give false.
			return messageReturn.OutEnum == EnumMessageReturn.ThanhCong;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<DataObject.SMSRegister> GetListSmsRegisters(string username, string passHashed, string id_cong_ty)
		{
			// With keepInvalidResult true, a rejected reply puts its first element in OutObject.
			// Only an empty or null OutObject leads to the empty list.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, id_cong_ty, _cmdGetSmsRegisters, true);
			string responseString = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(responseString))
			{
				// Returns an empty list, never null, when no text came back.
				return new List<DataObject.SMSRegister>();
			}
			return _serializer.Deserialize<List<DataObject.SMSRegister>>(StringUtil.Base64Decode(responseString));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetStringJson_LaoDong(string username, string passHashed, string id_cong_ty)
		{
			// The payload is returned still Base64-encoded, so the caller decodes it. Any
			// non-empty OutObject is returned, which with keepInvalidResult true includes the
			// first element of a rejected reply.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, id_cong_ty, _cmdLaoDongJson, true);
			string text = (string)messageReturn.OutObject;
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			return "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetStringJson_LaoDong_HN(string username, string passHashed, string ma_don_vi)
		{
			// Same as GetStringJson_LaoDong, but keyed by ma_don_vi and sent with the HN command.
			// An empty string stands for no data.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, ma_don_vi, _cmdLaoDongJsonHN, true);
			string text = (string)messageReturn.OutObject;
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			return "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetStringJson_LaoDong_DN(string username, string passHashed, string ma_don_vi)
		{
			// Same as GetStringJson_LaoDong_HN, using the DN command.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, ma_don_vi, _cmdLaoDongJsonDN, true);
			string text = (string)messageReturn.OutObject;
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			return "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<JALRERO.Utils.LSVN.Item> GetListItem_LSVN(string username, string passHashed, string soHoSo)
		{
			// Unlike the LaoDong methods, the payload is decoded only when OutEnum is ThanhCong,
			// so rejection text kept by keepInvalidResult never reaches the deserializer.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, soHoSo, _cmdListItemLSVN, true);
			if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong && messageReturn.OutObject != null)
			{
				string text = (string)messageReturn.OutObject;
				if (!string.IsNullOrEmpty(text))
				{
					return _serializer.Deserialize<List<JALRERO.Utils.LSVN.Item>>(StringUtil.Base64Decode(text));
				}
			}
			// Every other outcome gives an empty list rather than null.
			return new List<JALRERO.Utils.LSVN.Item>();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetSoHoSo(string username, string passHashed, string conten, out EnumMessageReturn enumMessageReturn)
		{
			// The content is passed through unchanged. The out status is the sender's OutEnum, so
			// callers can tell ServiceTraKetQuaKhongDung, KetNoiToiJALREROBiGianDoan and
			// DoNotConnectionService apart even though all three return null.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, conten, _cmdGetSoHoSo, true);
			// Assigned before the first return so the out parameter is set on every path, as C#
			// requires.
			enumMessageReturn = EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			enumMessageReturn = messageReturn.OutEnum;
			// A ThanhCong with no payload text still returns null, with the out status left at
			// ThanhCong.
			if (messageReturn.OutEnum != EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string LayThongTinDangKyDichVu(string username, string passHashed, string conten, out EnumMessageReturn enumMessageReturn, bool check)
		{
			// check picks between the checked and the unchecked registration-info commands.
			// Everything else matches GetSoHoSo, including a null return for every status except
			// ThanhCong with text.
			MessageReturn messageReturn = SendWithAccount(username, passHashed, conten, check ? _cmdRegistrationInfoChecked : _cmdRegistrationInfo, true);
			enumMessageReturn = EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			enumMessageReturn = messageReturn.OutEnum;
			if (messageReturn.OutEnum != EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GuiDangKyCapMaLanDauHN_595(string username, string passHashed, string dkLanDauJson, string fileHoSoSigned, out EnumMessageReturn EnumMessageReturn)
		{
			// The JSON content is written to the service log before sending, so it is recorded
			// even when the send fails.
			LogFile.LogToFile(LogFileType.Service, dkLanDauJson, "");
			// fileHoSoSigned is a path. SendWithFile reads it only if it exists and reports
			// FileVuotQuaGioiHan through the out status when the file exceeds the parsed size
			// limit.
			MessageReturn messageReturn = SendWithFile(username, passHashed, dkLanDauJson, _cmdFirstRegistrationHN, fileHoSoSigned, true);
			EnumMessageReturn = JALRERO.Utils.EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			EnumMessageReturn = messageReturn.OutEnum;
			if (messageReturn.OutEnum != JALRERO.Utils.EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GuiDangKyGiaoDichDienTu(string username, string passHashed, string conten, string filePath, out EnumMessageReturn EnumMessageReturn)
		{
			// Logs the content before sending, as GuiDangKyCapMaLanDauHN_595 does, then sends the
			// file at filePath with the transaction-registration command.
			LogFile.LogToFile(LogFileType.Service, conten, "");
			MessageReturn messageReturn = SendWithFile(username, passHashed, conten, _cmdRegisterTransaction, filePath, true);
			EnumMessageReturn = JALRERO.Utils.EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			EnumMessageReturn = messageReturn.OutEnum;
			if (messageReturn.OutEnum != JALRERO.Utils.EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GuiHoSoGiaoDichDienTu(string username, string passHashed, string conten, string filePath, out EnumMessageReturn EnumMessageReturn)
		{
			// Sends the dossier file at filePath without logging the content first. The out status
			// and the null-on-failure return match the other Gui methods.
			MessageReturn messageReturn = SendWithFile(username, passHashed, conten, _cmdSendDossier, filePath, true);
			EnumMessageReturn = JALRERO.Utils.EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			EnumMessageReturn = messageReturn.OutEnum;
			if (messageReturn.OutEnum != JALRERO.Utils.EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GuiHoSoGiaoDichDienTuHN(string username, string passHashed, string conten, byte[] filePath, out EnumMessageReturn EnumMessageReturn)
		{
			// The byte[] named filePath is the file content itself and goes to SendWithFileContent
			// unchanged, so no size limit applies. The command is the public
			// const_gui_ho_so_JALRERO_HN field.
			MessageReturn messageReturn = SendWithFileContent(username, passHashed, conten, const_gui_ho_so_JALRERO_HN, filePath, true);
			EnumMessageReturn = JALRERO.Utils.EnumMessageReturn.None;
			if (messageReturn == null)
			{
				return null;
			}
			EnumMessageReturn = messageReturn.OutEnum;
			if (messageReturn.OutEnum != JALRERO.Utils.EnumMessageReturn.ThanhCong || messageReturn.OutObject == null)
			{
				return null;
			}
			string text = (string)messageReturn.OutObject;
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static EnumMessageReturn UpdateListSmsRegisters(string username, string passHashed, List<DataObject.SMSRegister> lst)
		{
			// The list is serialized with the shared JavaScriptSerializer and Base64-encoded. The
			// caller receives only the status, not any payload.
			string content = StringUtil.Base64Encode(_serializer.Serialize(lst));
			return SendWithAccount(username, passHashed, content, _cmdUpdateSmsRegisters, true).OutEnum;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string Get_FileKetQua_VN(string so_ho_so, string pathSave)
		{
			// Unlike GetItemAttach, this creates the target folder first. Path.GetDirectoryName
			// returns an empty string for a bare file name; that case skips creation and writes
			// relative to the current directory.
			try
			{
				string directory = Path.GetDirectoryName(pathSave);
				if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}
				// The file number is Base64-encoded before sending, whereas the Ivan lookups send
				// so_ho_so as plain text.
				string responseString = (string)SendToGateway(StringUtil.Base64Encode(so_ho_so), _cmdFileKetQuaVN, false).OutObject;
				if (string.IsNullOrEmpty(responseString))
				{
					return null;
				}
				// FromBase64String throws FormatException on a malformed payload. The catch logs
				// it and returns null, and the folder may already have been created by then.
				File.WriteAllBytes(pathSave, Convert.FromBase64String(responseString));
				return pathSave;
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(922), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dangky_dichvu GetDangKyDichVuInfoHN(string id_cong_ty, string taikhoan, string matkhau)
		{
			// Bypasses the sender helpers and parses the reply by hand. Nothing here is caught, so
			// a failed SendRequest, non-boolean text in field 12 or a short field list throws to
			// the caller.
			dangky_dichvu dangKyDichVu = null;
			object[] array = null;
			byte[] filecontent = new byte[0];
			// The command comes from the string table (id 1112) rather than a field, and a client
			// is fetched through GetServicesClient for this call. LayThongTinDangKyDichVuHaNoi
			// sends the same command.
			ServicesClient.GetServicesClient().SendRequest(_senderCode, taikhoan, matkhau, _senderKey, GetString(1112), id_cong_ty, filecontent, ref array);
			// Success only needs the prefix somewhere in the first element, found with IndexOf,
			// not at its start as in the senders.
			if (array == null || array.Length == 0 || array[0].ToString().IndexOf(_successPrefix) == -1)
			{
				LogFile.LogService(array, LogFileType.Service);
				return dangKyDichVu;
			}
			string obj = array[0].ToString();
			// Each Contains check guards the Split or index that follows, so a reply in an
			// unexpected shape returns null instead of throwing.
			if (!obj.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			string[] array2 = obj.Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
			if (!array2[1].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			obj = array2[1];
			if (!obj.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			// Only the first line of the payload is parsed; later lines are ignored.
			array2 = obj.Split(new[] { IVanConst.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
			if (!array2[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			// char.Parse requires SPLIT_CONTENT_MESSAGE_CHAR to be exactly one character and
			// throws FormatException otherwise.
			string[] array3 = array2[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
			// Fields 0 to 21 are read, so at least 22 are needed. A shorter line throws with the
			// message from the string table, and fields beyond index 21 are ignored.
			if (array3.Length < 22)
			{
				throw new Exception(GetString(1134));
			}
			dangKyDichVu = new dangky_dichvu();
			dangKyDichVu.IdCongTy = array3[0];
			dangKyDichVu.TenCongTy = array3[1];
			dangKyDichVu.madonvi = array3[2];
			dangKyDichVu.macoquanql = array3[3];
			dangKyDichVu.TenChuTheCTS = array3[4];
			dangKyDichVu.TenToChucCKS = array3[5];
			dangKyDichVu.SoSerialCTS = array3[6];
			// Each date falls back to DateTime.Now when ConvertStringToDateVN yields null, so a
			// blank date becomes the time of the call rather than staying empty.
			dangKyDichVu.ThoiHanTuNgay = (StringUtil.ConvertStringToDateVN(array3[7]) ?? DateTime.Now);
			dangKyDichVu.ThoiHanDenNgay = (StringUtil.ConvertStringToDateVN(array3[8]) ?? DateTime.Now);
			dangKyDichVu.Email = array3[9];
			dangKyDichVu.SoDienThoai = array3[10];
			dangKyDichVu.NgayDangKy = (StringUtil.ConvertStringToDateVN(array3[11]) ?? DateTime.Now);
			// Convert.ToBoolean accepts True or False in any letter case and throws
			// FormatException for other text.
			dangKyDichVu.DangHoatDong = Convert.ToBoolean(array3[12]);
			dangKyDichVu.NgayNgungDichVu = (StringUtil.ConvertStringToDateVN(array3[13]) ?? DateTime.Now);
			dangKyDichVu.LyDoNgung = array3[14];
			dangKyDichVu.masothue = array3[15];
			// Index 2 and index 3 each fill two properties, a lower-case one and a PascalCase one,
			// with the same value.
			dangKyDichVu.MaDonVi = array3[2];
			dangKyDichVu.CoQuanJALREROQuanLy = array3[3];
			dangKyDichVu.NguoiGiaoDich = array3[16];
			dangKyDichVu.SoCMND = array3[17];
			dangKyDichVu.TenTinhCapCMND = array3[18];
			dangKyDichVu.NgayCapCMND = (StringUtil.ConvertStringToDateVN(array3[19]) ?? DateTime.Now);
			dangKyDichVu.UserHaNoi = array3[20];
			dangKyDichVu.DangKyID = array3[21];
			return dangKyDichVu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dangky_dichvu GetDangKyDichVuInfo(string id_cong_ty, string taikhoan, string matkhau)
		{
			// Same hand parsing as GetDangKyDichVuInfoHN, with a different command (id 1164), a
			// separate log line when no reply array arrives, and a different field layout.
			dangky_dichvu dangKyDichVu = null;
			object[] array = null;
			byte[] filecontent = new byte[0];
			ServicesClient.GetServicesClient().SendRequest(_senderCode, taikhoan, matkhau, _senderKey, GetString(1164), id_cong_ty, filecontent, ref array);
			// A null reply is logged to the Info log with a fixed message. An empty or
			// unsuccessful reply logs the array itself to the Service log.
			if (array == null)
			{
				LogFile.LogToFile(LogFileType.Info, GetString(1176), "");
				return dangKyDichVu;
			}
			if (array.Length == 0 || array[0].ToString().IndexOf(_successPrefix) == -1)
			{
				LogFile.LogService(array, LogFileType.Service);
				return dangKyDichVu;
			}
			string obj = array[0].ToString();
			if (!obj.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			string[] array2 = obj.Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
			if (!array2[1].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			obj = array2[1];
			if (!obj.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			array2 = obj.Split(new[] { IVanConst.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
			if (!array2[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			// There is no field-count check here. The line must hold at least 23 fields because
			// index 22 is read, and fewer make the indexer throw to the caller.
			string[] array4 = array2[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
			dangKyDichVu = new dangky_dichvu();
			dangKyDichVu.IdCongTy = array4[0];
			dangKyDichVu.TenCongTy = array4[1];
			dangKyDichVu.madonvi = array4[2];
			dangKyDichVu.macoquanql = array4[3];
			dangKyDichVu.TenChuTheCTS = array4[4];
			dangKyDichVu.TenToChucCKS = array4[5];
			dangKyDichVu.SoSerialCTS = array4[6];
			dangKyDichVu.ThoiHanTuNgay = (StringUtil.ConvertStringToDateVN(array4[7]) ?? DateTime.Now);
			dangKyDichVu.ThoiHanDenNgay = (StringUtil.ConvertStringToDateVN(array4[8]) ?? DateTime.Now);
			dangKyDichVu.Email = array4[9];
			dangKyDichVu.SoDienThoai = array4[10];
			dangKyDichVu.NgayDangKy = (StringUtil.ConvertStringToDateVN(array4[11]) ?? DateTime.Now);
			dangKyDichVu.DangHoatDong = Convert.ToBoolean(array4[12]);
			dangKyDichVu.NgayNgungDichVu = (StringUtil.ConvertStringToDateVN(array4[13]) ?? DateTime.Now);
			dangKyDichVu.LyDoNgung = array4[14];
			dangKyDichVu.masothue = array4[15];
			dangKyDichVu.MaDonVi = array4[2];
			dangKyDichVu.CoQuanJALREROQuanLy = array4[3];
			// Fields 16 to 19 are not read here. DiaChi, DiaChiLHE and NhanKetQua come from fields
			// 20, 21 and 22.
			dangKyDichVu.DiaChi = array4[20];
			dangKyDichVu.DiaChiLHE = array4[21];
			dangKyDichVu.NhanKetQua = array4[22];
			return dangKyDichVu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool DeleteRegister(string id_cong_ty, string taikhoan)
		{
			// The company id is the whole content. The password is a fixed string-table value (id
			// 1208), not the caller's, and the empty path means no file is attached.
			string c = id_cong_ty;
			MessageReturn messageReturn = SendWithFile(taikhoan, GetString(1208), c, _cmdDeleteRegister, "", false);
			// true only for ThanhCong; an interrupted, rejected or failed send gives false.
			return messageReturn.OutEnum == EnumMessageReturn.ThanhCong;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool UpdateInfo(string tokenInfo, string dangkydichvuID, string taikhoan, string matkhau)
		{
			// The two values are joined by a separator taken from the string table (id 616), not
			// SPLIT_CONTENT_MESSAGE_CHAR, with the registration id first.
			string content = dangkydichvuID + GetString(616) + tokenInfo;
			// SendWithFile with an empty path behaves as an account-only send.
			MessageReturn messageReturn = SendWithFile(taikhoan, matkhau, content, _cmdUpdateInfo, "", false);
			return messageReturn.OutEnum == EnumMessageReturn.ThanhCong;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static DataObject.DangKyDichVuBaseModel LayThongTinDangKyDichVuHaNoi(string id_cong_ty, string taikhoan, string matkhau)
		{
			// Parses the same reply as GetDangKyDichVuInfoHN into DangKyDichVuBaseModel, turning
			// each date into text through the format string with id 1218. Nothing is caught, so
			// parse errors reach the caller.
			DataObject.DangKyDichVuBaseModel dangKyDichVu = null;
			object[] array = null;
			byte[] filecontent = new byte[0];
			ServicesClient.GetServicesClient().SendRequest(_senderCode, taikhoan, matkhau, _senderKey, GetString(1112), id_cong_ty, filecontent, ref array);
			if (array == null || array.Length == 0 || array[0].ToString().IndexOf(_successPrefix) == -1)
			{
				LogFile.LogService(array, LogFileType.Service);
				return dangKyDichVu;
			}
			string obj = array[0].ToString();
			if (!obj.Contains(IVanConst.RETVAL_CODE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			string[] array2 = obj.Split(new[] { IVanConst.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
			if (!array2[1].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			obj = array2[1];
			if (!obj.Contains(IVanConst.NEWLINE_SPLIT_CHAR))
			{
				return dangKyDichVu;
			}
			array2 = obj.Split(new[] { IVanConst.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
			// The payload is written to the Info log before the field check, so it is recorded
			// even when parsing stops.
			LogFile.LogToFile(LogFileType.Info, obj, "");
			if (!array2[0].Contains(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR))
			{
				return dangKyDichVu;
			}
			string[] array3 = array2[0].Split(char.Parse(IVanConst.SPLIT_CONTENT_MESSAGE_CHAR));
			if (array3.Length < 22)
			{
				throw new Exception(GetString(1134));
			}
			dangKyDichVu = new DataObject.DangKyDichVuBaseModel();
			dangKyDichVu.ID = array3[0];
			dangKyDichVu.ten_to_chuc = array3[1];
			dangKyDichVu.ma_don_vi = array3[2];
			dangKyDichVu.ma_co_quan_ql = array3[3];
			dangKyDichVu.ten_chu_the_cts = array3[4];
			dangKyDichVu.ten_to_chuc_cks = array3[5];
			dangKyDichVu.so_serial = array3[6];
			// A missing date becomes the current time formatted as text, which looks the same in
			// the result as a date from the reply.
			dangKyDichVu.thoi_han_tu_ngay = (StringUtil.ConvertStringToDateVN(array3[7]) ?? DateTime.Now).ToString(GetString(1218));
			dangKyDichVu.thoi_han_den_ngay = (StringUtil.ConvertStringToDateVN(array3[8]) ?? DateTime.Now).ToString(GetString(1218));
			dangKyDichVu.email = array3[9];
			dangKyDichVu.so_dien_thoai = array3[10];
			dangKyDichVu.ngay_dang_ky = (StringUtil.ConvertStringToDateVN(array3[11]) ?? DateTime.Now).ToString(GetString(1218));
			dangKyDichVu.dang_hoat_dong = Convert.ToBoolean(array3[12]);
			dangKyDichVu.ngay_ngung_dich_vu = (StringUtil.ConvertStringToDateVN(array3[13]) ?? DateTime.Now).ToString(GetString(1218));
			dangKyDichVu.ly_do_ngung = array3[14];
			dangKyDichVu.ma_so_thue = array3[15];
			dangKyDichVu.ma_don_vi = array3[2];
			dangKyDichVu.nguoi_giao_dich = array3[16];
			dangKyDichVu.so_cmnd = array3[17];
			dangKyDichVu.noi_cap_cmnd = array3[18];
			dangKyDichVu.ngay_cap_cmnd = (StringUtil.ConvertStringToDateVN(array3[19]) ?? DateTime.Now).ToString(GetString(1218));
			// Field 20 is not read here. reg_hn_id takes field 21, the value that
			// GetDangKyDichVuInfoHN stores as DangKyID.
			dangKyDichVu.reg_hn_id = array3[21];
			return dangKyDichVu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MessageReturn GetHSSV_HN_FromServer(string maDonVi, string maHuyen, int pageIndex, int pageSize)
		{
			// The content is built by string.Format from a format string in the string table (id
			// 1242), with the four arguments as indexes 0 to 3. A format that refers to a higher
			// index throws FormatException.
			string format = GetString(1242);
			// The MessageReturn is returned unprocessed, so the caller decodes the payload and
			// checks the status itself.
			return SendToGateway(string.Format(format, new object[4]
			{
				maDonVi,
				maHuyen,
				pageIndex,
				pageSize
			}), _cmdHssvHN, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MessageReturn LayLaoDongTuServer(string username, string passHashed, int pageIndex, int pageSize, out int total, int loaiTraVe = 0)
		{
			total = 0;
			// Content is pageIndex, pageSize and loaiTraVe joined by SPLIT_CONTENT_MESSAGE_CHAR.
			// Page 1, size 50 and the default 0 give 1<sep>50<sep>0.
			string c = pageIndex + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + pageSize + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + loaiTraVe;
			// keepInvalidResult false: a rejected reply comes back as None with an empty
			// OutObject, not as the reply text.
			return SendWithAccount(username, passHashed, c, _cmdGetLaoDong, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MessageReturn PushLaoDongToServer(string username, string passHashed, string content)
		{
			// The content goes as given, so any encoding is the caller's job, and the raw
			// MessageReturn comes back.
			return SendWithAccount(username, passHashed, content, _cmdPushLaoDong, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MessageReturn DeleteLaoDongInServer(string username, string passHashed, string content)
		{
			// Same shape as PushLaoDongToServer with the delete command. Status and payload are
			// left for the caller to read.
			return SendWithAccount(username, passHashed, content, _cmdDeleteLaoDong, false);
		}

		/// <summary>
		/// Lấy thông báo c12 vn
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<DataObject.ThongBaoC12VN> GetListC12VN(string to_chuc_id)
		{
			// The notice type from the string table (id 1276) is appended as a second field after
			// the organization id.
			string noticeType = GetString(1276);
			try
			{
				MessageReturn messageReturn = SendToGateway(to_chuc_id + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + noticeType, _cmdListC12VN, false);
				// Only ThanhCong is decoded. Every other outcome, and any decode error caught
				// below, gives an empty list.
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					string text = messageReturn.OutObject as string;
					return _serializer.Deserialize<List<DataObject.ThongBaoC12VN>>(StringUtil.Base64Decode(text));
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1282), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return new List<DataObject.ThongBaoC12VN>();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetFileC12VN(string id_c12)
		{
			// Same notice type and request shape as GetListC12VN. The payload is returned still
			// encoded, or null for any other outcome.
			string noticeType = GetString(1276);
			try
			{
				MessageReturn messageReturn = SendToGateway(id_c12 + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + noticeType, _cmdFileC12VN, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					return messageReturn.OutObject as string;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1326), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CreateNewFeedbackFromCustomer(string to_chuc_id, string ma_don_vi, string ten_dang_nhap, string nguoi_lien_he, string so_dien_thoai_lien_he, string email_lien_he, int so_sao_danh_gia, string y_kien_ghop_y)
		{
			try
			{
				// Eight fields joined in parameter order, with the star rating rendered as its
				// decimal text. A value that itself contains the separator would read as an extra
				// field boundary in the joined text.
				MessageReturn messageReturn = SendToGateway(to_chuc_id + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + ma_don_vi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + ten_dang_nhap + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + nguoi_lien_he + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + so_dien_thoai_lien_he + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + email_lien_he + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + so_sao_danh_gia + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + y_kien_ghop_y, _cmdFeedback, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1370), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return false;
		}

		/// <summary>
		/// Tạo mới đăng ký gia hạn
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CreateDangKyGiaHanIVAN(string idDonVi, string maDonVi, string tenDangNhap, string hoTen, string sdt, string email, string diaChi, string tenTinhThanh, string tenCQBHXH, string goiSanPham, string thoiHan, string agency_code)
		{
			try
			{
				// Twelve fields in parameter order, ending with agency_code. The result is true
				// only for ThanhCong, and false for any other outcome or a caught exception.
				MessageReturn messageReturn = SendToGateway(idDonVi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + maDonVi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + tenDangNhap + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + hoTen + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + sdt + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + email + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + diaChi + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + tenTinhThanh + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + tenCQBHXH + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + goiSanPham + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + thoiHan + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + agency_code, _cmdDangKyGiaHan, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1448), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return false;
		}

		/// <summary>
		/// Tra cứu Thông tin HGĐ theo mã số JALRERO.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static EnumMessageReturn GetTraCuuTtHgdByMaSoJalrero(List<TraCuuTtHgdByMaSoJalrero.TST_GetTraCuuTtHgdByMaSoJalrero_IN_TYPE> lst, out List<TraCuuTtHgdByMaSoJalrero.TST_GetTraCuuTtHgdByMaSoJalreroResponse> listRespond)
		{
			// The out list starts empty, so callers receive a list even on failure.
			listRespond = new List<TraCuuTtHgdByMaSoJalrero.TST_GetTraCuuTtHgdByMaSoJalreroResponse>();
			try
			{
				// The request is the input list as JSON from JsonUtils, Base64-encoded.
				// keepInvalidResult true makes a rejected reply arrive as the raw object[].
				MessageReturn messageReturn = SendToGateway(StringUtil.Base64Encode(JsonUtils.Serialize(lst)), _cmdTraCuuTtHgdByMaSoJalrero, true);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					List<TraCuuTtHgdByMaSoJalrero.TST_GetTraCuuTtHgdByMaSoJalreroResponse> list = JsonUtils.Deserialize<List<TraCuuTtHgdByMaSoJalrero.TST_GetTraCuuTtHgdByMaSoJalreroResponse>>(StringUtil.Base64Decode(messageReturn.OutObject as string));
					listRespond = list;
					// Success is reported as Success_Code_Return, not as the sender's ThanhCong.
					return EnumMessageReturn.Success_Code_Return;
				}
				if (messageReturn.OutObject != null)
				{
					object[] replyArray = messageReturn.OutObject as object[];
					// For the object[] a rejection carries, the first element is compared; any
					// other OutObject is compared through ToString. The comparisons use exact
					// equality, not prefix tests.
					string a = (replyArray != null && replyArray.Length > 0) ? replyArray[0].ToString() : messageReturn.OutObject.ToString();
					if (a == _deserializeErrorCode)
					{
						return EnumMessageReturn.Deserialize_Json_Error;
					}
					if (a == _interruptedPrefix)
					{
						return EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
					}
					// Any other reply text maps to Error_Update_Data, as does a caught exception.
					return EnumMessageReturn.Error_Update_Data;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1512), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return EnumMessageReturn.Error_Update_Data;
		}

		/// <summary>
		/// Tra cứu thông tin Mã số jalrero theo tiêu chí
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static EnumMessageReturn GetTraCuuMaSoJalreroTheoTieuChi(List<TraCuuMaSoJalreroTheoTieuChi.TST_GetMaSoJalreroTheoTieuChi_IN_TYPE> lst, out List<TraCuuMaSoJalreroTheoTieuChi.TST_GetMaSoJalreroTheoTieuChiResponse> listRespond)
		{
			listRespond = new List<TraCuuMaSoJalreroTheoTieuChi.TST_GetMaSoJalreroTheoTieuChiResponse>();
			try
			{
				// Same flow as GetTraCuuTtHgdByMaSoJalrero, but with keepInvalidResult false, so
				// OutObject is compared only through ToString.
				MessageReturn messageReturn = SendToGateway(StringUtil.Base64Encode(JsonUtils.Serialize(lst)), _cmdTraCuuMaSoJalreroTheoTieuChi, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					List<TraCuuMaSoJalreroTheoTieuChi.TST_GetMaSoJalreroTheoTieuChiResponse> list = JsonUtils.Deserialize<List<TraCuuMaSoJalreroTheoTieuChi.TST_GetMaSoJalreroTheoTieuChiResponse>>(StringUtil.Base64Decode(messageReturn.OutObject as string));
					listRespond = list;
					return EnumMessageReturn.Success_Code_Return;
				}
				if (messageReturn.OutObject != null)
				{
					string a = messageReturn.OutObject.ToString();
					if (a == _deserializeErrorCode)
					{
						return EnumMessageReturn.Deserialize_Json_Error;
					}
					if (a == _interruptedPrefix)
					{
						return EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
					}
					return EnumMessageReturn.Error_Update_Data;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1580), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return EnumMessageReturn.Error_Update_Data;
		}

		/// <summary>
		/// Tra cứu thông tin HGDH
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static EnumMessageReturn GetTraCuuThongTinHgdh(List<TraCuuThongTinHgd.TST_GetTraCuuThongTinHgd_IN_TYPE> lst, out List<TraCuuThongTinHgd.TST_GetTraCuuThongTinHgdResponse> lstRespond)
		{
			lstRespond = new List<TraCuuThongTinHgd.TST_GetTraCuuThongTinHgdResponse>();
			try
			{
				// Same flow as GetTraCuuMaSoJalreroTheoTieuChi, using the HGD lookup command and
				// response type.
				MessageReturn messageReturn = SendToGateway(StringUtil.Base64Encode(JsonUtils.Serialize(lst)), _cmdTraCuuThongTinHgd, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					List<TraCuuThongTinHgd.TST_GetTraCuuThongTinHgdResponse> list = JsonUtils.Deserialize<List<TraCuuThongTinHgd.TST_GetTraCuuThongTinHgdResponse>>(StringUtil.Base64Decode(messageReturn.OutObject as string));
					lstRespond = list;
					return EnumMessageReturn.Success_Code_Return;
				}
				if (messageReturn.OutObject != null)
				{
					string a = messageReturn.OutObject.ToString();
					if (a == _deserializeErrorCode)
					{
						return EnumMessageReturn.Deserialize_Json_Error;
					}
					if (a == _interruptedPrefix)
					{
						return EnumMessageReturn.KetNoiToiJALREROBiGianDoan;
					}
					return EnumMessageReturn.Error_Update_Data;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogToFile(LogFileType.Service, GetString(1656), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
			}
			return EnumMessageReturn.Error_Update_Data;
		}

		/// <summary>
		/// Tra cứu đăng kỳ lần đầu
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<DataObject.DangKyLanDau> GetListTraCuuDKLanDau(string MST)
		{
			try
			{
				// The tax code is followed by a trailing separator, giving MST<sep> as the whole
				// content.
				MessageReturn messageReturn = SendToGateway(MST + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR, _cmdTraCuuDKLanDau, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					// This payload is Base64 XML read by GenerateXML, not JSON.
					return GenerateXML.Deserialize<List<DataObject.DangKyLanDau>>(StringUtil.Base64Decode(messageReturn.OutObject.ToString()));
				}
			}
			catch (Exception ex)
			{
				// Errors go to the Error log without a custom message, and the empty list below is
				// returned.
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
			return new List<DataObject.DangKyLanDau>();
		}

		/// <summary>
		/// Tra cứu giấy chứng nhân nghỉ việc hưởng JALRERO
		/// </summary>
		/// <param name="type">
		/// 0: Tra cứu trực tiếp
		/// 1: Tra cứu qua Số Sêri
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string TraCuuGiayChungNhanNghiViecHuongJALRERO(string MaSoJALRERO = "", string TuNgay = "", string DenNgay = "", string SoSeri = "", int type = 0)
		{
			string result = "";
			try
			{
				// type 0 sends MaSo<sep>TuNgay<sep>DenNgay with the direct-lookup command, so X
				// with dates A and B gives X<sep>A<sep>B. Any other type sends MaSo<sep>SoSeri
				// with the serial-number command.
				string text2 = MaSoJALRERO + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR;
				if (type == 0)
				{
					text2 = text2 + TuNgay + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR;
					text2 = text2 + DenNgay;
				}
				else
				{
					text2 = text2 + SoSeri;
				}
				MessageReturn messageReturn = SendToGateway(text2, type == 0 ? _cmdTraCuuNghiViec : _cmdTraCuuNghiViecSoSeri, false);
				if (messageReturn != null && messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
				{
					// The decoded text is returned as is. An empty string means either no result
					// or a caught exception.
					result = StringUtil.Base64Decode(messageReturn.OutObject.ToString());
				}
			}
			catch (Exception ex)
			{
				LogFile.LogExceptionToFile(ex, LogFileType.Error, "");
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool GuiDangKyThayDoiMatKhau_595(string base64ContentFile, string base64ContentFileMD5, out string outMessage)
		{
			try
			{
				// The content puts the MD5 text first, then the file content, both already Base64
				// from the caller. keepInvalidResult true keeps a rejected reply as object[].
				MessageReturn messageReturn = SendToGateway(base64ContentFileMD5 + IVanConst.SPLIT_CONTENT_MESSAGE_CHAR + base64ContentFile, _cmdChangePassword, true);
				if (messageReturn != null)
				{
					if (messageReturn.OutEnum == EnumMessageReturn.ThanhCong)
					{
						// Fixed success message from the string table (id 1718).
						outMessage = GetString(1718);
						return true;
					}
					// The first reply element is split on ';' and the second piece becomes the
					// message, so code;text gives text. With no ';', the sender's OutMessage is
					// used. When OutObject is not an object[], the as cast gives null, the
					// indexing throws, and the catch supplies the exception's message instead.
					string[] array = (messageReturn.OutObject as object[])[0].ToString().Split(';');
					if (array.Length > 1)
					{
						outMessage = array[1];
					}
					else
					{
						outMessage = messageReturn.OutMessage;
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				outMessage = ex.Message;
				LogFile.LogToFile(LogFileType.Service, GetString(1742), "");
				LogFile.LogExceptionToFile(ex, LogFileType.Service, "");
				return false;
			}
			// Reached only when no MessageReturn came back. A fixed message from the string table
			// (id 1816) is returned.
			outMessage = GetString(1816);
			return false;
		}
    }
}
