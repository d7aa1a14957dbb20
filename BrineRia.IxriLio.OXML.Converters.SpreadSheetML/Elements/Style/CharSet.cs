using System;
using System.Xml;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Представляет элемент, определяющий кодировку данного шрифта
    /// </summary>
    public class CharSet : Element, IEquatable<CharSet>
    {
        /// <summary>
        /// Значение встроенной кодировки
        /// </summary>
        private CharSetValues? _Value;
        /// <summary>
        /// Указывает присвоенное свойство для данного шрифта.
        /// </summary>
        public CharSetValues Value
        {
            // The constructor and the setter never leave _Value empty, so this getter never
            // throws.
            get { return _Value.Value; }
            set { _Value = value; }
        }
        /// <summary>
        /// Конструктор объекта. Инициализирует новый экземпляр объекта. Создает тег "charset"
        /// </summary>
        public CharSet()
            : base("charset")
        {
            // Invalid stands for "no character set chosen". Generate then writes the element with
            // no val attribute.
            _Value = CharSetValues.Invalid;
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The element is attached to the parent in every case, even when no value is written.
            XmlNode cs_node = base.Generate(parent);
            if (_Value.HasValue)
            {
                // Only a real character set gets a val attribute. With Invalid, the bare element
                // stays in the output.
                if (_Value != CharSetValues.Invalid || !_Value.HasValue)
                {
                    // The two hexadecimal digits returned are written in decimal, as the schema wants.
                    Utilities.XmlUtility.AddAttributeToNode(cs_node, "val", Convert.ToInt32(GetHexValue(), 16).ToString());
                }
            }
            return cs_node;
        }
        /// <summary>
        /// Пересчитывает значение набора символов из десятичного в 16-ричное
        /// </summary>
        /// <returns>Значение, соотвествуюшее конкретному набору символов</returns>
        private String GetHexValue()
        {
            // Any enum value without a case below, including Invalid, leaves the result empty,
            // which the decimal conversion in Generate does not accept.
            String result = String.Empty;
            switch (_Value)
            {
                case CharSetValues.ANSI:
                    result = "00";
                    break;
                case CharSetValues.Default:
                    result = "01";
                    break;
                case CharSetValues.Symbol:
                    result = "02";
                    break;
                case CharSetValues.Macintosh:
                    result = "4D";
                    break;
                case CharSetValues.JIS:
                    result = "80";
                    break;
                case CharSetValues.Hangul:
                    result = "81";
                    break;
                case CharSetValues.Johab:
                    result = "82";
                    break;
                case CharSetValues.GB2312:
                    result = "86";
                    break;
                case CharSetValues.ChineseBigFive:
                    result = "88";
                    break;
                case CharSetValues.Greek:
                    result = "A1";
                    break;
                case CharSetValues.Turkish:
                    result = "A2";
                    break;
                case CharSetValues.Vietnamese:
                    result = "A3";
                    break;
                case CharSetValues.Hebrew:
                    result = "B1";
                    break;
                case CharSetValues.Arabic:
                    result = "B2";
                    break;
                case CharSetValues.Baltic:
                    result = "BA";
                    break;
                case CharSetValues.Russian:
                    result = "CC";
                    break;
                case CharSetValues.Thai:
                    result = "DE";
                    break;
                case CharSetValues.EasternEuropean:
                    result = "EE";
                    break;
                case CharSetValues.OEM:
                    result = "FF";
                    break;
            }
            return result;
        }
        public bool Equals(CharSet other)
        {
            // The argument must not be null. If both sides hold a value, the values are compared.
            // If only one side holds a value, the result is false. If neither does, the result is
            // true.
            if (_Value.HasValue && other._Value.HasValue)
                return _Value.Equals(other._Value);
            else
                if (_Value.HasValue || other._Value.HasValue)
                    return false;
                else
                    return true;
        }
    }
}
