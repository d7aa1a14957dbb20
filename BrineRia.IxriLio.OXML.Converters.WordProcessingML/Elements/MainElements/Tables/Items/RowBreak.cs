/*
 * Builds the w:cantSplit element of table row properties, and writes it with a w:val attribute
 * only after a value has been assigned.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class RowBreak : Element
    {
        public RowBreak()
            : base("w:cantSplit")
        {
        }

        /// <summary>
        /// Null until Value is set, and reading Value before then throws InvalidOperationException.
        /// </summary>
        private byte? _val = null;
        /// <summary>
        /// Value property of the RowBreak
        /// </summary>
        public byte Value
        {
            get
            {
                return _val.Value;
            }
            set
            {
                this._val = value;
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode result = null;
            // When no value is set, nothing is appended and null is returned. The byte is written
            // as decimal digits, e.g. 1 gives "1".
            if (this._val != null)
            {
                // Create node if needed
                result = base.Generate(parent);

                // Sets RowBreak node attributes
                XmlUtility.AddAttributeToNode(result, "w:val", _val.ToString());

            }

            return result;
        }
    }
}
