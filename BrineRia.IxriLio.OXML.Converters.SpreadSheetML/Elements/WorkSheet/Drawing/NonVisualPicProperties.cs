using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// Содержит информацию о визуальных свойствах изображения для текущего рисунка
    /// </summary>
    public class NonVisualPicProperties : Element
    {
        private NonVisualPicDrawingProperties _NonVisualPicDrawingProperties;
        private NonVisualDrawingProperties _NonVisualDrawingProperties;

        /// <summary>
        /// Конструктор класса. Инициализирует элемент "xdr:nvPicPr"
        /// </summary>
        public NonVisualPicProperties() : base("xdr:nvPicPr") { }
        /// <summary>
        /// Указывает визуальные свойства графического объекта.
        /// </summary>
        public NonVisualPicDrawingProperties NonVisualPicDrawingProperties
        {
            get { return _NonVisualPicDrawingProperties; }
            set { _NonVisualPicDrawingProperties = value; }
        }
        /// <summary>
        /// Указывает визуальные свойства рисунка
        /// </summary>
        public NonVisualDrawingProperties NonVisualDrawingProperties
        {
            get { return _NonVisualDrawingProperties; }
            set { _NonVisualDrawingProperties = value; }
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode p = null;
            // The element is always attached, even when it has no children.
            p = base.Generate(parent);

            if ((_NonVisualPicDrawingProperties != null) || (_NonVisualDrawingProperties != null))
            {
                // Children appear in the order of these calls. NonVisualDrawingProperties comes
                // first and NonVisualPicDrawingProperties second. Swapping the lines reorders the
                // output.
                if (_NonVisualDrawingProperties != null) { _NonVisualDrawingProperties.Generate(p); }
                if (_NonVisualPicDrawingProperties != null) { _NonVisualPicDrawingProperties.Generate(p); }
            }
            return p;
        }
    }
}
