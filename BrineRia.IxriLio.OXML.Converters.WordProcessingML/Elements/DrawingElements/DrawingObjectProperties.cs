#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// Non-visual properties (id, name and description) of a drawing object.
    /// </summary>
    public class DrawingObjectProperties : Element
    {
        private string _Id;
        private string _Name;
        private string _Description;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DrawingObjectProperties"/> class.
        /// </summary>
        public DrawingObjectProperties()
            : base("wp:docPr")
        {
            // Every instance takes the next value of a process-wide counter here, so ids differ
            // between drawings until PackageUtility.ResetCounters runs. An instance that is never
            // generated still uses up an id.
            _Id = BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities.PackageUtility.GenerateDrawingId();
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;

            // The constructor always sets the id, so in practice the element is written. Null is
            // returned only if all three values are empty.
            if ((!String.IsNullOrEmpty(_Id))
                || (!String.IsNullOrEmpty(_Name))
                || (!String.IsNullOrEmpty(_Description)))
            {
                node = base.Generate(parent);

                if (!String.IsNullOrEmpty(_Id))
                {
                    // The docPr attributes are unqualified, which is why they carry no w: prefix.
                    XmlUtility.AddAttributeToNode(node, "id", _Id);
                }
                if (!String.IsNullOrEmpty(_Name))
                {
                    XmlUtility.AddAttributeToNode(node, "name", _Name);
                }
                if (!String.IsNullOrEmpty(_Description))
                {
                    XmlUtility.AddAttributeToNode(node, "descr", _Description);
                }
            }
            return node;
        }

        #endregion //Element Members
    }
}
