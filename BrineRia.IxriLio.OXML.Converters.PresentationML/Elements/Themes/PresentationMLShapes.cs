/*
 * Holds a theme's list of line outlines and writes them under an a:lnStyleLst element. Also
 * defines a bottom border variant of Outline.
 */
using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Elements.Themes
{
    #region LineStyleList class
    public class LineStyleList : Element
    {
        private System.Collections.ObjectModel.Collection<Outline> _Outlines =
            new System.Collections.ObjectModel.Collection<Outline>();

        #region Properties
        public System.Collections.ObjectModel.Collection<Outline> Outlines
        {
            get { return _Outlines; }
        }
        /// <summary>
        /// Returns the last outline added, or null when the list is empty, so the most recent
        /// AddOutline entry can be reached and extended.
        /// </summary>
        public Outline CurrentOutline
        {
            get
            {
                if (_Outlines.Count > 0)
                    return _Outlines[_Outlines.Count - 1];
                return null;
            }
        }

        #endregion

        #region Constructors
        public LineStyleList() : base("a:lnStyleLst")
		{
		}
		#endregion

        #region Methods

        public void AddOutline(Outline newOutline)
        {
            _Outlines.Add(newOutline);
        }

        /// <summary>
        /// Generates the xml representation of this list of outlines
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode mainNode = base.Generate(parent);

            // Outlines are written in the order they were added; an empty list yields an empty
            // a:lnStyleLst element.
            foreach (Outline outline in _Outlines)
            {
                outline.Generate(mainNode); 
            }
            return mainNode;
        }
        #endregion
    }
    #endregion

    #region BottomBorderLine Class
    public class BottomBorderLine : Outline
    {
        #region Constructors

        public BottomBorderLine()
        {
            // Replaces the tag set by the Outline base, so the same outline content is written as
            // a:lnB.
            _tagName = "a:lnB";
        }
        #endregion
    }
    #endregion
}
