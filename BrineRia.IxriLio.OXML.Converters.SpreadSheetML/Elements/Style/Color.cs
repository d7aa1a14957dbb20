namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkBookParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

    /// <summary>
    /// Represents the color element.
    /// </summary>
    public class Color : Element, IEquatable<Color>
    {
        // Attributes

        /// <summary>
        /// Gets or sets the int value of the color.
        /// </summary>
        /// <value>The int value.</value>
        public int IntValue
        {
            // Throws InvalidOperationException when the int value was never set. The same holds
            // for R, G and B.
            get { return (int)_IntValue; }
            set { _IntValue = value; }
        }

        /// <summary>
        /// Gets or sets the string value of the color.
        /// </summary>
        /// <value>The string value.</value>
        public string StringValue
        {
            get { return _StringValue; }
            set { _StringValue = value; }
        }

        /// <summary>
        /// Gets or sets the value of the R.
        /// </summary>
        /// <value>The value of the R.</value>
        public int R
        {
            get { return (int)_R; }
            set { _R = value; }
        }

        /// <summary>
        /// Gets or sets the value of the G.
        /// </summary>
        /// <value>The value of the G.</value>
        public int G
        {
            get { return (int)_G; }
            set { _G = value; }
        }

        /// <summary>
        /// Gets or sets the value of the B.
        /// </summary>
        /// <value>The value of the B.</value>
        public int B
        {
            get { return (int)_B; }
            set { _B = value; }
        }

        public int ReferencedColorIndex
        {
            // Reads 0 when unset, so reading alone cannot tell an unset index from index 0.
            get { return _ReferencedColorIndex.HasValue ? _ReferencedColorIndex.Value : 0; }
            set { _ReferencedColorIndex = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Color"/> class.
        /// </summary>
        public Color()
            : base("")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Color"/> class.
        /// </summary>
        /// <param name="val">The val.</param>
        public Color(int val)
            : this()
        {
            _IntValue = val;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Color"/> class.
        /// </summary>
        /// <param name="val">The val.</param>
        public Color(string val)
            : this()
        {
            _StringValue = val;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Color"/> class.
        /// </summary>
        /// <param name="R">The R.</param>
        /// <param name="G">The G.</param>
        /// <param name="B">The B.</param>
        public Color(int R, int G, int B)
            : this()
        {
            _R = R;
            _G = G;
            _B = B;
        }

        /// <summary>
        /// Generates the xml for this element.
        /// </summary>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The default constructor leaves the tag name empty, so nothing is written until
            // TagName is set. Callers can give the name through Generate(string, XmlNode) instead.
            if (string.IsNullOrEmpty(TagName))
            {
                return null;
            }

            return Generate(TagName, parent);
        }

        internal XmlNode Generate(string elementTagName, XmlNode parent)
        {
            // With no int, string or index value and an incomplete RGB set, nothing is written and
            // null is returned.
            if (_IntValue == null && _StringValue == null && _ReferencedColorIndex == null)
            {
                if (_R == null || _G == null || _B == null)
                {
                    return null;
                }
            }

            // An indexed color takes priority over all other values. After it come the int, the
            // string and the RGB values.
            if (_ReferencedColorIndex != null)
            {
                // Writes the palette entry's own value under this element's tag name. The index
                // must be within the palette collection.
                return SpreadSheetMLStyles.GetInstance().IndexedColors.ColorsCollection[(int)_ReferencedColorIndex].Generate(elementTagName, parent);
            }

            XmlNode nodeToReturn = XmlUtility.CreateNode(parent, elementTagName);
            parent.AppendChild(nodeToReturn);
            if (_IntValue != null)
            {
                // The int is read as an OLE color, which stores red in the low byte. For example,
                // 0x0000FF gives FFFF0000.
                XmlUtility.AddAttributeToNode(nodeToReturn, "rgb", UnitConverterUtilityNumeric.ConvertColorRGBToHex((int)_IntValue));
            }
            else if (_StringValue != null)
            {
                // The string is written unchanged, so it must already be in the ARGB hex form.
                XmlUtility.AddAttributeToNode(nodeToReturn, "rgb", _StringValue);
            }
            else if (_R != null && _G != null && _B != null)
            {
                XmlUtility.AddAttributeToNode(nodeToReturn, "rgb", UnitConverterUtilityNumeric.ConvertColorRGBToHex((int)_R, (int)_G, (int)_B));
            }

            return nodeToReturn;
        }

        #region Private Fields

        private int? _IntValue = null;

        private string _StringValue = null;

        private int? _R = null;

        private int? _G = null;

        private int? _B = null;

        private int? _ReferencedColorIndex = null;

        #endregion Private Fields

        #region IEquatable<Color> Members

        /// <summary>
        /// A field matches when both sides lack it or both hold equal values, and all six results
        /// are combined by PackageUtility.GetListAND. A null argument throws.
        /// </summary>
        public bool Equals(Color other)
        {
            List<bool> conditions = new List<bool>();
            conditions.Add((_IntValue != null && other._IntValue != null) ? _IntValue.Equals(other._IntValue) : ((_IntValue == null && other._IntValue == null) ? true : false));
            conditions.Add((_StringValue != null && other._StringValue != null) ? _StringValue.Equals(other._StringValue) : ((_StringValue == null && other._StringValue == null) ? true : false));
            conditions.Add((_R != null && other._R != null) ? _R.Equals(other._R) : ((_R == null && other._R == null) ? true : false));
            conditions.Add((_G != null && other._G != null) ? _G.Equals(other._G) : ((_G == null && other._G == null) ? true : false));
            conditions.Add((_B != null && other._B != null) ? _B.Equals(other._B) : ((_B == null && other._B == null) ? true : false));
            conditions.Add((_ReferencedColorIndex != null && other._ReferencedColorIndex != null) ? _ReferencedColorIndex.Equals(other._ReferencedColorIndex) : ((_ReferencedColorIndex == null && other._ReferencedColorIndex == null) ? true : false));
            return PackageUtility.GetListAND(conditions);
        }

        #endregion
    }
}
