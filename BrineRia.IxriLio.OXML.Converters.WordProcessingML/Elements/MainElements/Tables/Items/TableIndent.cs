/*
 * Writes w:tblInd with a numeric w:w and a w:type unit, but only once Value has been set; an unset
 * Unit falls back to auto.
 */
using System;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements.Tables.Items
{
    public class TableIndent : Element
    {
        private Nullable<long> _value;
        private Nullable<TableWidthUnit> _unit;

        public TableIndent()
            : base("w:tblInd")
        {
        }

        public long Value
        {
            // Reading Value or Unit before it is set throws InvalidOperationException, since both
            // read Nullable.Value.
            get { return _value.Value; }
            set { _value = value; }
        }

        public TableWidthUnit Unit
        {
            get { return _unit.Value; }
            set { _unit = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode xnTableInd = null;
            if (_value.HasValue)
            {
                if (!_unit.HasValue)
                {
                    // The default is stored in the field, so Unit reads auto afterwards.
                    _unit = TableWidthUnit.auto;
                }

                xnTableInd = base.Generate(parent);
                XmlUtility.AddAttributeToNode(xnTableInd, "w:w", _value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // For Value 720 with no Unit set, this yields w:w="720" w:type="auto".
                XmlUtility.AddAttributeToNode(xnTableInd, "w:type", _unit.ToString());
            }
            return xnTableInd;
        }
    }
}
