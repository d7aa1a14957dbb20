using System;
using System.Xml;
using System.Collections.ObjectModel;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// Представляет элемент, содержащий информацию о форматировании
    /// </summary>
    public class FormattingRecords : Element
    {
        private Collection<MainCellFormat> _FormatsCollection = new Collection<MainCellFormat>();

        /// <summary>
        /// Конструктор класса. Инициализирует новый экземпляр элемента "cellStyleXfs"
        /// </summary>
        public FormattingRecords() : base("cellStyleXfs") { }
        /// <summary>
        /// Добавить новый формат
        /// </summary>
        /// <param name="f">Формат с новыми настройками</param>
        /// <returns>Индекс формата</returns>
        public int Add(MainCellFormat f)
        {
            _FormatsCollection.Add(f);
            // IndexOf returns the first equal entry. If f itself, or a format equal to it, is
            // already present, the earlier index is returned, but the collection still grows by
            // one.
            return _FormatsCollection.IndexOf(f);
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode p = null;
            // An empty collection produces no element, and null is returned.
            if (_FormatsCollection.Count > 0)
            {
                p = base.Generate(parent);
                foreach (MainCellFormat mainFormat in _FormatsCollection)
                {
                    mainFormat.Generate(p);
                }
                // The count is the number of Add calls, duplicates included. It is added after the
                // children have been written.
                XmlUtility.AddAttributeToNode(p, "count", _FormatsCollection.Count.ToString());
            }
            return p;
        }
    }
}
