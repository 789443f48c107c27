/*
 * Maps article XML onto objects for XmlSerializer: an Articles root holds Post items, each
 * carrying four text values as attributes rather than child elements. Items are read and written
 * in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALRERO.Frm.ModuleHeThong
{
    [XmlRoot(ElementName = "Post")]
    public class Post
    {
        #region Thuoc tinh

        private string _Id;
        private string _Title;

        private string _Image;

        private string _Description;
        /// <summary>
        /// A null value here is left out of the written XML rather than written as an empty
        /// attribute.
        /// </summary>
        [XmlAttribute(AttributeName = "Id")]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        [XmlAttribute(AttributeName = "Title")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        [XmlAttribute(AttributeName = "Image")]
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        [XmlAttribute(AttributeName = "Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        #endregion
    }

    [XmlRoot(ElementName = "Articles")]
    public class Articles
    {
        #region Thuoc tinh

        private List<Post> _Post;

        /// <summary>
        /// Each item becomes a Post element placed directly under Articles, with no wrapping
        /// element for the list.
        /// </summary>
        [XmlElement(ElementName = "Post")]
        public List<Post> Post
        {
            get { return _Post; }
            set { _Post = value; }
        }
        #endregion
    }
}
