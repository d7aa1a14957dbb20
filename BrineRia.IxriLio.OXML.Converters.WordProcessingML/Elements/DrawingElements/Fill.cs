/*
 * Builds a v:fill element in which each attribute is written only if it was set, either through
 * its property or through the five-argument constructor. Unset values read back through the
 * properties as 0, false or solid, but Generate leaves those attributes out instead of writing the
 * defaults.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    public class Fill : Element
    {
        /// <summary>
        /// Each nullable field means "not set" when null; Generate tests HasValue, so a null field
        /// produces no attribute at all.
        /// </summary>
        private double? _Opacity;
        private double? _Opacity2;
        private bool? _Recolor;
        private bool? _Rotate;
        private FillType? _Type;

        /// <summary>
        /// Returns 0 when unset, which cannot be told apart from an explicit 0; only Generate sees
        /// the difference.
        /// </summary>
        public double Opacity
        {
            get
            {
                if (_Opacity.HasValue)
                    return _Opacity.Value;
                else
                    return 0f;
            }
            set { _Opacity = value; }
        }

        public double Opacity2
        {
            get
            {
                if (_Opacity2.HasValue)
                    return _Opacity2.Value;
                else
                    return 0f;
            }
            set { _Opacity2 = value; }
        }

        public bool Recolor
        {
            get { return (_Recolor.HasValue && _Recolor.Value); }
            set { _Recolor = value; }
        }

        public bool Rotate
        {
            get { return (_Rotate.HasValue && _Rotate.Value); }
            set { _Rotate = value; }
        }

        public FillType Type
        {
            get
            {
                if (_Type.HasValue)
                    return _Type.Value;
                else
                    return FillType.solid;
            }
            set { _Type = value; }
        }

        public Fill()
            : base("v:fill")
        { }

        public Fill(double opacity, double opacity2, bool recolor, bool rotate, FillType type)
            : this()
        {
            _Opacity = opacity;
            _Opacity2 = opacity2;
            _Recolor = recolor;
            _Rotate = rotate;
            _Type = type;
        }

        /// <summary>
        /// Attributes are added after base.Generate creates the node. Numbers use the invariant
        /// culture, so 0.5 is written as "0.5" even under cultures that use a decimal comma.
        /// </summary>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode fillNode = base.Generate(parent);
            if (_Opacity.HasValue)
                XmlUtility.AddAttributeToNode(fillNode, "opacity", _Opacity.Value.ToString(CultureInfo.InvariantCulture));

            if (_Opacity2.HasValue)
                XmlUtility.AddAttributeToNode(fillNode, "o:opacity2", _Opacity2.Value.ToString(CultureInfo.InvariantCulture));

            // Booleans are written as "t" or "f", not "true" or "false".
            if (_Recolor.HasValue)
                XmlUtility.AddAttributeToNode(fillNode, "recolor", _Recolor.Value ? "t" : "f");

            if (_Rotate.HasValue)
                XmlUtility.AddAttributeToNode(fillNode, "rotate", _Rotate.Value ? "t" : "f");

            // The enum member name is written as is, so FillType.solid becomes "solid".
            if (_Type.HasValue)
                XmlUtility.AddAttributeToNode(fillNode, "type", _Type.Value.ToString());

            return fillNode;
        }

        public static Fill GetTransparentFill()
        {
            // Sets every attribute explicitly: both opacities 0, fully transparent, recolor and
            // rotate "f", type solid.
            return new Fill(0, 0, false, false, FillType.solid);
        }
    }
}
