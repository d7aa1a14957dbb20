/*
 * Produces a w:r run holding a w:fldChar child whose w:fldCharType is "end".
 */
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class FormObjectEnd : Element 
    {
        public FormObjectEnd()
            : base("w:r")
        {
        }

        /// <summary>
        /// Creates the run through base.Generate, builds the w:fldChar node with
        /// XmlUtility.CreateNode and appends it explicitly. It returns the run, not the
        /// field-character node.
        /// </summary>
        private XmlNode GenerateEnd(XmlNode parent)
        {
            XmlNode runFormEndNode = base.Generate(parent);

            XmlNode fieldFormEndNode = XmlUtility.CreateNode(runFormEndNode, "w:fldChar");
            XmlUtility.AddAttributeToNode(fieldFormEndNode, "w:fldCharType", "end");

            runFormEndNode.AppendChild(fieldFormEndNode);


            return runFormEndNode;

        }

        public override XmlNode Generate(XmlNode parent)
        {
            base.Generate(parent);
            return GenerateEnd(parent);
        }
    }
}
