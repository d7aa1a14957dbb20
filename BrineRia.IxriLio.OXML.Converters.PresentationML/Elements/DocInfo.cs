/*
 * Writes document title, subject, creator, keywords, description and category as children placed
 * directly in the given parent, with each prefix choosing its namespace. Unlike other elements, no
 * element with this class's own tag name is created. Generate returns null, and only null fields
 * are skipped.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements
{
    /// <summary>
    /// The tag name passed to the base class goes unused, because Generate does not call
    /// base.Generate.
    /// </summary>
    public class DocInfo : Element
    {
        #region member variables
        private string _title;
        private string _subject;
        private string _creator;
        private string _keywords;
        private string _description;
        private string _category;
        #endregion

        #region properties

        public string title
        {
            get { return this._title; }
            set { this._title = value; }
        }
        public string subject
        {
            get { return this._subject; }
            set { this._subject = value; }
        }
        public string creator
        {
            get { return this._creator; }
            set { this._creator = value; }
        }
        public string keywords
        {
            get { return this._keywords; }
            set { this._keywords = value; }
        }
        public string description
        {
            get { return this._description; }
            set { this._description = value; }
        }
        public string category
        {
            get { return this._category; }
            set { this._category = value; }
        }
        #endregion

        public DocInfo() : base("DocInfo")
        {
        }
        /// <summary>
        /// Sets only the title; the other fields keep their current values.
        /// </summary>
        public void AddDocInfo(string docTitle)
        {
            this.title = docTitle;
        }
        /// <summary>
        /// Children are appended in the order title, subject, creator, keywords, description,
        /// category. An empty string is still written as an empty element, because only null is
        /// skipped.
        /// </summary>
        override public XmlNode Generate(XmlNode parent)
        {
            if (title != null)
                XmlUtility.AddChildToNode(parent, "dc:title", this.title);

            if (subject != null)
                XmlUtility.AddChildToNode(parent, "dc:subject", this.subject);

            if (creator != null)
                XmlUtility.AddChildToNode(parent, "dc:creator", this.creator);

            if (keywords != null)
                XmlUtility.AddChildToNode(parent, "cp:keywords", this.keywords);

            if (description != null)
                XmlUtility.AddChildToNode(parent, "dc:description", this.description);

            if (category != null)
                XmlUtility.AddChildToNode(parent, "cp:category", this.category);

            // Nothing points to the written nodes, so callers get null rather than a node.
            return null;
        }
    }
}
