/*
 * Writes an a:outerShdw element with blurRad, dist, dir and rotWithShape attributes and an
 * optional sRGB colour child. Each piece appears only when it was set, and nothing is written when
 * none are set.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    public class OuterShadow : Element
    {
        /// <summary>
        /// The fields are nullable so that unset values can be left out. The public getters throw
        /// InvalidOperationException until a value is assigned.
        /// </summary>
        private double? _BlurRadius;
        private int? _ShadowOffsetDistance;
        private double? _ShadowDirection;
        private bool? _RotateWithShape;
        private SRGBColor _SRGBColor;

        public OuterShadow() : base("a:outerShdw")
        { }

        public double BlurRadius
        {
            get { return _BlurRadius.Value; }
            set { _BlurRadius = value; }
        }

        public int ShadowOffsetDistance
        {
            get { return _ShadowOffsetDistance.Value; }
            set { _ShadowOffsetDistance = value; }
        }

        public double ShadowDirection
        {
            get { return _ShadowDirection.Value; }
            set { _ShadowDirection = value; }
        }

        public bool RotateWithShape
        {
            get { return _RotateWithShape.Value; }
            set { _RotateWithShape = value; }
        }

        public SRGBColor SRGBColor
        {
            get { return _SRGBColor; }
            set { _SRGBColor = value; }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode tagNode = null;
            // Returns null without adding a node when every field is unset.
            if (_BlurRadius != null || _ShadowOffsetDistance != null || _ShadowDirection != null || _RotateWithShape != null || _SRGBColor != null)
            {
                tagNode = base.Generate(parent);

                // Numbers are written with their default ToString, which follows the current
                // culture's number format.
                if (_BlurRadius != null) { XmlUtility.AddAttributeToNode(tagNode, "blurRad", _BlurRadius.ToString()); }
                if (_ShadowOffsetDistance != null) { XmlUtility.AddAttributeToNode(tagNode, "dist", _ShadowOffsetDistance.ToString()); }
                if (_ShadowDirection != null) { XmlUtility.AddAttributeToNode(tagNode, "dir", _ShadowDirection.ToString()); }
                // ToString gives "True" or "False", which is lowercased to "true" or "false".
                if (_RotateWithShape != null) { XmlUtility.AddAttributeToNode(tagNode, "rotWithShape", _RotateWithShape.ToString().ToLower()); }
                // The colour child is added after all the attributes have been set.
                if (_SRGBColor != null) { _SRGBColor.Generate(tagNode); }
            }

            return tagNode;
        }
    }
}
