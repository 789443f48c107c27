/*
 * Serializes objects and lists to and from XML files and strings with XmlSerializer, and converts
 * between XmlDocument/XmlNode and LINQ to XML types. The file readers log errors and return null
 * or an empty list. The file writers log and rethrow, CreateObject wraps failures in a new
 * exception, and ListObjectToXML/ObjectToXML do not catch at all. Node and document inputs are
 * deserialized by turning them into markup and passing it to ReadObjectFromXmlString. The
 * key-based helpers only look at direct children of the root element.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace System.Xml
{
    /// <summary>
    /// Holds no state; each call builds a new XmlSerializer for the type it needs.
    /// </summary>
    public static class GenerateXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(string dataString)
        {
            // Malformed XML or a root element that does not match T throws straight to the caller,
            // because nothing here catches.
            var serializer = new XmlSerializer(typeof(T));
            using (TextReader reader = new StringReader(dataString))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Returns null on any failure, including a missing file, so callers must null-check and
        /// cast the object result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object GetObjectToFile<T>(string duongDan)
        {
            try
            {
                if (!File.Exists(duongDan))
                {
                    // The outer catch below catches this, so a missing file is logged and yields
                    // null rather than an exception.
                    throw new FileLoadException("File not found", duongDan);
                }
                StreamReader objReader = new StreamReader(duongDan);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));

                    // If deserialization throws, the inner catch logs it, the finally closes the
                    // reader, and control falls through to the final return null.
                    return (T)serializer.Deserialize(objReader);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                }
                finally
                {
                    objReader.Close();
                    objReader.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> ReadFile<T>(string duongDan)
        {
            try
            {
                // Expects a file whose root is a serialized List<T>. For a missing or unreadable
                // file, GetObjectToFile logs and returns null, and this method returns a new empty
                // list, so callers cannot tell an empty file from a failed read.
                var lstObject = GetObjectToFile<List<T>>(duongDan);
                if (lstObject != null && lstObject is List<T>)
                {
                    return (List<T>)lstObject;
                }

                return new List<T>();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
            }
            return new List<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFile<T>(List<T> lstT, string duongDan)
        {
            try
            {
                var path = Path.GetDirectoryName(duongDan);
                if (path != null && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Opens the file for overwrite, so any existing content is replaced rather than
                // appended to.
                StreamWriter objWriter = new StreamWriter(duongDan);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                    serializer.Serialize(objWriter, lstT);
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                    // The rethrown exception reaches the outer catch, which logs it again before
                    // passing it on to the caller.
                    throw;
                }
                finally
                {
                    objWriter.Close();
                    objWriter.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns false only for a null object or an empty path; every other failure surfaces as
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateObject<T>(T obj, string duongDan)
        {
            if (obj == null || string.IsNullOrEmpty(duongDan))
            {
                return false;
            }
            var path = Path.GetDirectoryName(duongDan);
            if (path != null && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Created outside the try, so errors opening the file propagate unwrapped and are not
            // given the message below.
            var objWriter = new StreamWriter(duongDan);
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(objWriter, obj);
                return true;
            }
            catch (Exception ex)
            {
                // Wraps the serializer error in a new exception with a prefixed message and keeps
                // the original as InnerException.
                throw new Exception($"Không thể ghi file xml {ex.Message}", ex);
            }
            finally
            {
                objWriter.Close();
                objWriter.Dispose();
            }
        }

        /// <summary>
        /// For a List&lt;X&gt; argument, overload resolution prefers the List&lt;T&gt; overload
        /// above as more specific, so this one handles single objects. It returns the path it wrote
        /// to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WriteFile<T>(T lstT, string duongDan)
        {
            try
            {
                var path = Path.GetDirectoryName(duongDan);
                if (path != null && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                StreamWriter objWriter = new StreamWriter(duongDan);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // the root classes declare their own xsi/xsd namespaces: the serializer adds none of its own
                    serializer.Serialize(objWriter, lstT, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
                }
                catch (Exception ex)
                {
                    LogFile.LogExceptionToFile(ex);
                    throw;
                }
                finally
                {
                    objWriter.Close();
                    objWriter.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                throw;
            }
            return duongDan;
        }
        /// <summary>
        /// Unlike WriteFile, it creates no missing folder and logs nothing; the using block still
        /// closes the writer when serialization throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ListObjectToXML<T>(List<T> lstObject, string outFileName)
        {
            var serializer = new XmlSerializer(typeof(List<T>));
            using (TextWriter reader = new StreamWriter(outFileName)) serializer.Serialize(reader, lstObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ObjectToXML<T>(T lstObject, string outFileName)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (TextWriter reader = new StreamWriter(outFileName)) serializer.Serialize(reader, lstObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ConvertXmlNode<T>(XmlNode node) where T : class
        {
            // OuterXml includes the node's own tag, so T's root element name must match the node's
            // name. A null node throws NullReferenceException.
            return ReadObjectFromXmlString<T>(node.OuterXml);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ConvertXmlDocument<T>(XmlDocument node) where T : class
        {
            return ReadObjectFromXmlString<T>(node.OuterXml);
        }

        /// <summary>
        /// Writes the string into a memory stream, rewinds it and deserializes from it. Flush
        /// pushes the buffered text into the stream, and Position = 0 moves back to the start so
        /// the serializer reads from the first byte. The "as T" cast yields null rather than
        /// throwing if the result is not a T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T ReadObjectFromXmlString<T>(string xmlString) where T : class
        {
            var ms = new MemoryStream();
            var writer = new StreamWriter(ms);
            writer.Write(xmlString);
            writer.Flush();
            ms.Position = 0;
            T retVal = new XmlSerializer(typeof(T)).Deserialize(ms) as T;
            ms.Dispose();
            writer.Dispose();
            return retVal;
        }

        /// <summary>
        /// A missing file throws FileLoadException here, with no logging.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlNode GetXmlNode(string filePathXML, string key)
        {
            XmlDocument docxml = null;
            if (File.Exists(filePathXML))
            {
                docxml = new XmlDocument();
                docxml.Load(filePathXML);
            }
            else
            {
                throw new FileLoadException("File not found", filePathXML);
            }

            if (docxml.DocumentElement != null)
            {
                // Scans only direct children of the root element and returns the first whose name
                // matches exactly, case-sensitively. Text and comment children have names such as
                // "#text", so they never match an element key. It returns null when nothing
                // matches.
                var xmlChild = docxml.DocumentElement.ChildNodes.GetEnumerator();
                while (xmlChild.MoveNext())
                {
                    var node = xmlChild.Current as XmlNode;
                    if (node.Name.Equals(key)) return node;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object CreateXMLString<TR>(string xml) where TR : class
        {
            // LoadXml throws XmlException for text that is not well-formed, before any
            // deserialization is tried.
            var _xmlDoc = new XmlDocument();
            _xmlDoc.LoadXml(xml);
            return GenerateXML.ConvertXmlDocument<TR>(_xmlDoc);
        }

        /// <summary>
        /// Modifies the given document in place and returns the same instance; a null document or
        /// one without a root is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlDocument RemoveNoteToKey(XmlDocument xmlDocument, params string[] keyRemove)
        {
            if (xmlDocument != null && xmlDocument.DocumentElement != null)
            {
                var xmlChild = xmlDocument.DocumentElement.ChildNodes.GetEnumerator();
                // Matches are collected first and removed afterwards, because removing children
                // while enumerating the live ChildNodes list would change it under the enumerator.
                var removeNode = new List<XmlNode>();
                while (xmlChild.MoveNext())
                {
                    var node = xmlChild.Current as XmlNode;
                    if (node == null)
                        continue;
                    for (var i = 0; i < keyRemove.Length; i++)
                    {
                        var name = keyRemove[i];
                        if (node.Name.Equals(name))
                        {
                            removeNode.Add(node);
                        }
                    }
                }

                foreach (var xmlNode in removeNode)
                {
                    xmlNode.ParentNode.RemoveChild(xmlNode);
                }
            }

            return xmlDocument;
        }



        /// <summary>
        /// Example: a class Foo with [XmlRoot("Order")] gives "Order". The same class with
        /// [XmlRoot] and no name, or with no attribute at all, gives "Foo".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRootNodeElementNameForType(Type serializedObjectType)
        {
            var attrs = Attribute.GetCustomAttribute(serializedObjectType, typeof(XmlRootAttribute)) as XmlRootAttribute;
            if (attrs != null)
            {
                if (string.IsNullOrEmpty(attrs.ElementName))
                    return serializedObjectType.Name;
                else
                    return attrs.ElementName;
            }
            else
                return serializedObjectType.Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XElement GetXElement(this XmlNode node)
        {
            XDocument xDoc = new XDocument();
            // The writer must be disposed before Root is read so everything written has reached
            // the XDocument.
            using (XmlWriter xmlWriter = xDoc.CreateWriter()) node.WriteTo(xmlWriter);
            return xDoc.Root;
        }
        /// <summary>
        /// Returns a whole XmlDocument, which is itself an XmlNode, not the element; callers
        /// wanting the element use DocumentElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlNode GetXmlNode(this XElement element)
        {
            using (var xmlReader = element.CreateReader())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XDocument GetXDocument(this XmlDocument document)
        {
            XDocument xDocument = new XDocument();
            using (XmlWriter xmlWriter = xDocument.CreateWriter()) document.WriteTo(xmlWriter);
            // The declaration is copied explicitly onto XDocument.Declaration so the result keeps
            // the source's version, encoding and standalone values.
            XmlDeclaration xmlDeclaration = document.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault<XmlDeclaration>();
            if (xmlDeclaration != null)
                xDocument.Declaration = new XDeclaration(xmlDeclaration.Version, xmlDeclaration.Encoding, xmlDeclaration.Standalone);
            return xDocument;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlDocument GetXmlDocument(this XDocument document)
        {
            using (var xmlReader = document.CreateReader())
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlReader);
                // Re-creates the source declaration and inserts it in front of the first child, so
                // it precedes the root element.
                if (document.Declaration != null)
                {
                    XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration(document.Declaration.Version, document.Declaration.Encoding, document.Declaration.Standalone);
                    XmlNode firstChild = xmlDocument.FirstChild;
                    xmlDocument.InsertBefore(newChild, firstChild);
                }
                return xmlDocument;
            }
        }

    }
}
