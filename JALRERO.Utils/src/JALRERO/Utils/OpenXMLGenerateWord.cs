/*
 * Fills a Word template with data through its tagged content controls and writes the result as a
 * new .docx file. CreateTempFile loads the template from the ExportWord folder under the
 * application directory into memory. It fills the controls whose tags name InforExportWord
 * properties with text or image data, then returns a detached copy of the package. ExportWord
 * takes that copy, clears the body of a new output document and, for each item in listData,
 * appends a filled copy of the template body. Tagged controls receive the matching property
 * values, and list properties expand table rows. A next-page section break separates consecutive
 * items, and exceptions are logged to file through LogFile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Runtime.CompilerServices;



namespace JALRERO.Utils
{
    /// <summary>
    /// Holds no state; each ExportWord call builds its own template copy and output document.
    /// </summary>
    public class OpenXMLGenerateWord
    {
        /// <summary>
        /// Writes one copy of the template body per item of listData to outputFilePath, with
        /// content controls matched to the public properties of T by tag name; for example 3 items
        /// give 3 copies of the body separated by 2 page breaks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportWord<T>(string outputFilePath, string nameFileTemplate, InforExportWord inforExportWord, List<T> listData)
        {
            try
            {
                // An empty list returns before any template is read or any file is created.
                if (listData.Count < 1)
                {
                    return;
                }
                // Shared fields from inforExportWord are filled once here, so every per-item copy
                // below starts from the same filled template.
                var dulieu = CreateTempFile(nameFileTemplate, inforExportWord);

                // Creates the missing output folder, so WordprocessingDocument.Create below does
                // not fail on a path that does not exist yet.
                if( !Directory.Exists(Path.GetDirectoryName(outputFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(outputFilePath));
                }
                
                using (WordprocessingDocument wordResult = WordprocessingDocument.Create(outputFilePath, WordprocessingDocumentType.Document))
                {
                    // Each template part is added to the new document, so the output gets a main
                    // document part along with the parts it references, such as images.
                    foreach (var dataPart in dulieu.Parts)
                    {
                        wordResult.AddPart(dataPart.OpenXmlPart);
                    }
                    // The body added with the main part is cleared, so the body ends up holding
                    // only the per-item copies appended below.
                    wordResult.MainDocumentPart.Document.Body.RemoveAllChildren();
                    // The elements of a deep clone of the template document are used as the
                    // per-item source; each is cloned again below, so filling one item never
                    // changes the source used for the next.
                    var elements = (((WordprocessingDocument)dulieu).MainDocumentPart.Document.CloneNode(true)).Elements();
                    // Public properties of T, looked up by tag name for every item.
                    var infos = typeof(T).GetProperties();
                    int listDataCount = listData.Count;
                    // Counts processed items so the section break is added only between items, not
                    // after the last one.
                    int indexLoop = 0;
                    foreach (T data in listData)
                    {
                        foreach (var element in elements)
                        {

                            var eCloneNode = (OpenXmlElement)element.Clone();
                            // Any exception while filling this element is swallowed, and the
                            // element is still appended with whatever was filled before the
                            // failure.
                            try
                            {
                                // Level 1
                                foreach (SdtElement sdt1 in eCloneNode.Descendants<SdtElement>().Where(po => StringUtil.IsNotNull(po.SdtProperties.GetFirstChild<Tag>()?.Val.Value)))
                                {
                                    // Thuộc tính 
                                    var tagContentControl = sdt1.Descendants<Tag>().FirstOrDefault();

                                    // nếu là replace Text
                                    if (tagContentControl != null)
                                    {
                                        // A tag matches a property only by its exact,
                                        // case-sensitive name; tags that match no property are
                                        // left untouched.
                                        var property = infos.FirstOrDefault(e => e.Name == tagContentControl.Val);
                                        if (property != null)
                                        {
                                            // A null value leaves the control with its template
                                            // text.
                                            var value = property.GetValue(data);
                                            if(value != null)
                                            {
                                                // Nếu value không phải là list
                                                if (!property.PropertyType.IsGenericType || property.PropertyType.GetGenericTypeDefinition() != typeof(List<>))
                                                {
                                                    // Only the first Text node of the control is
                                                    // replaced, so template text split over several runs
                                                    // keeps its later runs.
                                                    var txt = sdt1.Descendants<Text>().FirstOrDefault();
                                                    if (txt != null)
                                                    {
                                                        // Non-list values are written through their string
                                                        // form; for example an int 5 becomes "5".
                                                        txt.Text = value + "";
                                                    }
                                                }
                                                // Nếu là list
                                                else
                                                {
                                                    // For the one template whose name equals this
                                                    // HiddenText value, a list property fills nested
                                                    // content controls from the properties of the list's
                                                    // item type instead of expanding a table directly.
                                                    if (nameFileTemplate == HiddenText.HiddenStrings.Get(8950))
                                                    {
                                                        var itemType = property.PropertyType.GetGenericArguments()[0];
                                                        IList<PropertyInfo> subPropertyInfos = itemType.GetProperties();

                                                        // Nested controls inside sdt1 with a tag that passes
                                                        // StringUtil.IsNotNull; each is matched to a
                                                        // property of the list item type.
                                                        var elementSub = from element1 in ((OpenXmlElement)sdt1).Descendants<SdtElement>() where StringUtil.IsNotNull(element1.SdtProperties.GetFirstChild<Tag>()?.Val.Value) select element1;
                                                        if (!IsEmpty(elementSub))
                                                        {
                                                            foreach (SdtElement sdt2 in elementSub)
                                                            {
                                                                // Thuộc tính 
                                                                var _contentControl = sdt2.Descendants<Tag>().FirstOrDefault();

                                                                // nếu là replace Text
                                                                if (elementSub != null)
                                                                {
                                                                    // Finds the item-type property whose name equals the
                                                                    // nested control's tag.
                                                                    var _property = subPropertyInfos.FirstOrDefault(e => e.Name == _contentControl.Val);
                                                                    IList lis = value as IList;
                                                                    if (lis.Count > 0 || value == null)
                                                                    {
                                                                        // Only the last list element supplies the values;
                                                                        // for example with 3 elements, the fields come from
                                                                        // the element at index 2.
                                                                        var item = _property.GetValue(lis[lis.Count - 1]);
                                                                        // Nếu _value không phải là list
                                                                        if (!_property.PropertyType.IsGenericType || _property.PropertyType.GetGenericTypeDefinition() != typeof(List<>))
                                                                        {
                                                                            var _txt = sdt2.Descendants<Text>().FirstOrDefault();
                                                                            if (_txt != null)
                                                                            {
                                                                                _txt.Text = item + "";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // A nested property of List type is written as table
                                                                            // rows, using the first table inside the nested
                                                                            // control.
                                                                            var __table = sdt2.Descendants<DocumentFormat.OpenXml.Wordprocessing.Table>().FirstOrDefault();
                                                                            if (__table != null)
                                                                            {
                                                                                var lsValue = item as IList;
                                                                                // The last row of the table acts as the row
                                                                                // template: it is cloned once per list entry and
                                                                                // removed at the end.
                                                                                var lastRow = __table.Elements<TableRow>().Last();
                                                                                foreach (var rowItem in lsValue)
                                                                                {
                                                                                    var subNewRow = (TableRow)lastRow.Clone();
                                                                                    // Cells with a tag that passes StringUtil.IsNotNull
                                                                                    // are filled from the row item's property named by
                                                                                    // that tag.
                                                                                    foreach (var subE in from e in subNewRow.Descendants<SdtCell>() where StringUtil.IsNotNull(e.SdtProperties.GetFirstChild<Tag>()?.Val.Value) select e)
                                                                                    {
                                                                                        var property1 = subE.Descendants<Tag>().FirstOrDefault();

                                                                                        // nếu là replace Text
                                                                                        var txt = subE.Descendants<Text>().FirstOrDefault();
                                                                                        if (txt != null)
                                                                                        {
                                                                                            if (rowItem != null)
                                                                                            {
                                                                                                // The property is resolved on the runtime type of
                                                                                                // the row item, so entries of derived types can
                                                                                                // supply their own properties.
                                                                                                var value1 = rowItem.GetType().GetProperty(property1.Val).GetValue(rowItem);
                                                                                                txt.Text = value1 + "";
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Rows are appended after the template row, in list
                                                                                    // order, before the template row is removed.
                                                                                    __table.AppendChild(subNewRow);
                                                                                }
                                                                                // Removing the template row after the loop means an
                                                                                // empty list leaves the table without its template
                                                                                // row.
                                                                                __table.RemoveChild(lastRow);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Lấy table cần thay thế
                                                        var table = sdt1.Descendants<Table>().FirstOrDefault();
                                                        // Without a table inside the control, the list value
                                                        // is ignored.
                                                        if (table != null)
                                                        {
                                                            // Each list entry becomes one table row; for example
                                                            // 3 entries add 3 filled rows, and the template row
                                                            // is then removed.
                                                            var lsValue = value as IList;
                                                            // Rows above the last one, such as a header, stay in
                                                            // place; only the last row is used as the pattern.
                                                            var lastRow = table.Elements<TableRow>().Last();
                                                            foreach (var rowItem in lsValue)
                                                            {
                                                                // Each entry gets its own clone of the template row,
                                                                // so the values of one entry do not leak into the
                                                                // next row.
                                                                var subNewRow = (TableRow)lastRow.Clone();
                                                                foreach (var subE in from e in subNewRow.Descendants<SdtCell>() where StringUtil.IsNotNull(e.SdtProperties.GetFirstChild<Tag>()?.Val.Value) select e)
                                                                {
                                                                    var property1 = subE.Descendants<Tag>().FirstOrDefault();

                                                                    // nếu là replace Text
                                                                    var txt = subE.Descendants<Text>().FirstOrDefault();
                                                                    if (txt != null)
                                                                    {
                                                                        // A null entry still adds a row, keeping the
                                                                        // template row's text.
                                                                        if (rowItem != null)
                                                                        {
                                                                            // The cell tag must name a property of the entry's
                                                                            // runtime type; the lookup runs for every tagged
                                                                            // cell with text.
                                                                            var value1 = rowItem.GetType().GetProperty(property1.Val).GetValue(rowItem);
                                                                            txt.Text = value1 + "";
                                                                        }
                                                                    }
                                                                }
                                                                // New rows are appended in list order after the
                                                                // template row.
                                                                table.AppendChild(subNewRow);
                                                            }
                                                            // The pattern row is removed only after all entries
                                                            // are added; an empty list leaves the table with no
                                                            // pattern row.
                                                            table.RemoveChild(lastRow);
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                       
                            // Children of the filled element are deep-cloned into the output body,
                            // so the same clone is never attached to two parents.
                            wordResult.MainDocumentPart.Document.Body.Append(eCloneNode.Elements().Select(e => e.CloneNode(true)));
                        }
                        indexLoop++;
                        // A paragraph carrying section properties with type NextPage ends the
                        // current section, so the next item starts on a new page.
                        if (indexLoop < listDataCount)
                        {
                            Paragraph newPara = new Paragraph();
                            ParagraphProperties props = new ParagraphProperties();
                            SectionProperties sectionProperties = new SectionProperties();
                            SectionType sectionType = new SectionType() { Val = SectionMarkValues.NextPage };
                            sectionProperties.Append(sectionType);
                            props.Append(sectionProperties);
                            newPara.Append(props);
                            wordResult.MainDocumentPart.Document.Body.Append(newPara);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any failure in the export is logged and not rethrown, so the caller gets no
                // exception and no sign of failure.
                LogFile.LogExceptionToFile(ex, LogFileType.XUATFILE);
            }
        }


        /// <summary>
        /// Kiểm tra mảng rỗng
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsEmpty<TSource>(IEnumerable<TSource> source)
        {
            // Returns true for an empty sequence, and also when enumerating the sequence throws.
            try
            {
                return !source.Any();
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Tạo mẫu word files từ Data
        /// </summary>
        /// <param name="nameFileTemplate"></param>
        /// <param name="inforExportWord"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OpenXmlPackage CreateTempFile(string nameFileTemplate, InforExportWord inforExportWord)
        {
            try
            {
                // The template path is the application base directory plus "ExportWord\" and the
                // file name, so the template must sit in that folder.
                string input = GetBaseDirectory() + string.Format(@"ExportWord\{0}", nameFileTemplate);

                byte[] byteArray = ReadTemplateFile(input);

                using (MemoryStream mem = new System.IO.MemoryStream())
                {
                    // The template bytes are copied into an expandable memory stream, so the
                    // package can be opened for editing without touching the file on disk.
                    mem.Write(byteArray, 0, (int)byteArray.Length);
                    using (WordprocessingDocument doc =
                        WordprocessingDocument.Open(mem, true))
                    {
                        if (inforExportWord != null)
                        {
                            // Each public property of inforExportWord is matched by name against
                            // the content control tags in the main document.
                            PropertyInfo[] infos = inforExportWord.GetType().GetProperties();

                            for (int i = 0; i < infos.Length; i++)
                            {
                                var property = infos[i];
                                var value = property.GetValue(inforExportWord);
                                // The query is lazy: IsEmpty and First each run it again over the
                                // document.
                                var elements = from e in doc.MainDocumentPart.Document.Descendants<SdtElement>() where(e.SdtProperties.GetFirstChild<Tag>()?.Val == property.Name) select e;

                                // Properties with a null value or with no matching control are
                                // skipped, and their controls keep the template content.
                                if (value == null || IsEmpty(elements))
                                {
                                    continue;
                                }
                                // Only the first control carrying the tag is filled; later
                                // controls with the same tag are left as they are.
                                var element = elements.First();

                                //Nếu chứa replace hình ảnh
                                if (property.PropertyType == typeof(FileInfo))
                                {
                                    var imagePath = ((FileInfo)value).FullName;
                                    if (StringUtil.IsNotNull(imagePath))
                                    {
                                        var drawing = element.Descendants<Drawing>().FirstOrDefault();
                                        if (drawing != null)
                                        {
                                            var blip = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault();
                                            if (blip != null)
                                            {
                                                // The image part is found through the relationship
                                                // id held in the first Blip's Embed attribute.
                                                var imagePart = (ImagePart)doc.MainDocumentPart.GetPartById(blip.Embed.ToString());
                                                if (imagePart != null)
                                                {
                                                    using (var imageStream = File.Open(imagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                                                    {
                                                        // FeedData replaces the whole content of the image
                                                        // part with the file's bytes.
                                                        imagePart.FeedData(imageStream);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                //Nếu chứa replace text
                                else
                                {
                                    var text = element.Descendants<Text>().FirstOrDefault();
                                    if(text != null)
                                    {
                                        // Every non-FileInfo property must hold a string; other
                                        // types fail this cast, and the exception is logged and
                                        // rethrown below.
                                        text.Text = (string)value;
                                    }
                                }

                                // The tag of the filled control is cleared, so ExportWord can no
                                // longer match it by the property name.
                                element.Descendants<Tag>().FirstOrDefault().Val = "";
                            }
                        }

                        // A clone is returned because doc and the memory stream are disposed when
                        // the using blocks end; the clone stays usable for ExportWord.
                        return (OpenXmlPackage)doc.Clone();
                    }
                }
            }
            catch (Exception ex)
            {

                LogFile.LogExceptionToFile(ex, LogFileType.XUATFILE);
                // Rethrown so ExportWord stops; its own catch then logs the same exception again.
                throw;
            }
        }

        /// <summary>
        /// RelativeSearchPath is used when the AppDomain sets it; otherwise the application base
        /// directory is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetBaseDirectory()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            return domain.RelativeSearchPath ?? domain.BaseDirectory;
        }

        /// <summary>
        /// The whole template is read into memory; a missing file throws here, and CreateTempFile
        /// logs and rethrows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] ReadTemplateFile(string path)
        {
            return File.ReadAllBytes(path);
        }

    }
}
