using System;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// Представляет элемент, описывающий отдельный блок ячеек внутри листа,  указывая, какие ячейки должны быть объединены
    /// </summary>
    public class MergeCell : Element
    {
        string _FromRef;
        string _ToRef;
        /// <summary>
        /// Конструктор объекта. Инициализирует новый экземпляр объекта
        /// </summary>
        public MergeCell() : base("mergeCell") { }
        /// <summary>
        /// Конструктор объекта. Инициализирует новый экземпляр объекта
        /// </summary>
        /// <param name="range">Диапазон ячеек (A1:B1)</param>
        public MergeCell(string range)
            : this()
        {
            // The range must contain a colon. Otherwise IndexOf gives -1 and Remove throws
            // ArgumentOutOfRangeException. A null range throws NullReferenceException. The string
            // is split at the first colon only: "A1:B2" gives "A1" and "B2", while "A1:B2:C3"
            // gives "A1" and "B2:C3".
            int colonpsition = range.IndexOf(':');
            _FromRef = range.Remove(colonpsition);
            _ToRef = range.Substring(colonpsition + 1);
        }
        /// <summary>
        /// Конструктор объекта. Инициализирует новый экземпляр объекта
        /// </summary>
        /// <param name="rowFrom">Номер строки с которой необходимо начать объединение</param>
        /// <param name="rowTo">Номер строки на которой закончить объединение</param>
        /// <param name="columnFrom">Номер столбца с которого необходимо начать объединение</param>
        /// <param name="columnTo">Номер столбца на котором закончить объединение</param>
        public MergeCell(int rowFrom, int rowTo, int columnFrom, int columnTo)
            : this()
        {
            // The parameters are ordered rowFrom, rowTo, columnFrom, columnTo. GetCellReference
            // takes a row and then a column, so the pairs are regrouped here.
            _FromRef = PackageUtility.GetCellReference(rowFrom, columnFrom);
            _ToRef = PackageUtility.GetCellReference(rowTo, columnTo);
        }
        /// <summary>
        /// Левая верхняя ячейка
        /// </summary>
        public string FromRef
        {
            get { return _FromRef; }
            internal set { _FromRef = value; }
        }
        /// <summary>
        /// Правая нижняя ячейка.
        /// </summary>
        public string ToRef
        {
            get { return _ToRef; }
            internal set { _ToRef = value; }
        }
        /// <summary>
        /// Возвращает диапазон ячеек (Левая верхняя - Правая нижняя)
        /// </summary>
        public string RangeRef
        {
            get
            {
                // Null is returned when either end is null or empty. The parameterless constructor
                // leaves both ends null.
                if (!String.IsNullOrEmpty(_FromRef) && !String.IsNullOrEmpty(_ToRef))
                {
                    return _FromRef + ":" + _ToRef;
                }
                return null;
            }
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The mergeCell element is always attached. The ref attribute is added only when both
            // ends are present.
            XmlNode node = base.Generate(parent);
            if (!String.IsNullOrEmpty(RangeRef))
            {
                XmlUtility.AddAttributeToNode(node, "ref", RangeRef);
            }
            return node;
        }
        /// <summary>
        /// Если данные ячейки объединяются в одном столбце, то вернет true.
        /// </summary>
        public bool IsSameColumnMerge
        {
            get
            {
                // Only the column parts of the two references are compared. The row parts do not
                // affect the result.
                if (PackageUtility.GetCellColumn(_FromRef) == PackageUtility.GetCellColumn(_ToRef))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Если данные ячейки объединяются в одной строке, то вернет true.
        /// </summary>
        public bool IsSameRowMerge
        {
            get
            {
                // Only the row parts of the two references are compared. The column parts do not
                // affect the result.
                if (PackageUtility.GetCellRow(_FromRef) == PackageUtility.GetCellRow(_ToRef))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
