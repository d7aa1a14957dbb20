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
    /// Represents the &lt;displayBackgroundShape> setting, which controls whether the background shape is displayed.
    /// </summary>
    public class DisplayBackgroundShape : Element
    {
        /// <summary>
        /// Null until set. The parameterless constructor leaves it unset, and Generate then writes
        /// nothing and returns null.
        /// </summary>
        Nullable<bool> _Value;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DisplayBackgroundShape"/> class.
        /// </summary>
        public DisplayBackgroundShape()
            : base("w:displayBackgroundShape")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DisplayBackgroundShape"/> class.
        /// </summary>
        public DisplayBackgroundShape(bool val)
            : base("w:displayBackgroundShape")
        {
            _Value = val;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the background shape is displayed.
        /// </summary>
        /// <value>
        ///     <c>true</c> if the background shape is displayed; otherwise, <c>false</c>.
        /// </value>
        public bool Value
        {
            // Reading Value before it is set throws InvalidOperationException.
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
                // bool.ToString gives True or False, and lowercasing yields the true or false that
                // the XML expects.
                XmlUtility.AddAttributeToNode(node, "w:val", Value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
            return node;
        }

        #endregion //Element Members
    }
}
