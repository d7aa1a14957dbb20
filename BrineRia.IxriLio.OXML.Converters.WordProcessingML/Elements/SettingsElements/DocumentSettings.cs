using System.Xml;

using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements.Items;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.SettingsElements
{
    /// <summary>
    /// A class in order to generate document settings.
    /// </summary>
    public class DocumentSettings: Settings
    {
        public DocumentSettings()
            : base(SettingsType.Document)
        {

        }

        private DefaultTabStop _defaultTab;
        /// <summary>
        /// Gets or sets the DefaultTab setting element.
        /// </summary>
        /// <value>The default tab stop object.</value>
        public DefaultTabStop DefaultTab
        {
            get
            {
                return _defaultTab;
            }
            set
            {
                this._defaultTab = value;
            }
        }

        private MirrorMargins _isMirror;
        /// <summary>
        /// Gets or sets the MirrorMargins setting element.
        /// </summary>
        /// <value>The mirror margins object.</value>
        public MirrorMargins IsMirror
        {
            set
            {
                this._isMirror = value;
            }
            get
            {
                return this._isMirror;
            }
        }

        private EvenOddHeaders _evenOddHeaders;
        /// <summary>
        /// Gets or sets EvenAndOddHeaders element
        /// </summary>
        /// <value>The EvenOddHeader object.</value>
        public EvenOddHeaders EvenOddHeaders
        {
            get
            {
                return this._evenOddHeaders;
            }
            set
            {
                this._evenOddHeaders = value;
            }
        }

         private DisplayBackgroundShape _displayBackgroundShape;
        /// <summary>
        /// Gets or sets displayBackgroundShape element
        /// </summary>
        /// <value>The displayBackgroundShape object.</value>
        public DisplayBackgroundShape DisplayBackgroundShape
        {
             set
            {
                     this._displayBackgroundShape = value;
            }
            get
            {
                return this._displayBackgroundShape;
            }
        }


        public override XmlNode Generate(XmlNode parent)
        {
            // Only the mirror margins node is returned. It is null when IsMirror is unset, even
            // though the other settings and the compat block were still written.
            XmlNode mirrorNode = null;
            if (this._defaultTab != null || this._isMirror != null || this._evenOddHeaders != null || this._displayBackgroundShape != null)
            {
                // Each setting is appended to parent as it is generated, so this order is the
                // element order in the output, the schema sequence for w:settings: background
                // shape, mirror margins, default tab, even/odd headers.
                if (this._displayBackgroundShape != null)
                {
                    this._displayBackgroundShape.Generate(parent);
                }

                // Setting of Mirror Margins
                if (this._isMirror != null)
                {
                    mirrorNode = this._isMirror.Generate(parent);
                }

                if (this._defaultTab != null)
                {
                    this._defaultTab.Generate(parent);
                }

                if (this._evenOddHeaders != null)
                {
                    this._evenOddHeaders.Generate(parent);
                }

              
            }

            // The compat block is written on every call, whether or not any setting is set, and
            // always after them.
            XmlNode compatNode = XmlUtility.AddChildToNode(parent, "w:compat");
            XmlUtility.AddChildToNode(compatNode, "w:shapeLayoutLikeWW8");
            XmlUtility.AddChildToNode(compatNode, "w:doNotUseHTMLParagraphAutoSpacing");
            XmlUtility.AddChildToNode(compatNode, "w:applyBreakingRules");
            XmlUtility.AddChildToNode(compatNode, "w:useFELayout");
            XmlUtility.AddChildToNode(compatNode, "w:doNotUseIndentAsNumberingTabStop");
            // All three attributes of compatSetting go on this one node, and compatibilityMode is
            // always written as 14.
            XmlNode compatSettingNode = XmlUtility.AddChildToNode(compatNode, "w:compatSetting");
            XmlUtility.AddAttributeToNode(compatSettingNode, "w:name", "compatibilityMode");
            XmlUtility.AddAttributeToNode(compatSettingNode, "w:uri", "http://schemas.microsoft.com/office/word");
            XmlUtility.AddAttributeToNode(compatSettingNode, "w:val", "14");
            return mirrorNode;
        }
    }

}
