/*
 * Base for style definitions. It writes a w:style element with a w:type, a w:styleId generated at
 * construction and a w:name child. Subclasses pass in the type string, and the name reuses the
 * style id.
 */
using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements
{
    public abstract class  Style:Element
    {
        #region Fields

        private string _styleId;
        private string _type;
        
        #endregion

        #region Constructor

        protected Style(string type):base("w:style")  
        {
            // Each new style takes its id from PackageUtility; assign StyleId afterwards to use a
            // chosen id.
            this._styleId = PackageUtility.GenerateStyleRelId();
            this._type = type;  
        }        

        #endregion

        #region Public Properties

        public string StyleId
        {
            get { return _styleId; }
            set { _styleId = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        #endregion

        #region Public Virtual SubGenerateMethods

       
        public virtual XmlNode Generate(XmlNode parent)
        {
         
            XmlNode node=base.Generate(parent);

            XmlUtility.AddAttributeToNode(node, "w:type", _type);
            XmlUtility.AddAttributeToNode(node, "w:styleId", _styleId);

            XmlNode nameNode = XmlUtility.AddChildToNode(node, "w:name");
            // The name written here is the style id itself, so changing StyleId changes both
            // values.
            XmlUtility.AddAttributeToNode(nameNode, "w:val", _styleId );
            
            return node;
        }

       #endregion
    }
}
