/*
 * Maps a processing-history XML response onto objects for XmlSerializer.
 * TransactionResult_VN_Record holds one step's string fields and nests a Lichsuquitrinhxulys
 * wrapper, which carries the list of TransactionResult_VN_Documentlist entries.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
namespace DataObject.Core
{
    [XmlRoot(ElementName = "Quatrinhxuly", Namespace = "http://response.register.soa/")]
    public class TransactionResult_VN_Record : BaseDomain
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public TransactionResult_VN_Record(){}
        /// <summary>
        /// This property and so_ho_so have no XmlElement attribute, so XmlSerializer maps them by
        /// their property names.
        /// </summary>
        public virtual string ID_TransactionResult_VN_Content { get; set; }
        public virtual string so_ho_so { get; set; }
        [XmlElement(ElementName = "Buoc", Namespace = "http://response.register.soa/")]
        public virtual string  Buoc { get; set; }
        [XmlElement(ElementName = "Tencoquanbaohiem", Namespace = "http://response.register.soa/")]
        public virtual string Tencoquanbaohiem { get; set; }
        [XmlElement(ElementName = "Tenphongban", Namespace = "http://response.register.soa/")]
        public virtual string Tenphongban { get; set; }
        [XmlElement(ElementName = "Canboxuly", Namespace = "http://response.register.soa/")]
        public virtual string Canboxuly { get; set; }
        [XmlElement(ElementName = "Ngaynhanthucte", Namespace = "http://response.register.soa/")]
        public virtual string Ngaynhanthucte { get; set; }
        [XmlElement(ElementName = "Ngaytrathucte", Namespace = "http://response.register.soa/")]
        public virtual string Ngaytrathucte { get; set; }
        [XmlElement(ElementName = "Tinhtrang", Namespace = "http://response.register.soa/")]
        public virtual string Tinhtrang { get; set; }
        [XmlElement(ElementName = "Lichsuquitrinhxulys", Namespace = "http://response.register.soa/")]
        public virtual Lichsuquitrinhxulys Lichsuquitrinhxulys { get; set; }
    }
    [XmlRoot(ElementName = "Lichsuquitrinhxulys", Namespace = "http://response.register.soa/")]
    public class Lichsuquitrinhxulys
    {
        public Lichsuquitrinhxulys()
        {
            // Starting with an empty list means a new instance never has a null collection to add
            // to or serialize.
            Lichsuquitrinhxulys2 = new List<TransactionResult_VN_Documentlist>();
        }
        /// <summary>
        /// Because XmlElement sits on the list, each item is written as a repeated
        /// Lichsuquitrinhxulys element directly inside the wrapper, with no extra array element.
        /// </summary>
        [XmlElement(ElementName = "Lichsuquitrinhxulys", Namespace = "http://response.register.soa/")]
        public List<TransactionResult_VN_Documentlist> Lichsuquitrinhxulys2 { get; set; }
    }
}
