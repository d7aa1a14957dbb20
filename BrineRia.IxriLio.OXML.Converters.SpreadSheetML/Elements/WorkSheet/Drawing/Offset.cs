using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// Представляет элемент, определяющий x, y координаты, из которого будет отрисовано изображение
    /// </summary>
    public class Offset : Element
    {
        private int? _XOffset;
        private int? _YOffset;

        /// <summary>
        /// Конструктор класса. Инициализирует элемент "a:off". Устанавливает для X и Y - нулевые смещения
        /// </summary>
        public Offset() : base("a:off")
        {
            // Both offsets start at zero. The setters only assign non-null values, so neither
            // field is ever null.
            _XOffset = 0;
            _YOffset = 0;
        }
        /// <summary>
        /// Конструктор класса. Инициализирует элемент "a:off".
        /// </summary>
        /// <param name="x">Начальная координата по оси Х</param>
        /// <param name="y">Начальная координата по оси Y</param>
        public Offset(int x, int y) : this()
        {
            // this() has already set both offsets to zero, and those zeros are replaced here.
            _XOffset = x;
            _YOffset = y;
        }
        /// <summary>
        /// Сдвиг относительно начала координат по оси Х
        /// </summary>
        public int XOffset
        {
            get { return _XOffset.Value; }
            set { _XOffset = value; }
        }
        /// <summary>
        /// Сдвиг относительно начала координат по оси Y
        /// </summary>
        public int YOffset
        {
            get { return _YOffset.Value; }
            set { _YOffset = value; }
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode p = null;
            p = base.Generate(parent);
            // Both fields always hold a value, so x and y are always written. An offset that was
            // never set comes out as "0".
            if (_XOffset != null || _YOffset != null)
            {
                XmlUtility.AddAttributeToNode(p, "x", _XOffset.ToString());
                XmlUtility.AddAttributeToNode(p, "y", _YOffset.ToString());
            }
            return p;
        }
    }
}
