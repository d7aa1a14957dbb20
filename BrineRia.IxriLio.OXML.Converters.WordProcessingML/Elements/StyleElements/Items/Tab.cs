/*
 * Writes a w:tab custom tab stop with optional alignment, leader and position attributes. Each
 * attribute appears only when its nullable field holds a value, but the element itself is appended
 * on every call.
 */
#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items
{
    /// <summary>
    /// A custom tab stop.
    /// </summary>
    public class Tab : Element
    {
        /// <summary>
        /// A null field means its attribute is omitted. Reading the matching property while the
        /// field is unset throws InvalidOperationException.
        /// </summary>
        private Nullable<TabJustifyType> _value;
        private Nullable<TabLeader> _leader;
        private Nullable<long> distance;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Tab"/> class.
        /// </summary>
        public Tab()
            : base("w:tab")
        {
        }

        /// <summary>
        /// The type of Justified Tab.
        /// </summary>
        /// <value>The value.</value>
        public TabJustifyType Value
        {
            get { return _value.Value; }
            set { _value = value; }
        }

        /// <summary>
        /// The tab leader character.
        /// </summary>
        public TabLeader Leader
        {
            get { return _leader.Value; }
            set { _leader = value; }
        }

        /// <summary>
        /// The value is written to w:pos as given, with no unit conversion.
        /// </summary>
        public long Distance
        {
            get { return distance.Value; }
            set { distance = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The node is created before any check, so a tab with no fields set still yields a
            // bare w:tab element.
            XmlNode tab = base.Generate(parent);
            if (_value.HasValue)
            {
                string valueConverted = "";
                // num is the only member that is renamed: a Value of num is written as
                // w:val="decimal".
                if (_value.Equals(TabJustifyType.num))
                {
                    valueConverted = "decimal";
                }
                else
                {
                    // Every other member is written by its exact enum name, keeping its case.
                    valueConverted = Enum.GetName(typeof(TabJustifyType), _value);
                }
                XmlUtility.AddAttributeToNode(tab, "w:val", valueConverted);
            }

            if (_leader.HasValue)
            {
                XmlUtility.AddAttributeToNode(tab, "w:leader", Enum.GetName(typeof(TabLeader), _leader));
            }

            if (distance.HasValue)
            {
                // The invariant culture keeps the number free of locale formatting, so 720 is
                // written as "720".
                XmlUtility.AddAttributeToNode(tab, "w:pos", distance.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return tab;
        }

        #endregion //Element Members
    }
}
