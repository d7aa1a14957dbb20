using System;
using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet
{
    /// <summary>
    /// Представляет элемент, управляющий настройками схемы, отображаемой на листе.
    /// </summary>
    /// <remarks>
    /// Если группы строк или столбцов свернуты таким образом, что итоговые строки или столбцы отображаются(в командя Файл-Параметры есть переключатель, отвечающий строки и столбцы с суммами),
    /// то можно изменить это положение по умолчанию, установив для свойств элемента значение true (истина). Если символ схемы располагается слева от стволовой линии, то значение свойства
    /// схемы вертикального выравнивания будет равно false. Аналогично определяется влияние символа схемы на горизонталь.
    /// </remarks>
    public class OutlineProperties : Element
    {
        private bool? _AppStyles;
        private bool? _SummaryBelow;
        private bool? _SummaryRight;
        /// <summary>
        /// Конструтор класса. Инициализирует новый экземпляр элеменет "outlinePr"
        /// </summary>
        public OutlineProperties() : base("outlinePr") { }
        /// <summary>
        /// Указывает, будут ли применены автоматические стили для схем, созданных с помощью нажатия кнопки "Группа".
        /// </summary>
        public bool AppStyles
        {
            // Reading AppStyles before it is set throws InvalidOperationException. Unlike
            // SummaryBelow and SummaryRight, it cannot be reset to "not set" once assigned.
            get { return _AppStyles.Value; }
            set { _AppStyles = value; }
        }
        /// <summary>
        /// Указывает, итоговые или сводные строки схемы расположены снизу или сверху соответствующих детализированных строк или столбцов.
        /// </summary>
        public bool? SummaryBelow
        {
            // Null means the summaryBelow attribute is left out. Setting null again after a value
            // removes it from the output.
            get { return _SummaryBelow; }
            set { _SummaryBelow = value; }
        }
        /// <summary>
        /// Указывает, итоговые или сводные столбцы схемы расположены через правой или левой стороны группы строк или столбцов данных, соответственно.
        /// </summary>
        public bool? SummaryRight
        {
            // Null means the summaryRight attribute is left out. Setting null again after a value
            // removes it from the output.
            get { return _SummaryRight; }
            set { _SummaryRight = value; }
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            XmlNode outlinePr = null;
            // With none of the three set, no element is created and null is returned.
            if (_AppStyles != null || _SummaryBelow != null || _SummaryRight != null)
            {
                outlinePr = base.Generate(parent);
                if (_AppStyles != null)
                {
                    // The boolean is lowercased so the attribute reads "true" or "false".
                    XmlUtility.AddAttributeToNode(outlinePr, "applyStyles", _AppStyles.Value.ToString().ToLower());
                }
                if (_SummaryBelow != null)
                {
                    XmlUtility.AddAttributeToNode(outlinePr, "summaryBelow", _SummaryBelow.Value.ToString().ToLower());
                }
                if (_SummaryRight != null)
                {
                    XmlUtility.AddAttributeToNode(outlinePr, "summaryRight", _SummaryRight.Value.ToString().ToLower());
                }
            }
            return outlinePr;
        }
    }
}
