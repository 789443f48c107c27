/*
 * Fills a Word template with the values of a DataSet and writes the result as a new .docx file.
 * ExportWord extracts the template package into PathFolderUnZip and loads word/document.xml.
 * LoadReportData then passes that text to FormatStringCopyBaoCao, which parses it into
 * m_oOutputXmlDoc and reads culture, date and number settings from its document properties.
 * Transform fills each DataTable, either as cloned rows of a captioned table or as single values
 * in content controls, then removes section properties and numbers Row elements. isExportingFailed
 * and _exportFillerLogs carry failure between steps, and ExportWord saves, re-zips and deletes the
 * folder only when no failure was recorded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using JALRERO.Utils;
using System.Xml.Serialization;
using System.Globalization;
using System.Xml.XPath;

public class CExWordMLFiller
{
    /// <summary>
    /// Holds the template's XML text, not a path, between LoadReportData and
    /// FormatStringCopyBaoCao, which parses it into m_oOutputXmlDoc.
    /// </summary>
    private string layDuongDanThuMucXuatBaoCao;
    /// <summary>
    /// Receives the DataSet serialized with its schema; the filling steps edit m_oOutputXmlDoc
    /// instead.
    /// </summary>
    private XmlDocument templateXmlDoc;
    /// <summary>
    /// Prefix table for every XPath in this class. It has its own NameTable and receives the w
    /// prefix only when FormatStringCopyBaoCao runs, so queries made before that fail on the
    /// undefined prefix.
    /// </summary>
    private XmlNamespaceManager xmlNS;
    private CultureInfo culture;
    /// <summary>
    /// Number format for int and decimal columns. It comes from the template's culture or from a
    /// new NumberFormatInfo once any separator or digit setting is present; while it is null,
    /// numbers are written as received.
    /// </summary>
    private NumberFormatInfo vNumberFormatInfo;
    /// <summary>
    /// The document being filled: every fill step edits it in place, and ExportWord saves it over
    /// the extracted document.xml.
    /// </summary>
    private XmlDocument m_oOutputXmlDoc;
    /// <summary>
    /// Failure messages. The list is reset at each load, and later steps reset it only while no
    /// failure is recorded, so messages from a failure survive.
    /// </summary>
    private ArrayList _exportFillerLogs;

    private Dictionary<string, string> reportPhotos;
    private DataSet reportData;

    private string m_sDateFormat;
    private string m_sDecimalSeparator;
    private string m_sThousandSeparator;
    private string m_sCultureName;
    /// <summary>
    /// Digits after the decimal point as read from the template: -1 when the text is not an
    /// integer, 0 when the setting is absent.
    /// </summary>
    private int m_iNumDecimal;

    /// <summary>
    /// Set when parsing the template fails or when a content control has no text run; ExportWord
    /// then skips the remaining steps and writes no output.
    /// </summary>
    private bool isExportingFailed;
    private string m_sPhysicalPath;// duong dan thu muc

    /// <summary>
    /// operation failed or not
    /// </summary>
    public bool OperationFailed
    {
        get { return isExportingFailed; }
    }


    /// <summary>
    /// The generated XmlDocument
    /// </summary>
    public XmlDocument WordMLDocument
    {
        get { return m_oOutputXmlDoc; }
    }

    /// <summary>
    /// Duong dan thu muc giai nen tep mau
    /// </summary>
    public string PathFolderUnZip
    {
        get { return m_sPhysicalPath; }
        set { m_sPhysicalPath = value; }
    }

    /// <summary>
    /// Contructor that initializes the ReportFiler object
    /// with the location of the WordML file to process.
    /// </summary>
    public CExWordMLFiller(string filename)
    {
        // The manager starts empty; the WordML prefixes are added when the template is loaded.
        xmlNS = new XmlNamespaceManager(new NameTable());
        _exportFillerLogs = new ArrayList();
        // The extraction folder is the directory text of the template path followed directly by
        // its file name without extension. It can be reassigned through PathFolderUnZip before
        // ExportWord runs.
        PathFolderUnZip = Path.GetDirectoryName(filename) + @"" + Path.GetFileNameWithoutExtension(filename).Replace(".docx", "") + @"";//Duong dan thu muc
    }

    #region Nap du lieu bao cao
    /// <summary>
    /// Nap du lieu va noi dung tep mau cho bao cao
    /// </summary>
    /// <param name="dataSet">Dataset bao cao</param>
    /// <param name="templateXml">Noi dung XML cua tep Word mau</param>
    /// <param name="rpImg">Danh sach anh</param>
    private void LoadReportData(DataSet dataSet, string templateXml, Dictionary<string, string> rpImg)
    {
        reportPhotos = rpImg;
        reportData = dataSet;
        templateXmlDoc = new XmlDocument();
        MemoryStream memSt = new MemoryStream();
        // The DataSet is written with its schema to memory and read back. The stream is rewound
        // first, otherwise Load would start reading at its end.
        dataSet.WriteXml(memSt, XmlWriteMode.WriteSchema);
        memSt.Seek(0, SeekOrigin.Begin);
        XmlReader xRds = new XmlTextReader(memSt);
        templateXmlDoc.Load(xRds);
        layDuongDanThuMucXuatBaoCao = templateXml;
        // This runs last, so the template text must already be stored in the field it parses.
        FormatStringCopyBaoCao();
    }

    /// <summary>
    /// xac dinh quy cach gio thang nam va dinh dang so
    /// </summary>
    private void FormatStringCopyBaoCao()
    {
        // Starts a fresh run: the log list and the failure flag are cleared on every load.
        _exportFillerLogs = new ArrayList();
        isExportingFailed = false;

        try
        {
            m_oOutputXmlDoc = new XmlDocument();
            // A null XmlResolver keeps the parser from fetching any external DTD or entity that
            // the template names.
            m_oOutputXmlDoc.XmlResolver = null;
            m_oOutputXmlDoc.LoadXml(layDuongDanThuMucXuatBaoCao);
            // The prefixes are added on every load; adding the same prefix and URI again changes
            // nothing.
            xmlNS.AddNamespace("w", "http://schemas.microsoft.com/office/word/2003/wordml");
            xmlNS.AddNamespace("aml", "http://schemas.microsoft.com/aml/2001/core");
            xmlNS.AddNamespace("v", "urn:schemas-microsoft-com:vml");
            xmlNS.AddNamespace("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            xmlNS.AddNamespace("wsp", "http://schemas.microsoft.com/office/word/2003/wordml/sp2");
            xmlNS.AddNamespace("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");

            // Lay ma van hoa
            XmlNode nNodeDataTypeStructure = m_oOutputXmlDoc.SelectSingleNode("/w:wordDocument/w:documentProperties/w:NoData", xmlNS);
            if (nNodeDataTypeStructure != null)
            {
                // The text of w:NoData is used as a culture name. Creating the culture with user
                // overrides off gives a writable NumberFormat that the separator settings below
                // can change. An unknown name sets both the name and the number format to null.
                m_sCultureName = nNodeDataTypeStructure.InnerText;
                try
                {
                    culture = new CultureInfo(m_sCultureName, false);
                    vNumberFormatInfo = culture.NumberFormat;
                }
                catch
                {
                    m_sCultureName = null;
                    vNumberFormatInfo = null;
                }
            }
            else
            {
                m_sCultureName = null;
            }

            // Lay dinh dang ngay thang
            nNodeDataTypeStructure = m_oOutputXmlDoc.SelectSingleNode("/w:wordDocument/w:documentProperties/w:DataFormatNgay", xmlNS);
            if (nNodeDataTypeStructure != null)
            {
                m_sDateFormat = nNodeDataTypeStructure.InnerText;
            }
            else
            {
                // Without a date setting, dates are written as day/month/year, for example
                // 05/03/2024.
                m_sDateFormat = "dd/MM/yyyy";
            }

            // Lay ky tu quy uoc
            nNodeDataTypeStructure = m_oOutputXmlDoc.SelectSingleNode("/w:wordDocument/w:documentProperties/w:DataFormatSoThapPhan", xmlNS);
            if (nNodeDataTypeStructure != null)
            {
                m_sDecimalSeparator = nNodeDataTypeStructure.InnerText;
                if (vNumberFormatInfo == null)
                    vNumberFormatInfo = new NumberFormatInfo();
                // A blank setting becomes "." in the number format, while m_sDecimalSeparator
                // keeps the blank text as it was read.
                vNumberFormatInfo.NumberDecimalSeparator = m_sDecimalSeparator.Trim() == string.Empty ? "." : m_sDecimalSeparator;
            }
            else
            {
                m_sDecimalSeparator = ".";
            }
            nNodeDataTypeStructure = m_oOutputXmlDoc.SelectSingleNode("/w:wordDocument/w:documentProperties/w:DataFormatPhanCachHangNgan", xmlNS);
            if (nNodeDataTypeStructure != null)
            {
                m_sThousandSeparator = nNodeDataTypeStructure.InnerText;
                if (vNumberFormatInfo == null)
                    vNumberFormatInfo = new NumberFormatInfo();
                // A blank setting becomes "," in the number format; the field keeps the text as it
                // was read.
                vNumberFormatInfo.NumberGroupSeparator = m_sThousandSeparator.Trim() == string.Empty ? "," : m_sThousandSeparator;
            }
            else
            {
                m_sThousandSeparator = ",";
            }
            nNodeDataTypeStructure = m_oOutputXmlDoc.SelectSingleNode("/w:wordDocument/w:documentProperties/w:DataFormatSoChuSauDauCham", xmlNS);
            if (nNodeDataTypeStructure != null)
            {
                try
                {
                    // For example, "3" gives 3 digits, and text that is not an integer gives -1,
                    // which the format receives as 2. When the setting is absent, the format keeps
                    // its own digit count.
                    m_iNumDecimal = int.Parse(nNodeDataTypeStructure.InnerText);
                }
                catch
                {
                    m_iNumDecimal = -1;
                }
                if (vNumberFormatInfo == null)
                    vNumberFormatInfo = new NumberFormatInfo();

                vNumberFormatInfo.NumberDecimalDigits = m_iNumDecimal == -1 ? 2 : m_iNumDecimal;
            }
            else
            {
                m_iNumDecimal = 0;
            }

        }
        catch (Exception ex)
        {
            // Every message along the InnerException chain is logged, outermost first.
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                _exportFillerLogs.Add(e.Message);
            }

            isExportingFailed = true;
        }
    }

    /// <summary>
    /// Danh so thu tu cho cac node Row
    /// </summary>
    private void NumberRows()
    {
        // The log is reset only when no failure is recorded, so earlier failure messages survive;
        // FillColumnValue and RemoveSectionProps open with the same guard.
        if (!isExportingFailed)
        {
            _exportFillerLogs = new ArrayList();
            isExportingFailed = false;
        }
        // Matches elements named Row in no namespace anywhere in the document and replaces each
        // one's whole content with its 1-based position in document order: three Row elements
        // become 1, 2 and 3.
        XmlNodeList nNodes = m_oOutputXmlDoc.SelectNodes(("//" + "Row"), xmlNS);
        if (nNodes == null || nNodes.Count <= 0)
            return;

        int rowI = 0;
        foreach (XmlNode currentRowNode in nNodes)
        {
            currentRowNode.InnerText = (++rowI).ToString();
        }
    }

    /// <summary>
    /// Extracts the package into PathFolderUnZip and reports where its main document.xml lies
    /// inside that folder.
    /// </summary>
    private void UnzipFile(string inputPath, out string pathFile)
    {
        ZipMultiFile.ExtractToDirectory(inputPath, PathFolderUnZip);
        pathFile = PathFolderUnZip + "/word/document.xml";
    }
    #endregion

    #region Logic xuat cac gia tri trong dataset vao Bao cao
    /// <summary>
    /// Ghi gia tri cua mot cot vao cac vi tri tuong ung tren Bao cao
    /// </summary>
    /// <param name="docNode">Node goc</param>
    /// <param name="columnName">Ten cot dang xet</param>
    /// <param name="dataValue">Gia tri cua truong</param>
    /// <param name="columnType">Kieu du lieu cua cot</param>
    private void FillColumnValue(XmlNode docNode, string columnName, string dataValue, Type columnType)
    {
        if (!isExportingFailed)
        {
            _exportFillerLogs = new ArrayList();
            isExportingFailed = false;
        }

        // A content control is matched by its tag value first and by its alias only when no tag
        // matches; the column name is placed as a quoted literal inside the XPath.
        XmlNodeList childNodes = docNode.SelectNodes(".//w:sdt[w:sdtPr/w:tag/@w:val='" + columnName + "']", xmlNS);
        if (childNodes == null || childNodes.Count == 0)
            childNodes = docNode.SelectNodes(".//w:sdt[w:sdtPr/w:alias/@w:val='" + columnName + "']", xmlNS);
        if (childNodes == null || childNodes.Count == 0)
            childNodes = docNode.SelectNodes(".//w:sdt[w:sdtPr/w:alias/@w:val='" + columnName + "']/w:sdtContent", xmlNS);

        foreach (XmlNode controlNode in childNodes)
        {
            // The value goes into the first w:t text run inside the control; the control's other
            // runs keep their text.
            XmlNode valueNode = controlNode.SelectSingleNode("(.//w:t[.='" + columnName + "'] | .//w:t)[1]", xmlNS);
            // A control without any text run stops this column: the failure is logged and flagged,
            // and controls later in the list stay unfilled.
            if (valueNode == null)
            {
                _exportFillerLogs.Add("FillColumnValue: khong tim thay node de ghi du lieu");
                isExportingFailed = true;
                return;
            }

            // Values arrive as row[i].ToString() in the current culture and are parsed back in
            // that same culture before formatting. DBNull gives an empty string, which is written
            // as it is.
            if (columnType == typeof(DateTime))
            {
                if (m_sDateFormat == null || string.IsNullOrEmpty(dataValue))
                {
                    valueNode.InnerText = dataValue;
                }
                else
                {
                    // A value that DateTime.Parse rejects throws here, and the exception leaves
                    // through Transform and ExportWord uncaught.
                    DateTime dateVal = DateTime.Parse(dataValue);
                    valueNode.InnerText = dateVal.ToString(m_sDateFormat);
                }
            }
            else if (columnType == typeof(int))
            {
                if (vNumberFormatInfo == null || string.IsNullOrEmpty(dataValue))
                {
                    valueNode.InnerText = dataValue;
                }
                else
                {
                    int intVal = int.Parse(dataValue);
                    // An int uses the general format, so only the sign and digits follow
                    // vNumberFormatInfo, and no group separator is inserted.
                    valueNode.InnerText = intVal.ToString(vNumberFormatInfo);
                }
            }
            else if (columnType == typeof(decimal) || columnType == typeof(float) || columnType == typeof(double))
            {
                if (vNumberFormatInfo == null || string.IsNullOrEmpty(dataValue))
                {
                    valueNode.InnerText = dataValue;
                }
                else
                {
                    decimal numVal = decimal.Parse(dataValue);
                    // The "N" format applies the group separator and NumberDecimalDigits:
                    // 1234567.891 with ",", "." and 2 digits becomes 1,234,567.89.
                    valueNode.InnerText = numVal.ToString("N", vNumberFormatInfo);
                }
            }
            else
            {
                valueNode.InnerText = dataValue;
            }

            // Xoa cac node danh dau noi dung mau
            XmlNodeList extraNodes = controlNode.SelectNodes(".//w:showingPlcHdr", xmlNS);
            if (extraNodes != null && extraNodes.Count > 0)
            {
                for (int i = extraNodes.Count - 1; i >= 0; i--)
                {
                    extraNodes[i].ParentNode.RemoveChild(extraNodes[i]);
                }
            }

            XmlNode placeholderNode = controlNode.SelectSingleNode("w:sdtPr/w:placeholder", xmlNS);
            if (placeholderNode != null)
                placeholderNode.ParentNode.RemoveChild(placeholderNode);
        }
    }

    /// <summary>
    /// Xuat du lieu cua cac bang vao Bao cao
    /// </summary>
    public void Transform()
    {
        // Requires ExportWord or LoadReportData to have run first, since reportData and the
        // document are set there. Tables are filled in DataSet order, then section properties are
        // removed and Row elements are numbered.
        foreach (DataTable table in reportData.Tables)
        {
            FillTable(table);
        }
        RemoveSectionProps();
        NumberRows();
    }

    /// <summary>
    /// Xuat du lieu cua mot bang vao Bao cao
    /// </summary>
    /// <param name="table">Bang dang xet</param>
    private void FillTable(DataTable table)
    {
        // Tim tung Node tuong ung voi Table Name
        string tableName = table.TableName;
        // A Word table is matched by its caption, which is the DataTable name plus "_Table": table
        // NhanVien matches a w:tbl captioned NhanVien_Table.
        string xpath = string.Format("//w:tbl[w:tblPr/w:tblCaption/@w:val='{0}']", tableName + "_Table");
        XmlNodeList children = m_oOutputXmlDoc.SelectNodes(xpath, xmlNS);

        if (children == null || children.Count <= 0)
        {
            // Without a captioned table, the first data row fills content controls across the
            // whole document.
            FillSingleRow(table);
            CopyPhotos();
            return;
        }

        foreach (XmlNode currentNode in children)
        {
            // The template row is the first w:tr holding a content control whose tag or alias
            // starts with the table name. A captioned table without such a row is left unchanged.
            xpath = string.Format("w:tr[.//w:sdt/w:sdtPr/w:tag[starts-with(@w:val,'{0}')] or .//w:sdt/w:sdtPr/w:alias[starts-with(@w:val,'{1}')]]", tableName, tableName);
            XmlNode rowTemplate = currentNode.SelectSingleNode(xpath, xmlNS);
            if (rowTemplate != null)
            {
                // Fill for every row
                foreach (DataRow row in table.Rows)
                {
                    // Each DataRow becomes a filled copy inserted before the template, so the rows
                    // keep DataTable order; the template row itself is removed afterwards.
                    FillRow(row, currentNode, rowTemplate);
                }
                CopyPhotos();
                currentNode.RemoveChild(rowTemplate);
            }
        }
    }

    /// <summary>
    /// Xuat dong dau tien cua bang vao toan bo Bao cao
    /// </summary>
    /// <param name="table">Bang dang xet</param>
    private void FillSingleRow(DataTable table)
    {
        // An empty table fills nothing, so its controls keep their placeholder content.
        if (table.Rows.Count <= 0)
            return;

        DataRow row = table.Rows[0];
        for (int i = 0; i < row.ItemArray.Length; i++)
        {
            // Controls are keyed by table name plus column name: column HoTen of table NhanVien
            // fills the control tagged NhanVienHoTen.
            string columnName = table.TableName + table.Columns[i].ColumnName;
            FillColumnValue(m_oOutputXmlDoc.DocumentElement, columnName, row[i].ToString(), table.Columns[i].DataType);
        }
    }

    /// <summary>
    /// Tao mot dong moi tu dong mau va dien du lieu
    /// </summary>
    /// <param name="row">Dong du lieu</param>
    /// <param name="tableNode">Node bang tren Bao cao</param>
    /// <param name="rowTemplate">Dong mau</param>
    private void FillRow(DataRow row, XmlNode tableNode, XmlNode rowTemplate)
    {
        DataTable table = row.Table;
        // The deep clone is filled while still detached and then inserted just before the
        // template. The next clone also goes before the template, which places it after the
        // previous one.
        XmlNode newRow = rowTemplate.CloneNode(true);
        for (int i = 0; i < row.ItemArray.Length; i++)
        {
            string columnName = table.TableName + table.Columns[i].ColumnName;
            FillColumnValue(newRow, columnName, row[i].ToString(), table.Columns[i].DataType);
        }
        tableNode.InsertBefore(newRow, rowTemplate);
    }

    /// <summary>
    /// Phuong thuc copy cac anh vao thu muc cua bao cao
    /// </summary>
    private void CopyPhotos()
    {
        // Only the keys PhotoX and PhotoY are used; they overwrite image1.jpeg and image2.jpeg in
        // the extracted media folder. Missing source files and other keys are skipped. This runs
        // once per filled table and copies the same files each time.
        if (reportPhotos == null || reportPhotos.Count <= 0)
            return;

        // Duong dan file anh can copy
        string tmpInsertFiles = "";

        foreach (KeyValuePair<string, string> kvp in reportPhotos)
        {
            if (!File.Exists(kvp.Value))
                continue;

            tmpInsertFiles = "";
            if (kvp.Key == "PhotoX")
            {
                tmpInsertFiles = PathFolderUnZip + "/word/media/image1.jpeg";
            }
            else if (kvp.Key == "PhotoY")
            {
                tmpInsertFiles = PathFolderUnZip + "/word/media/image2.jpeg";
            }
            if (tmpInsertFiles != "")
                File.Copy(kvp.Value, tmpInsertFiles, true);
        }
    }

    /// <summary>
    /// Ham xuat du lieu vao Bao cao
    /// </summary>
    /// <param name="inputPath">Duong dan tep mau</param>
    /// <param name="outputdoc">Duong dan tep ket qua</param>
    /// <param name="dataSet">Du lieu bao cao</param>
    /// <param name="imgData">Danh sach anh</param>
    public void ExportWord(string inputPath, string outputdoc, DataSet dataSet, Dictionary<string, string> imgData)
    {
        // Runs extract, load, fill and save in that order. When a failure is recorded, no output
        // is written and the extracted folder stays on disk.
        string copyFilePath;
        // Unzip File vao thu muc mau
        UnzipFile(inputPath, out copyFilePath);
        XmlDocument blankDoc = new XmlDocument();
        blankDoc.XmlResolver = null;
        // The template is parsed here without external resolution, and its text is parsed again in
        // FormatStringCopyBaoCao.
        blankDoc.Load(copyFilePath);
        LoadReportData(dataSet, blankDoc.OuterXml, imgData);

        if (!OperationFailed)
            Transform();
        if (!OperationFailed)
        {
            // The filled document replaces the extracted document.xml, and the whole folder is
            // then zipped into outputdoc.
            WordMLDocument.Save(copyFilePath);
            ZipMultiFile.ZipListFile(PathFolderUnZip, outputdoc);

            if (Directory.Exists(PathFolderUnZip))
            {
                // Files and subfolders are deleted first because Directory.Delete without
                // recursion requires an empty folder.
                DirectoryInfo objDirectory = new DirectoryInfo(PathFolderUnZip);
                foreach (FileInfo file in objDirectory.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo direc in objDirectory.GetDirectories())
                {
                    direc.Delete(true);
                }
                Directory.Delete(PathFolderUnZip);
            }
        }
    }

    /// <summary>
    /// Xoa cac node SectionProps
    /// </summary>
    private void RemoveSectionProps()
    {
        // Clears the log only when no failure is recorded, like the other fill steps.
        if (!isExportingFailed)
        {
            _exportFillerLogs = new ArrayList();
            isExportingFailed = false;
        }

        // Requires at least one table: an empty DataSet makes Tables[0] throw.
        string firstTableName = reportData.Tables[0].TableName;
        string strXpath = string.Format("//w:sectPr", firstTableName, firstTableName);
        // Every w:sectPr in the document is removed wherever it sits; a node that has no parent is
        // skipped.
        XmlNodeList nodelist2del = m_oOutputXmlDoc.SelectNodes(strXpath, xmlNS);
        if (nodelist2del == null || nodelist2del.Count <= 0)
            return;

        foreach (XmlNode myNode in nodelist2del)
        {
            if (myNode.ParentNode == null)
                continue;
            myNode.ParentNode.RemoveChild(myNode);
        }
    }
    #endregion
}
