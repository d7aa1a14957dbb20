using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Представляет элемент, отвечающий за выравнивание данных в ячейке
    /// </summary>
    public class Alignment : Element
    {
        /// <summary>
        /// A null field means "not set". Generate leaves out the matching attribute, and the public
        /// getter throws InvalidOperationException until a value has been assigned.
        /// </summary>
        private HorizontalAlignmentEnum? _Horizontal;
        private VerticalAlignmentEnum? _Vertical;
        private int? _Indent;
        private int? _TextRot; // поворот текста в ячейке в градусах
        private bool? _ShrinkToFit;
        private bool? _WrapText;
        /// <summary>
        /// Конструктор класса. Инициализирует новый экземпляр содержит элемент "alignment"
        /// </summary>
        public Alignment() : base("alignment") { }
        /// <summary>
        /// Указывает тип горизонтального выравнивания данных
        /// </summary>
        /// <remarks>
        /// По умолчанию для текстовых данных устанавливается выравнивание по левому краю, для цифровых данных - по правому краю, для логических величин и ошибок - выравнивание по центру.
        /// </remarks>
        public HorizontalAlignmentEnum Horizontal
        {
            get { return _Horizontal.Value; }
            set { _Horizontal = value; }
        }
        /// <summary>
        /// Указывает тип вертикального выравнивания данных.
        /// </summary>
        public VerticalAlignmentEnum Vertical
        {
            get { return _Vertical.Value; }
            set { _Vertical = value; }
        }
        /// <summary>
        /// Указывает количество отступов, используемых при выравнивании текста в ячейке.
        /// </summary>
        /// <remarks>
        /// Если свойство Indent не указано, ячейкой будет использоваться значение по умолчанию, равное 0 (нулю).
        /// </remarks>
        public int Indent
        {
            get { return _Indent.Value; }
            set { _Indent = value; }
        }
        /// <summary>
        /// Указывает угол поворота текста в градусах.
        /// </summary>
        public int TextRot
        {
            get { return _TextRot.Value; }
            set { _TextRot = value; }
        }
        /// <summary>
        /// Указывает, что размер шрифта должен быть автоматически уменьшен таким образом, чтобы вмесить текст в пределы ячейки.
        /// </summary>
        public bool ShrinkToFit
        {
            get { return _ShrinkToFit.Value; }
            set { _ShrinkToFit = value; }
        }
        /// <summary>
        /// Указывает, что текст в пределах ячейки должен переноситься на несколько строк, видимых в пределах ячейки.
        /// </summary>
        public bool WrapText
        {
            get { return _WrapText.Value; }
            set { _WrapText = value; }
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode alignment = null;
            // When nothing has been assigned, no element is created and null is returned, so
            // callers must accept a null node.
            if (_Horizontal != null || _Vertical != null || _Indent != null || _ShrinkToFit != null || _WrapText != null || _TextRot != null)
            {
                alignment = base.Generate(parent);
                if (_Horizontal.HasValue)
                {
                    // The attribute value is the enum member name exactly as spelled. Renaming a
                    // member changes the written markup.
                    XmlUtility.AddAttributeToNode(alignment, "horizontal", _Horizontal.ToString());
                }
                if (_Vertical.HasValue)
                {
                    XmlUtility.AddAttributeToNode(alignment, "vertical", _Vertical.ToString());
                }
                if (_Indent.HasValue)
                {
                    // Indent is written as given, with no range check.
                    XmlUtility.AddAttributeToNode(alignment, "indent", _Indent.ToString());
                }
                if (_ShrinkToFit.HasValue)
                {
                    // bool.ToString gives "True"/"False". It is lowered to "true"/"false" for XML.
                    XmlUtility.AddAttributeToNode(alignment, "shrinkToFit", _ShrinkToFit.ToString().ToLower());
                }
                if (_WrapText.HasValue)
                {
                    XmlUtility.AddAttributeToNode(alignment, "wrapText", _WrapText.ToString().ToLower());
                }
                if (_TextRot.HasValue)
                {
                    // The rotation in degrees is written unchanged. Nothing here limits its range.
                    XmlUtility.AddAttributeToNode(alignment, "textRotation", _TextRot.ToString());
                }
            }
            return alignment;
        }
    }
}
