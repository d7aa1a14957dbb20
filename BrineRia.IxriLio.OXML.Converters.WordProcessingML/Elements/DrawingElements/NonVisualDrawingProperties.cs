using System;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// NonVisualDrawingProperties is used to define the id and name of a drawing.
    /// </summary>
    public class NonVisualDrawingProperties : Element
    {
        private string _Id;
        private string _Name;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:NonVisualDrawingProperties"/> class.
        /// </summary>
        public NonVisualDrawingProperties(): base("pic:cNvPr")
        {
            // The id is taken once per instance, at construction, and has no setter, so it stays
            // fixed for this object.
            _Id = PackageUtility.GenerateDrawingId();
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Generates the specified node as parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>result xml node list</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode cNvPrNode = null;

            // When both id and name are empty, nothing is appended and null is returned; otherwise
            // each attribute is written only if it has a value.
            if (!String.IsNullOrEmpty(_Id) || !String.IsNullOrEmpty(_Name))
            {
                cNvPrNode = base.Generate(parent);
                if (!String.IsNullOrEmpty(_Id))
                {
                    XmlUtility.AddAttributeToNode(cNvPrNode, "id", _Id);
                }
                if (!String.IsNullOrEmpty(_Name))
                {
                    XmlUtility.AddAttributeToNode(cNvPrNode, "name", _Name);
                }
            }
            return cNvPrNode;

        }
    }

}
