/*
 * Gives every declaration model a shared base. That base holds the current period (dot_ke_khai),
 * deletion queues keyed by table index, a cache of selected workers, and the form's display name
 * looked up once from the forms catalogue. Most operations are virtual defaults that return null
 * or false until a derived model overrides them. The base implements XSD validation itself:
 * ValidateXML loads an exported file, and ValidateXMLByXSD turns each schema error into a
 * DataError. The error message is built in Vietnamese from a JSON translation table, the parent
 * path with stt indices, and facet details read back from the XSD. GenerateAndValidateXML runs
 * export and then validation for every XML form of the period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using JALRERO.Core595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Core595.XML;
using JALRERO.Frm.Utils;
using JALRERO.Service595.Model;

namespace JALRERO.Service595
{
    [Serializable]
    public abstract class BaseModel
    {
        /// <summary>
        /// Name of the child element that holds a row's sequence number. Its value becomes the
        /// error's IndexData, and errors raised on the element itself are not reported.
        /// </summary>
        private const string ElementIndexName = "stt";

        /// <summary>
        /// The reference is readonly, but the contents change through Add_NhanSu_Select.
        /// </summary>
        public readonly Dictionary<Guid, NsLaoDongModel> DictionaryIDLaoDong;
        /// <summary>
        /// Deletion queue mapping a table index to the IDs to delete; AddDictoryDelete merges new
        /// IDs into it.
        /// </summary>
        public Dictionary<int, List<Guid>> IdDelete;
        protected ExcelWrite excelWrite;

        public tkDotKeKhai dot_ke_khai;

        protected string NameToKhai { get; set; }
        protected NsLaoDongModel_Service modelLaoDong;
        protected PropertyDefault<NsLaoDongModel> maPropertyDefault;


        /// <summary>
        /// Both constructors build the same helpers. The name lookup uses the runtime type's full
        /// name, so each derived model finds its own catalogue entry.
        /// </summary>
        public BaseModel()
        {
            maPropertyDefault = new PropertyDefault<NsLaoDongModel>();
            modelLaoDong = new NsLaoDongModel_Service();
            DictionaryIDLaoDong = new Dictionary<Guid, NsLaoDongModel>();
            IdDelete = new Dictionary<int, List<Guid>>();
            excelWrite = new ExcelWrite();
            NameToKhai = TenToKhaiTrongDanhMuc(GetType().FullName);
        }

        public BaseModel(tkDotKeKhai tkDotKeKhai)
        {
            maPropertyDefault = new PropertyDefault<NsLaoDongModel>();
            modelLaoDong = new NsLaoDongModel_Service();
            DictionaryIDLaoDong = new Dictionary<Guid, NsLaoDongModel>();
            IdDelete = new Dictionary<int, List<Guid>>();
            excelWrite = new ExcelWrite();
            // dot_ke_khai is assigned before the name lookup, but the lookup does not read it.
            dot_ke_khai = tkDotKeKhai;
            NameToKhai = TenToKhaiTrongDanhMuc(GetType().FullName);
        }

        /// <summary>
        /// Process-wide cache of the forms catalogue, filled when the first model of any type is
        /// constructed and shared by all models afterwards.
        /// </summary>
        private static List<ToKhai> _danhMucToKhai;

        /// <summary>Name of the form whose model is of this type in the catalogue of forms (xml\KetXuatHoSo\ToKhai.xml).</summary>
        private static string TenToKhaiTrongDanhMuc(string nameModel)
        {
            // The catalogue file is read only while the cache is null; later calls reuse the
            // loaded list.
            _danhMucToKhai = _danhMucToKhai ?? new Services595.ThuTucModel().LayDanhSachToKhai(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "KetXuatHoSo", "ToKhai.xml"));
            // Returns the tenToKhai of the first entry whose nameModel equals the type name, or
            // null when none matches.
            return _danhMucToKhai.Where(t => t.nameModel == nameModel).Select(t => t.tenToKhai).FirstOrDefault();
        }

        #region Nghiệp vụ - XML

        public virtual object ImportXML(string fileName, object dataGrid, bool add_new)
        {
            return null;
        }

        /// <summary>
        /// Adds IDs to the queue of the given table index. For an existing key, only IDs not
        /// already queued are added. For a new key the caller's list object itself is stored, so
        /// later changes to that list show up in IdDelete and duplicates inside it are kept.
        /// </summary>
        public void AddDictoryDelete(List<Guid> lstGuids, int banindex = 0)
        {
            List<Guid> lstHoanThan = lstGuids;
            if (IdDelete.ContainsKey(banindex))
            {
                foreach (var item in lstHoanThan)
                {
                    if (!IdDelete[banindex].Contains(item))
                    {
                        IdDelete[banindex].Add(item);
                    }
                }
            }
            else
            {
                IdDelete.Add(banindex, lstGuids);
            }
        }

        private int GetNumberLevelPhuLuc(string o)
        {
            // Returns the highest {n} placeholder index plus one, which is the number of format
            // arguments the text needs. Example: 'x {0} y {2}' gives 2 + 1 = 3. Text without
            // placeholders yields a single null through DefaultIfEmpty, which gives -1 + 1 = 0.
            return Regex.Matches(o, @"\{(\d+)\}").Cast<Match>().DefaultIfEmpty().Max(m => m == null ? -1 : int.Parse(m.Groups[1].Value)) + 1;
        }

        /// <summary>
        /// Returns the schema message unchanged, except for errors on an enableCTS element, which
        /// become empty when errorAttribute is true; an empty message makes the validation callback
        /// skip the error.
        /// </summary>
        private string GetErrorMessageElement(IXmlLineInfo o, ValidationEventArgs e, bool errorAttribute = true)
        {
            XElement element = o as XElement;
            string message = e.Message;
            try
            {
                if (element != null && e.Severity == XmlSeverityType.Error)
                {
                    if (element.Name.LocalName == "enableCTS" && errorAttribute)
                    {
                        message = "";
                    }
                }
            }
            catch (Exception e1)
            {
                LogFile.LogExceptionToFile(e1, LogFileType.ERROR, "");
            }

            return message;
        }

        /// <summary>
        /// Validates an exported XML file against this model's XSD. Problems that occur while
        /// checking are returned as a DataError instead of being thrown.
        /// </summary>
        public List<DataError> ValidateXML(string xmlFilePath)
        {
            string xsdFilePath = GetXSDFilePath();
            List<DataError> lstErrors = new List<DataError>();
            // The early return needs both files to be missing. With only one missing, the load or
            // the schema add below throws and ends in the outer catch as an ErrorWhenCheck entry.
            if (!File.Exists(xmlFilePath) && !File.Exists(xsdFilePath))
            {
                lstErrors.Add(new DataError()
                {
                    Message = ResError.XmlAndXsdFileNotExits,
                    IndexData = ConstCommonIndexKey.IndexKeyOnTable,
                });
                return lstErrors;
            }
            else
            {
                try
                {
                    var schema = new XmlSchemaSet();
                    // The schema is added with an empty target namespace, so it validates
                    // documents whose elements carry no namespace.
                    schema.Add("", xsdFilePath);
                    XDocument xmlDocument = null;
                    try
                    {
                        // Line info must be kept, because the validation callback drops any error
                        // whose node has none.
                        xmlDocument = XDocument.Load(xmlFilePath, LoadOptions.PreserveWhitespace | LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    }

                    catch (Exception e)
                    {
                        // A load error about an invalid character is handled by rewriting the file
                        // as UTF-8 with invalid XML characters removed and loading it again. Any
                        // other load error is logged and rethrown to the outer catch.
                        if (e.Message.Contains("The '', hexadecimal value") && e.Message.Contains("is an invalid character."))
                        {
                            string text = File.ReadAllText(xmlFilePath);
                            text = StringUtil.CleanInvalidXmlChars(text);
                            File.WriteAllText(xmlFilePath, text, Encoding.UTF8);
                            xmlDocument = XDocument.Load(xmlFilePath, LoadOptions.PreserveWhitespace | LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        }
                        else
                        {
                            LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                            throw;
                        }
                    }
                    finally
                    {
                        // Running in finally means a successful retry is validated as well; when
                        // loading failed, xmlDocument stays null and the list is left empty.
                        if (xmlDocument != null)
                        {
                            lstErrors = ValidateXMLByXSD(xmlDocument, schema, xsdFilePath);
                        }
                    }
                }
                catch (Exception ee)
                {
                    LogFile.LogExceptionToFile(ee, LogFileType.ERROR, "");
                    lstErrors.Add(new DataError()
                    {
                        Message = ResError.ErrorWhenCheck + ee.Message,
                        IndexData = ConstCommonIndexKey.IndexKeyOnTable,
                    });
                }
                return lstErrors;
            }
        }


        #region Validate XML
        /// <summary>
        /// Validates the document and turns each schema event into a DataError. Events without line
        /// info or with an empty message are dropped. When the message contains bracketed parts and
        /// matches a translation key, it is rebuilt as the parent path plus the Vietnamese template
        /// filled with those parts, then extended with facet detail from the XSD. Otherwise the raw
        /// message is kept.
        /// </summary>
        public List<DataError> ValidateXMLByXSD(XDocument xmlDocument, XmlSchemaSet schema, string xsdFilePath)
        {
            var regex = new Regex(@"\[(.*?)\]");
            var lstErrors = new List<DataError>();

            // translateResource
            var appBase = AppDomain.CurrentDomain;
            // The translation table is read from translateResource_<VN_RES>.json in the app folder
            // on every call.
            var absolutePath = ((appBase.RelativeSearchPath != null) ? appBase.RelativeSearchPath : appBase.BaseDirectory) + string.Format(@"\translateResource_{0}.json", ConstantPath.VN_RES);
            var translateResource = JsonUtils.DeserializeFromFile<List<TranslateLanguage>>(absolutePath);

            // The upward walk stops after reaching one of these containers. A hotro or noidung
            // element names itself in the path when the parent offers no name.
            var elementExcludeLoop = new string[] { "hoso", "ghichu", "noidung" };
            var elementExcludeGetName = new string[] { "hotro", "noidung" };
            var elementReplaceToLocalName = new string[] {
                "ks_danhsachnguoilaodong",
                "ks_phuluchopdonglaodong"
            };

            // These are declared outside the callback, so they keep their values between events;
            // they are reset only when a translation is found.
            var parrentInfo = "";
            var localName = "";
            xmlDocument.Validate(schema, (o, e) =>
            {
                IXmlLineInfo element = o as IXmlLineInfo;
                if (element == null || !element.HasLineInfo())
                {
                    return;
                }
                // An event raised on an attribute is reported under the attribute's parent
                // element.
                var curentElement = o as XElement ?? ((XAttribute)o).Parent;

                string message = GetErrorMessageElement(element, e, true);
                if (!StringUtil.IsNotNull(message))
                {
                    return;
                }

                // Lấy Anotation
                List<string> lstMatch = new List<string>();

                // Collects every [..] section of the raw message, brackets included.
                var match = regex.Match(e.Message);
                while (match.Success)
                {
                    lstMatch.Add(match.Value);
                    match = match.NextMatch();
                }

                XElement elementIndex = null;
                if (lstMatch.Count > 0)
                {
                    // The first translation whose key occurs in the message, ignoring case, is
                    // used.
                    var translate = translateResource.FirstOrDefault(p => message.ToLower().Contains(p.Key.ToLower()));
                    if (translate != null)
                    {
                        var parentElement = curentElement.Parent;
                        parrentInfo = "";
                        localName = "";
                        while (parentElement != null)
                        {
                            elementIndex = null;
                            localName = "";
                            // A parent is named in the path when it has an stt child or more than
                            // one child element. It adds 'name--<<stt>>' when it has stt, else
                            // 'name->', from the nearest parent outward. Example: a field in row
                            // (stt 3) inside list gives 'row--<<3>>list->'. Each level resets
                            // elementIndex, so after the walk it holds the value from the
                            // outermost level visited.
                            if (parentElement.Element(ElementIndexName) != null || parentElement.Elements().Count() > 1)
                            {
                                elementIndex = parentElement.Element(ElementIndexName);
                                localName = parentElement.Name.LocalName;
                            }
                            else if (elementExcludeGetName.Contains(curentElement.Name.LocalName))
                            {
                                localName = curentElement.Name.LocalName;
                                elementIndex = curentElement.Element(ElementIndexName);
                            }

                            if (elementIndex != null)
                            {
                                parrentInfo = parrentInfo + localName + "--<<" + elementIndex.Value + ">>";
                            }
                            else if (StringUtil.IsNotNull(localName))
                            {
                                parrentInfo = parrentInfo + localName + "->";
                            }

                            // The walk continues past an excluded container only until that
                            // container has been processed; then it ends.
                            parentElement = elementExcludeLoop.Contains(parentElement.Name.LocalName) ? null : parentElement.Parent;
                        }

                        // When there are more matches than the template has placeholders, the
                        // surplus from that position on is joined with '}[' into one entry.
                        // Example: matches [a],[b],[c] with a one-placeholder template become [a]
                        // and '[b]}[[c]', so only [a] is used.
                        int levelPhuLucReplace = GetNumberLevelPhuLuc(translate != null ? translate.TranslationToVietnamese : "");
                        if (lstMatch.Count > levelPhuLucReplace)
                        {
                            var x = string.Join("}[", lstMatch.ToArray(), levelPhuLucReplace, lstMatch.Count - levelPhuLucReplace);
                            lstMatch.RemoveRange(levelPhuLucReplace + 1, lstMatch.Count - levelPhuLucReplace - 1);
                            lstMatch[levelPhuLucReplace] = x;
                        }

                        // If every match, with 'Content is ' removed, is one of the listed
                        // appendix element names, all arguments are replaced by the failing
                        // element's own name.
                        bool found = true;
                        foreach (var item in lstMatch)
                        {
                            if (!elementReplaceToLocalName.Contains(item.Replace("Content is ", "")))
                            {
                                found = false;
                                break;
                            }
                        }

                        if (found) // Hiển thị thông tin phụ lục
                        {
                            localName = curentElement.Name.LocalName;
                            for (int i = 0; i < lstMatch.Count; i++)
                            {
                                lstMatch[i] = localName;
                            }
                        }

                        // string.Format fills the template's {n} slots from the matches in order,
                        // and the parent path is placed in front.
                        message = parrentInfo + string.Format(translate != null ? translate.TranslationToVietnamese : "", lstMatch.ToArray());
                        message = GetDetailErrorMessage(message, xsdFilePath, translate, lstMatch);
                    }
                }

                // Errors raised on the stt element are logged but not returned.
                if (curentElement.Name.LocalName != ElementIndexName)
                {
                    lstErrors.Add(new DataError()
                    {
                        PropertyName = curentElement.Name.LocalName,
                        Message = message,
                        IndexData = elementIndex == null ? ConstCommonIndexKey.IndexKeyOnTable : elementIndex.Value,
                    });
                }

                // Every error that gets this far is logged, whether or not it was added to the
                // list.
                LogFile.LogToFile(LogFileType.VALIDATE, message, "");
            });
            return lstErrors;

        }

        /// <summary>
        /// Appends a Vietnamese detail taken from the XSD facet that matches the error kind:
        /// pattern, enumeration, or a length facet. The first match, with 'Content is ' removed,
        /// names the element to look up. Any exception returns msg unchanged.
        /// </summary>
        public string GetDetailErrorMessage(string msg, string xsdPath, TranslateLanguage messageResource, List<string> lstMatch)
        {
            try
            {
                string message = msg;
                var tableAttribute = "";
                // The checks are not exclusive, so a later matching key overrides an earlier one.
                if (messageResource.Key.Contains("Pattern constraint failed"))
                {
                    tableAttribute = "pattern";
                }
                if (messageResource.Key.Contains("Value constraint failed"))
                {
                    tableAttribute = "enumeration";
                }
                if (messageResource.Key.Contains("Total Digits constraint failed"))
                {
                    tableAttribute = "maxLength";
                }
                if (messageResource.Key.Contains("is required, but missing."))
                {
                    tableAttribute = "minLength";
                }
                // lstMatch must be non-empty; an empty list throws here and the catch returns msg.
                var detail = GetInfoFromXSD(xsdPath, lstMatch[0].Replace("Content is ", ""), tableAttribute);

                if (detail != null)
                {
                    var valErrorDetail = "";
                    if (tableAttribute != null)
                    {
                        if (tableAttribute == "pattern")
                        {
                            valErrorDetail = string.Format("{0} có bắt đầu bằng", detail.Value);
                        }
                        else if (tableAttribute == "enumeration")
                        {
                            valErrorDetail = string.Format("có giá trị: {0}", detail.Value);
                        }
                        else if (tableAttribute == "minLength" || tableAttribute == "maxLength")
                        {
                            valErrorDetail = string.Format("có độ dài {0} ký tự", detail.Value);
                        }
                    }

                    message += valErrorDetail;
                    // These cleanup replacements run only when a facet was found; otherwise the
                    // message is returned as built.
                    message = message.Replace(@"The '', hexadecimal value", "");
                    message = message.Replace("hoso", "");
                    message = message.Replace("is not accepted by the pattern '[a-fA-F0-9]{1,}'.", "không là giá trị hợp lệ của mẫu '[a-fA-F0-9]{1,}'.");

                    return message;
                }
                else
                {
                    return message;
                }
            }
            catch (Exception e)
            {
                return msg;
            }

        }

        /// <summary>
        /// Finds the named xs:element, takes the simple types beneath it and returns the value of
        /// the first facet named validateAttr. The first simple type's name, with the tns: prefix
        /// dropped, is returned as Type. Returns null when there is no such simple type or facet.
        /// The XSD is reloaded from disk on each call.
        /// </summary>
        public ValidateInfoXSD GetInfoFromXSD(string xsdPath, string elementName, string validateAttr)
        {
            XDocument xDocument = XDocument.Load(xsdPath);
            XNamespace xs = XNamespace.Get("http://www.w3.org/2001/XMLSchema");
            var elements = xDocument
            .Descendants(xs + "element")
            .Where(x => (string)x.Attribute("name") == elementName)
            .Descendants(xs + "simpleType");
            if (elements.FirstOrDefault() != null)
            {
                var pattern = elements.Descendants(xs + validateAttr);
                var msgPattern = pattern.Select(validElement => validElement.Attribute("value").Value);
                if (msgPattern.FirstOrDefault() != null)
                {
                    return new ValidateInfoXSD()
                    {
                        Type = elements.FirstOrDefault().Attribute("name").Value.Replace("tns:", ""),
                        ValidateName = validateAttr,
                        Value = msgPattern.FirstOrDefault()
                    };
                }
            }
            return null;
        }


        /// <summary>
        /// Serializes the object with XmlSerializer into an in-memory XDocument, validates it
        /// against the given XSD and returns the messages keyed by property name. message reports a
        /// missing XSD or a failure while checking.
        /// </summary>
        public Dictionary<string, string> ValidateXML<T, TR>(T toSerialize, string xsdFilePath, out string message)
        {
            XmlSerializer serializer = new XmlSerializer(toSerialize.GetType());
            XDocument xmlDocument = new XDocument();
            // Ánh xạ dữ liệu vào 1 đối tượng XDocument
            using (XmlWriter writer = xmlDocument.CreateWriter())
            {
                serializer.Serialize(writer, toSerialize);
            }
            Dictionary<string, string> Errors = new Dictionary<string, string>();
            message = "";
            // A missing XSD returns an empty dictionary, so callers must check message as well as
            // the result.
            if (!File.Exists(xsdFilePath))
            {
                message = ResError.XsdFileNotExits;
                return Errors;
            }
            try
            {
                var schema = new XmlSchemaSet();
                // Tạo schema cho XmlSchema
                schema.Add("", xsdFilePath);
                // Kiểm tra kiểu dữ liệu cho tất cả phần tử con đã được ánh xạ vào dữ liệu XDocument theo Schema. Nếu đưa vào không đúng kiểu sẽ hiển thị thông báo lỗi.
                var lstErrors = ValidateXMLByXSD(xmlDocument, schema, xsdFilePath);
                foreach (DataError error in lstErrors)
                {
                    if (Errors.ContainsKey(error.PropertyName))
                    {
                        // Several errors on one property are joined with new lines under a single
                        // key.
                        Errors[error.PropertyName] = Errors[error.PropertyName] + Environment.NewLine + error.Message;
                    }
                    else
                    {
                        Errors.Add(error.PropertyName, error.Message);
                    }
                }

            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                message = ResError.ErrorWhenCheck;
            }

            return Errors;
        }

        #endregion
        #endregion

        /// <summary>
        /// The defaults below do nothing and report false or null; each derived model overrides the
        /// ones its form supports.
        /// </summary>
        public virtual bool DeleteAll(string idDonVi, object transaction)
        {
            return false;
        }

        public virtual bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            return false;
        }

        public virtual bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            message = null;
            return false;
        }

        public virtual bool UpdateInfo(object info, object transaction)
        {
            return false;
        }

        public virtual object LoadData(string dotKeKhai_ID, bool loadPhuLuc = false)
        {
            return null;
        }

        public virtual object LoadInfo()
        {
            return null;
        }

        public virtual object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dtSetAllSheet = null)
        {
            return null;
        }

        /// <summary>
        /// Builds grid rows from the selected workers through the derived ConvertNhanSu.
        /// </summary>
        public object SetNhanSu(Dictionary<Guid, NsLaoDongModel> DictionaryLaoDong)
        {
            return ConvertNhanSu(DictionaryLaoDong.Values.ToList());
        }

        public virtual object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            return null;
        }

        public virtual object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            return null;
        }

        public virtual string ExportXML(string path)
        {
            return null;
        }

        public virtual string ExportExcel(string path, string pathBarCode, string pathChuKy, string tenDonVi, string maDonVi, string diaChi, string nguoiKy, string tenTinhThanh)
        {
            return null;
        }

        public virtual string ExportWord(string path, string pathBarCode, string pathChuKy, string tenCQBHXH)
        {
            return null;
        }

        public virtual string GetXSDFilePath()
        {
            return null;
        }

        public virtual List<D01TS_ThongTin_595_Model> GetListItems()
        {
            return null;
        }

        public object Import_Convert_NSLaoDong(DataTable dataTable, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            List<NsLaoDongModel> datalist = new List<NsLaoDongModel>();
            // The appendix sheet is passed on only when the data set holds exactly one table;
            // otherwise null is passed.
            datalist = modelLaoDong.ConvertDataTable_toLaoDong(dataTable, updateProcess, dataTable_PhuLuc == null ? null : dataTable_PhuLuc.Tables.Count == 1 ? dataTable_PhuLuc.Tables[0] : null);
            return ConvertNhanSu(datalist);
        }

        public object Import_Convert_NSLaoDong_M01B_HSB(DataTable dataTable, Action<int> updateProcess = null)
        {
            List<NsLaoDongModel_M01bHSB> datalist = new List<NsLaoDongModel_M01bHSB>();
            return modelLaoDong.ConvertDataTable_toLaoDong_M01B(dataTable, updateProcess);
        }

        /// <summary>
        /// Registers a worker ID with an empty model; an ID that is already present keeps its
        /// existing entry.
        /// </summary>
        protected void Add_NhanSu_Select(Guid id)
        {
            if (!DictionaryIDLaoDong.ContainsKey(id))
            {
                DictionaryIDLaoDong.Add(id, new NsLaoDongModel());
            }
        }

        /// <summary>
        /// Looks up the appendix of the worker whose ID the derived GetID_ByGetPhuLuc finds in the
        /// object. Returns true only when an appendix exists, yet AddPhuLucNhanSu is called with
        /// the result even when it is null. An empty ID skips both steps.
        /// </summary>
        public bool GetNsLaoDongModelByObject(object Object)
        {
            Guid ID = GetID_ByGetPhuLuc(Object);
            bool ketQua = false;
            TK1TS_PhuLuc_595_Model item = null;
            if (ID != Guid.Empty)
            {
                item = modelLaoDong.GetPhuLucLaoDong(ID);
                if (item != null)
                {
                    ketQua = true;
                }
                AddPhuLucNhanSu(item, Object);
            }

            return ketQua;
        }

        /// <summary>
        /// Reads the NoiDung node of a dossier file and returns the embedded form files listed
        /// under ThongTinHoSo.ToKhais.
        /// </summary>
        protected List<FileToKhai> ImportFileXMLConvert(string filePath)
        {
            Hoso hoso = new Hoso();
            hoso.NoiDung = new NoiDung();
            hoso.NoiDung = GenerateXML.ConvertXmlNode<NoiDung>(GenerateXML.GetXmlNode(filePath, "NoiDung"));
            return hoso.NoiDung.ThongTinHoSo.ToKhais.FileToKhai;
        }

        /// <summary>
        /// Returns the first embedded form whose MaToKhai equals the XML root element name of T.
        /// That form is decoded from base 64, stripped of enableCTS nodes and deserialized. Returns
        /// null when no form matches. Each entry is decoded before its code is compared.
        /// </summary>
        protected T GetDataToKhai<T>(List<FileToKhai> lst) where T : class
        {
            foreach (var item in lst)
            {
                string maToKhai = item.MaToKhai;
                string xmlString = StringUtil.Base64Decode(@item.NoiDungFile);
                if (maToKhai == GenerateXML.GetRootNodeElementNameForType(typeof(T)))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlString);

                    GenerateXML.RemoveNoteToKey(doc, new string[] { "enableCTS" });
                    return GenerateXML.ConvertXmlDocument<T>(doc);
                }
            }
            return null;
        }

        /// <summary>
        /// Convert từ NsLaodong sang object 
        /// </summary>
        /// <param name="model"></param>
        /// <param name="data"></param>
        public void ConvertDataToSelectNsLaoDongModel(NsLaoDongModel model, object data)
        {
            ConvertNhanSu(model, data);
        }

        public virtual object ConvertNhanSu(List<NsLaoDongModel> list)
        {
            return null;
        }

        public virtual object ConvertNhanSu(NsLaoDongModel nsLaoDongModel, object item)
        {
            return null;
        }

        public virtual object AddPhuLucNhanSu(TK1TS_PhuLuc_595_Model tk1TsPhuLuc595Model, object item)
        {
            return null;
        }

        public virtual object CustomColumn(string columnKey, object value, string textValue)
        {
            return null;
        }

        /// <summary>
        /// Paged overload of LoadData; the base version returns null.
        /// </summary>
        public virtual tkLoadDataModel<itkBase, itkBase> LoadData(string idDotKeKhai, int pageIndex, int pageSize)
        {
            return null;
        }

        public virtual bool Hasdata(string maQuyTrinh, string maToKhai, string toChucId)
        {
            return false;
        }

        public virtual Guid GetID_ByGetPhuLuc(object Object)
        {
            return Guid.Empty;
        }

        public virtual List<NsLaoDongModel> ConvertDataByNsLaoDongModel(object dataGrid)
        {
            return null;
        }

        public virtual Dictionary<int, Dictionary<string, DataError>> AutoFixData(object list, object info)
        {
            return null;
        }

        /// <summary>
        /// Exports every form of the period whose export kind is XML into a new folder and
        /// validates each file, prefixing every message with the form code. Returns an empty list
        /// when the period has no dossier for the procedure; any exception is logged and rethrown.
        /// </summary>
        public virtual List<DataError> GenerateAndValidateXML(ThuTuc _thutuc, JALRERO.Service595.Model.KetXuatBaoCao_Model model)
        {
            List<DataError> result = new List<DataError>();
            try
            {
                List<HoSoModel> lst = null;
                var hoSoModel = model.LoadThuTucTheoDot(dot_ke_khai, _thutuc);
                if (hoSoModel != null)
                {
                    lst = new List<HoSoModel>() { hoSoModel };
                }

                string a = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
                // The folder path is ExportXML, then a time-based folder name, then the current
                // tick count, so each run gets its own subfolder.
                string ExportPath = a + @"\ExportXML\" + StringUtil.TenFolderTheoThoiGian(DateTime.Now) + @"\" + DateTime.Now.Ticks + @"\";

                if (lst != null && lst.Count() > 0)
                {
                    foreach (var hsmodel in lst)
                    {
                        if (hsmodel.ListToKhaiModels != null && hsmodel.ListToKhaiModels.Count() > 0)
                        {
                            foreach (var item in hsmodel.ListToKhaiModels)
                            {
                                if (item.LoaiKetXuat == "XML")
                                {
                                    // 1. Xuất ra file
                                    string pathXML = item.BaseModel.ExportXML(ExportPath);

                                    // Validation reads the file that the form's own ExportXML just
                                    // wrote, so it uses that form's GetXSDFilePath.
                                    List<DataError> lstError = item.BaseModel.ValidateXML(pathXML);

                                    // 2. Validate dữ liệu
                                    if (lstError.Count() > 0)
                                    {
                                        foreach (var er in lstError)
                                        {
                                            er.Message = item.MaToKhai + " - " + er.Message;
                                        }
                                    }

                                    result.AddRange(lstError);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogExceptionToFile(e, LogFileType.ERROR, "");
                throw;
            }
            return result;
        }

    }
}
