using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// A field that stands in for a run, written as a simple field ("w:fldSimple") holding one run
    /// with the placeholder result: PAGE for the page number, NUMPAGES for the number of pages.
    /// Other types write nothing.
    /// </summary>
    public class FieldCode : Element
    {
        private FieldCodeType _type;

        public FieldCode(FieldCodeType type)
            : base("w:fldSimple")
        {
            _type = type;
        }

        public override XmlNode Generate(XmlNode parent)
        {
            string instruction;
            switch (_type)
            {
                case FieldCodeType.pagenumber:
                    instruction = " PAGE ";
                    break;
                case FieldCodeType.numberofpages:
                    instruction = " NUMPAGES ";
                    break;
                default:
                    return null;
            }
            XmlNode node = base.Generate(parent);
            XmlUtility.AddAttributeToNode(node, "w:instr", instruction);
            XmlNode run = XmlUtility.AddChildToNode(node, "w:r");
            XmlUtility.AddChildToNode(run, "w:t", "1");
            return node;
        }
    }
}
