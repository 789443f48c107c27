/*
 * Defines a tree of plain data classes: Envelope carries a Content plus a CKyDTu string, and
 * Content groups the SVAN, From, To, Subject, Reference and Declaration parts. Every property is a
 * bare get/set over a private field with no initializers or validation, so each reference and list
 * starts null and any value, including an empty string, is kept exactly as given. Declaration
 * holds the only collections, marked so that System.Xml.Serialization writes each list entry as an
 * element named Item. Callers build the tree top-down, creating each child object before setting
 * its fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Core.Models.HN
{
    /// <summary>
    /// This is a separate type from the Envelope in JALRERO.Core.DangKyLayMaDonVi despite the
    /// shared name, so which one a file gets depends on its using directives or a fully qualified
    /// name.
    /// </summary>
    public class Envelope
    {
        private Content contentField;
        /// <summary>
        /// Kept beside Content rather than inside it, so it is set and read separately from the
        /// whole Content subtree.
        /// </summary>
        private string cKyDTuField;
        public Content Content
        {
            get
            {
                return contentField;
            }

            set
            {
                contentField = value;
            }
        }

        public string CKyDTu
        {
            get
            {
                return cKyDTuField;
            }

            set
            {
                cKyDTuField = value;
            }
        }
    }
    public class Content
    {

        private IVAN sVANField;

        private From fromField;

        private To toField;

        private Subject subjectField;

        private Reference referenceField;

        private Declaration declarationField;

        /// <summary>
        /// The property is named SVAN while its type is IVAN; under XmlSerializer's default naming
        /// the element takes the property name SVAN, not the type name.
        /// </summary>
        public IVAN SVAN
        {
            get
            {
                return sVANField;
            }

            set
            {
                sVANField = value;
            }
        }
        public From From
        {
            get
            {
                return fromField;
            }

            set
            {
                fromField = value;
            }
        }
        public To To
        {
            get
            {
                return toField;
            }

            set
            {
                toField = value;
            }
        }
        public Subject Subject
        {
            get
            {
                return subjectField;
            }

            set
            {
                subjectField = value;
            }
        }

        public Reference Reference
        {
            get
            {
                return referenceField;
            }

            set
            {
                referenceField = value;
            }
        }

        public Declaration Declaration
        {
            get
            {
                return declarationField;
            }

            set
            {
                declarationField = value;
            }
        }
    }

    public class IVAN
    {
        /// <summary>
        /// Both values are stored unchecked, so a malformed or empty tax code passes through this
        /// class unchanged.
        /// </summary>
        private string taxCodeField;
        private string nameField;

        public string TaxCode
        {
            get
            {
                return taxCodeField;
            }

            set
            {
                taxCodeField = value;
            }
        }
        public string Name
        {
            get
            {
                return nameField;
            }

            set
            {
                nameField = value;
            }
        }
    }
    public class From
    {

        private string userNameField;

        private string identityCodeField;

        public string UserName
        {
            get
            {
                return userNameField;
            }

            set
            {
                userNameField = value;
            }
        }
        public string IdentityCode
        {
            get
            {
                return identityCodeField;
            }

            set
            {
                identityCodeField = value;
            }
        }
    }
    public class To
    {
        private string scodeField;

        public string Scode
        {
            get
            {
                return scodeField;
            }

            set
            {
                scodeField = value;
            }
        }
    }

    /// <summary>
    /// FunctionCode and FunctionName are independent fields; nothing here keeps them consistent, so
    /// changing one leaves the other as it was.
    /// </summary>
    public class Subject
    {
        private string functionCodeField;

        private string functionNameField;

        public string FunctionCode
        {
            get
            {
                return functionCodeField;
            }

            set
            {
                functionCodeField = value;
            }
        }
        public string FunctionName
        {
            get
            {
                return functionNameField;
            }

            set
            {
                functionNameField = value;
            }
        }
    }
    public class Reference
    {
        private string messageIDField;

        /// <summary>
        /// SendDate and Version are strings rather than DateTime or numeric types, so no parsing or
        /// formatting happens here and the caller decides the exact text.
        /// </summary>
        private string sendDateField;

        private string versionField;

        public string MessageID
        {
            get
            {
                return messageIDField;
            }

            set
            {
                messageIDField = value;
            }
        }
        public string SendDate
        {
            get
            {
                return sendDateField;
            }

            set
            {
                sendDateField = value;
            }
        }
        public string Version
        {
            get
            {
                return versionField;
            }

            set
            {
                versionField = value;
            }
        }
    }
    public class Declaration
    {
        /// <summary>
        /// Both lists start null; a caller must assign a List before adding entries, or Add throws
        /// a NullReferenceException.
        /// </summary>
        private List<DocumentItem> documentListField;
        private List<AttachItem> attachFileField;
        /// <summary>
        /// With XmlSerializer, each entry is written as an Item child of the DocumentList element
        /// instead of the default DocumentItem element name.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(ElementName = "Item")]
        public List<DocumentItem> DocumentList
        {
            get
            {
                return documentListField;
            }

            set
            {
                documentListField = value;
            }
        }
    
        /// <summary>
        /// The same renaming applies to attachments, so DocumentItem and AttachItem entries share
        /// the element name Item and are told apart only by their parent list.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(ElementName = "Item")]
        public List<AttachItem> AttachFile
        {
            get
            {
                return attachFileField;
            }

            set
            {
                attachFileField = value;
            }
        }
    }

    /// <summary>
    /// One listed document; FileData is a plain string and this class does no encoding, so any
    /// binary content must already be converted to text by the caller before it is set.
    /// </summary>
    public class DocumentItem
    {
        private string documentCodeField;
        private string documentNameField;
        private string fileNameField;
        private string fileDataField;
        public string DocumentCode
        {
            get
            {
                return documentCodeField;
            }

            set
            {
                documentCodeField = value;
            }
        }
        public string DocumentName
        {
            get
            {
                return documentNameField;
            }

            set
            {
                documentNameField = value;
            }
        }
        public string FileName
        {
            get
            {
                return fileNameField;
            }

            set
            {
                fileNameField = value;
            }
        }
        public string FileData
        {
            get
            {
                return fileDataField;
            }

            set
            {
                fileDataField = value;
            }
        }
    }
    /// <summary>
    /// An attachment entry uses AttachName in place of the DocumentCode and DocumentName pair,
    /// while FileName and FileData are stored as given, just as in DocumentItem.
    /// </summary>
    public class AttachItem
    {
        private string attachNameField;
        private string fileNameField;
        private string fileDataField;
        public string AttachName
        {
            get
            {
                return attachNameField;
            }

            set
            {
                attachNameField = value;
            }
        }
        public string FileName
        {
            get
            {
                return fileNameField;
            }

            set
            {
                fileNameField = value;
            }
        }
        public string FileData
        {
            get
            {
                return fileDataField;
            }

            set
            {
                fileDataField = value;
            }
        }
    }
}
