/*
 * Wraps a culture picked by Windows locale id and writes it as a w:lang element whose w:val is the
 * culture name, such as en-US; until a culture is set nothing is written and Generate returns
 * null.
 */
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using System.Globalization;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    public class Language : Element
    {
        private CultureInfo _Value;

        public Language()
            :base ("w:lang")
        {
            
        }
        public Language(int val)
            : base("w:lang")
        {
            // Unlike the Value setter, an id that CultureInfo rejects throws here.
            this._Value = new CultureInfo(val);
            

        }
        public int Value {
            get
            {
                return this._Value.LCID;
            }
            set
            {
                try
                {
                    this._Value = new CultureInfo(value);
                }
                catch
                {
                    // Any id that CultureInfo rejects is replaced by the fixed id 9 instead of
                    // letting the exception escape.
                    this._Value = new CultureInfo(9);
                }
            }
        }

        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode value = null;

            if (this._Value != null)
            {
                value = base.Generate(parent);
                XmlUtility.AddAttributeToNode(value, "w:val", _Value.Name);
            }
            return value;
        }
    }
}
