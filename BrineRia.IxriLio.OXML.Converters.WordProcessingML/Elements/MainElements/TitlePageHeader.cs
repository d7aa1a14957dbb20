#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using System.Globalization;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Represents the &lt;titlePg> element, which gives the first page of a section its own header and footer.
    /// </summary>
    public class TitlePageHeader : Element
    {
        /// <summary>
        /// Unset after the parameterless constructor; Generate then appends nothing and returns
        /// null.
        /// </summary>
        Nullable<bool> _Value;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TitlePageHeader"/> class.
        /// </summary>
        public TitlePageHeader()
            : base("w:titlePg")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TitlePageHeader"/> class.
        /// </summary>
        public TitlePageHeader(bool val)
            : base("w:titlePg")
        {
            _Value = val;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the section has a title page.
        /// </summary>
        /// <value>
        ///     <c>true</c> if the section has a title page; otherwise, <c>false</c>.
        /// </value>
        public bool Value
        {
            // Throws InvalidOperationException if read before a value is given.
            get { return _Value.Value; }
            set { _Value = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            if (_Value.HasValue)
            {
                node = base.Generate(parent);
                // Lowercased so the attribute reads true or false rather than True or False.
                XmlUtility.AddAttributeToNode(node, "w:val", Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return node;
        }

        #endregion //Element Members
    }
}
