/*
 * Models a w:r run and turns it into XML. Generate takes one of three paths. A field code or a
 * form object, when set, generates itself in place of the run. Otherwise the run node is built
 * from its properties, tab and contents; it may be nested inside a hyperlink and placed between
 * start and end property elements. The content and property collections start empty and have no
 * setters, so callers fill them in place before calling Generate.
 */
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.StyleElements.Items;
using System.Xml;
using System.Collections.ObjectModel;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Parts.DocumentParts;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Defines the formatting and content for one or more
    /// characters in a WordprocessingML document.
    /// </summary>
    public class TextRun : Element
    {
        private WordProcessingMLHyperlink _Hyperlink;
        private Collection<IRunContent> _contents = new Collection<IRunContent>(); 
        private RunProperties rPr; 
        private Tab _RunTab;
        private FieldCode _FieldCode;
        private Element _FormObj;

        /// <summary>
        /// These elements are written beside the run, not inside it: start elements go before the
        /// run node and end elements go after it.
        /// </summary>
        private Collection<ITextPropertyElement> _StartProperties = new Collection<ITextPropertyElement>();
        private Collection<ITextPropertyElement> _EndProperties = new Collection<ITextPropertyElement>();

        private bool _AsianText;

        public TextRun() : base("w:r") { }

        /// <summary>
        /// Gets or sets the hyperlink.
        /// </summary>
        /// <value>The hyperlink.</value>
        public WordProcessingMLHyperlink Hyperlink
        {
            get
            {
                return _Hyperlink;
            }
            set
            {
                _Hyperlink = value;
            }
        }

        /// <summary>
        /// Gets or sets the run properties.
        /// </summary>
        /// <value>The run properties.</value>
        public RunProperties Properties
        {
            get {
                return rPr; }
            set {
                rPr = value; }
        }

        /// <summary>
        /// Contains the content of the run.
        /// </summary>
        public Collection<IRunContent> RunContents
        {
            get
            {
                return _contents;
            }
        }

        public Collection<ITextPropertyElement> StartProperties
        {
            get
            {
                return _StartProperties;
            }
        }

         public Collection<ITextPropertyElement> EndProperties
        {
            get
            {
                return _EndProperties;
            }
        }

         /// <summary>
        /// Gets or sets the RunTab.
        /// </summary>
        /// <value>The run tab.</value>
        public Tab RunTab
        {
            get
            {
                return _RunTab;
            }
            set
            {
                _RunTab = value;
            }
        }

        public FieldCode FieldCode
        {
            get
            {
                return _FieldCode;
            }
            set
            {
                _FieldCode = value;
            }
        }

        public Element FormObj
        {
            get
            {
                return _FormObj;
            }
            set
            {
                _FormObj = value;
            }
        }

        public bool AsianText
        {
            get
            {
                return _AsianText;
            }
            set
            {
                _AsianText = value;
            }
        }

        /// <summary>
        /// Generates the run node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>result xml node list</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // FieldCode is checked before FormObj, and both before everything else. When either is
            // set, the run's own properties, contents and hyperlink are not generated at all.
            if (this.FieldCode != null)
                return this.FieldCode.Generate(parent);

            
            if (FormObj != null)
                return FormObj.Generate(parent);

            XmlNode node = null;

            // A hyperlink alone does not create a run. With no properties, contents, tab or
            // start/end elements, the method returns null and writes nothing.
            if (this.rPr != null || _contents.Count > 0 || _StartProperties.Count > 0 || _EndProperties.Count > 0 || _RunTab!=null)
            {
                // The foreach casts each ITextPropertyElement to Element, so an item that is not
                // an Element throws InvalidCastException.
                foreach (Element property in _StartProperties)
                {
                    property.Generate(parent);
                }
                if (_Hyperlink != null)
                {
                    // From here on, parent is the node the hyperlink returned. The w:r and the end
                    // properties are appended to it, while the start properties were already
                    // written to the original parent.
                    parent = _Hyperlink.Generate(parent);
                }

                //Generation of the indicated node
                node = base.Generate(parent);

                // rPr is appended first, then the tab, then the contents in insertion order, so
                // run properties are the first child of w:r.
                if (rPr != null)
                {
                    rPr.Generate(node);
                }
                if (_RunTab != null)
                {
                    _RunTab.Generate(node);
                }

                foreach (IRunContent content in _contents)
                {
                    content.Generate(node);
                }

                foreach (Element property in _EndProperties)
                {
                    property.Generate(parent);
                }
            }
            return node;
        }
    }
}
