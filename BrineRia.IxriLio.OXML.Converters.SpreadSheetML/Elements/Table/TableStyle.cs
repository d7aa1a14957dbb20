using System.Xml;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Table
{
    /// <summary>
    /// Представляет элемент, содержащий настройки для стиля таблицы
    /// </summary>
    public class TableStyle : Element
    {
        private string _Name;
        private bool? _ShowColumnStripe;
        private bool? _ShowFirstColumn;
        private bool? _ShowLastColumn;
        private bool? _ShowRowStripes;

        /// <summary>
        /// Конструктор класса. Редактирует новый экземпляр элемента "tableStyleInfo"
        /// </summary>
        public TableStyle() : base("tableStyleInfo") { }

        /// <summary>
        /// Показывать/Скрыть полосатые столбцы
        /// </summary>
        public bool ShowColumnStripe { get { return (bool)_ShowColumnStripe; } set { _ShowColumnStripe = value; } }

        /// <summary>
        /// Выделять/Не выделять цветом первый столбец
        /// </summary>
        public bool ShowFirstColumn { get { return (bool)_ShowFirstColumn; } set { _ShowFirstColumn = value; } }

        /// <summary>
        /// Выделять/Не выделять цветом последний столбец
        /// </summary>
        public bool ShowLastColumn { get { return (bool)_ShowLastColumn; } set { _ShowLastColumn = value; } }

        /// <summary>
        /// Показывать полосатые строки/нет
        /// </summary>
        public bool ShowRowStripes { get { return (bool)_ShowRowStripes; } set { _ShowRowStripes = value; } }

        /// <summary>
        /// Название применяемого стиля
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; } }

        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode node = null;
            // An empty Name counts as not set, the same as null. With nothing set, no element is
            // created and null is returned.
            if (!string.IsNullOrEmpty(_Name) || _ShowColumnStripe != null || _ShowFirstColumn != null || _ShowLastColumn != null || _ShowRowStripes != null)
            {
                node = base.Generate(parent);
                if (!string.IsNullOrEmpty(_Name))
                {
                    // The name attribute is written only for a non-empty name. Attribute order
                    // follows the order of these blocks.
                    XmlUtility.AddAttributeToNode(node, "name", _Name);
                }
                if (_ShowColumnStripe != null)
                {
                    // Each flag is lowercased to "true" or "false". A flag left null is not
                    // written at all.
                    XmlUtility.AddAttributeToNode(node, "showColumnStripes", _ShowColumnStripe.Value.ToString().ToLower());
                }
                if (_ShowFirstColumn != null)
                {
                    XmlUtility.AddAttributeToNode(node, "showFirstColumn", _ShowFirstColumn.Value.ToString().ToLower());
                }
                if (_ShowLastColumn != null)
                {
                    XmlUtility.AddAttributeToNode(node, "showLastColumn", _ShowLastColumn.Value.ToString().ToLower());
                }
                if (_ShowRowStripes != null)
                {
                    XmlUtility.AddAttributeToNode(node, "showRowStripes", _ShowRowStripes.Value.ToString().ToLower());
                }
            }
            return node;
        }
    }
}
