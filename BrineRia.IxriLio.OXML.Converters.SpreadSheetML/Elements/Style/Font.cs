using System;
using System.Xml;
using System.Collections.Generic;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Класс, представляющий собой элемент, содержащий информацию о шрифте
    /// </summary>
    public class Font : Element, IEquatable<Font>
    {
        /// <summary>
        /// Id is neither written by Generate nor compared by Equals.
        /// </summary>
        private int _Id;
        private FontName _FontName;
        private FontSize _FontSize;
        private FontFamily _FontFamily;
        private Color _FontColor;
        private Bold _Bold;
        private Italic _Italic;
        private UnderLine _Underline;
        private Strike _Strike;
        private CharSet _CharSet;
        /// <summary>
        /// Конструктор класса. Инициализирует новый экземпляр элемента "font"
        /// </summary>
        public Font() : base("font") { }
        /// <summary>
        /// Кокструктор класса. Инициализирует новый экземпляр элемента "font", добавляя более детальная настройка(null)
        /// </summary>
        /// <param name="name">Имя шрифта</param>
        /// <param name="size">Размер шрифта</param>
        /// <param name="color">Цвет шрифта</param>
        /// <param name="family">Семейство шрифта</param>
        public Font(FontName name, FontSize size, Color color, FontFamily family) : this()
        {
            // Bold, Italic, Underline, Strike and CharSet stay null here, so none of them is
            // written until assigned.
            _FontName = name;
            _FontSize = size;
            _FontColor = color;
            _FontFamily = family;
        }
        /// <summary>
        /// Идентификатор формата
        /// </summary>
        public int Id
        {
            get { return _Id; }
            internal set { _Id = value; }
        }
        /// <summary>
        /// Название шрифта
        /// </summary>
        public FontName FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }
        /// <summary>
        /// Размер шрифта
        /// </summary>
        public FontSize FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }
        /// <summary>
        /// Семейство шрифта
        /// </summary>
        public FontFamily FontFamily
        {
            get { return _FontFamily; }
            set { _FontFamily = value; }
        }
        /// <summary>
        /// Цвет шрифта
        /// </summary>
        public Color FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }
        /// <summary>
        /// Делает шрифт полужирным
        /// </summary>
        public Bold Bold
        {
            get { return _Bold; }
            set { _Bold = value; }
        }
        /// <summary>
        /// Делает шрифт наклонным
        /// </summary>
        public Italic Italic
        {
            get { return _Italic; }
            set { _Italic = value; }
        }
        /// <summary>
        /// Подчеркивает шрифт
        /// </summary>
        public UnderLine Underline
        {
            get { return _Underline; }
            set { _Underline = value; }
        }
        /// <summary>
        /// Зачеркивает шрифт
        /// </summary>
        public Strike Strike
        {
            get { return _Strike; }
            set { _Strike = value; }
        }
        /// <summary>
        /// Набор символов
        /// </summary>
        public CharSet CharSet
        {
            get { return _CharSet; }
            set { _CharSet = value; }
        }
        /// <summary>
        /// Генерирует XML узел
        /// </summary>
        /// <param name="parent">Родительский узел, к которому будет прикреплен данный</param>
        /// <returns>Данный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode fontNode = null;

            // With no part set, no font element is created and null is returned. Id alone does not
            // count.
            if (_FontName != null || _FontSize != null || _FontFamily != null || FontColor != null || _Bold != null || _Italic != null || _Underline != null || _Strike != null || _CharSet != null)
            {
                fontNode = base.Generate(parent);
                // Children are written in a fixed order: Bold, Italic, Strike, Underline,
                // FontSize, FontColor, FontName, FontFamily, CharSet. Moving a block changes the
                // order in the output.
                if (_Bold != null)
                {
                    _Bold.Generate(fontNode);
                }
                if (_Italic != null)
                {
                    _Italic.Generate(fontNode);
                }
                if (_Strike != null)
                {
                    _Strike.Generate(fontNode);
                }
                if (_Underline != null)
                {
                    _Underline.Generate(fontNode);
                }
                if (_FontSize != null)
                {
                    _FontSize.Generate(fontNode);
                }
                if (_FontColor != null)
                {
                    // This changes the Color object itself. If the same instance is used in
                    // another place, it keeps the tag "color" after this call.
                    _FontColor.TagName = "color";
                    _FontColor.Generate(fontNode);
                }
                if (_FontName != null)
                {
                    _FontName.Generate(fontNode);
                }
                if (_FontFamily != null)
                {
                    _FontFamily.Generate(fontNode);
                }
                if (_CharSet != null)
                {
                    // CharSet always adds its element. A CharSet left at Invalid produces the
                    // element without val.
                    _CharSet.Generate(fontNode);
                }
            }
            return fontNode;
        }

        /// <summary>
        /// The target must not be null. For each part, two nulls are equal and a single null is
        /// unequal. Otherwise the part's own Equals decides. Id is ignored.
        /// </summary>
        public bool Equals(Font target)
        {
            List<bool> conditions = new List<bool>();
            conditions.Add((_FontName == null || target._FontName == null) ? (_FontName == null && target._FontName == null ? true : false) : _FontName.Equals(target._FontName));
            conditions.Add((_FontSize == null || target._FontSize == null) ? (_FontSize == null && target._FontSize == null ? true : false) : _FontSize.Equals(target._FontSize));
            conditions.Add((_FontColor == null || target._FontColor == null) ? (_FontColor == null && target._FontColor == null ? true : false) : _FontColor.Equals(target._FontColor));
            conditions.Add((_FontFamily == null || target._FontFamily == null) ? (_FontFamily == null && target._FontFamily == null ? true : false) : _FontFamily.Equals(target._FontFamily));
            conditions.Add((_Bold == null || target._Bold == null) ? (_Bold == null && target._Bold == null ? true : false) : _Bold.Equals(target._Bold));
            conditions.Add((_Italic == null || target._Italic == null) ? (_Italic == null && target._Italic == null ? true : false) : _Italic.Equals(target._Italic));
            conditions.Add((_Underline == null || target._Underline == null) ? (_Underline == null && target._Underline == null ? true : false) : _Underline.Equals(target.Underline));
            conditions.Add((_Strike == null || target._Strike == null) ? (_Strike == null && target._Strike == null ? true : false) : _Strike.Equals(target._Strike));
            // CharSet.Equals compares only the stored character set value.
            conditions.Add(_CharSet == null || target._CharSet == null ? (_CharSet == null && target._CharSet == null ? true : false) : _CharSet.Equals(target._CharSet));
            return PackageUtility.GetListAND(conditions);
        }
    }
}
