using System.Xml;

using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements;
using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements
{
    /// <summary>
    /// Представляет элемент, предназначенный для хранения информации о документе (название, тема, ключевые слова...)
    /// </summary>
    public class DocInfo : Element
    {
        private string _title;
        private string _subject;
        private string _creator;
        private string _keywords;
        private string _description;
        private string _category;
        /// <summary>
        /// Конструктор класса. Инициализирует новый элемент "DocInfo"
        /// </summary>
        public DocInfo() : base("DocInfo") { }
        /// <summary>
        /// Название документа
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Заголовок
        /// </summary>
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        /// <summary>
        /// Создатель.
        /// </summary>
        public string creator
        {
            get { return _creator; }
            set { _creator = value; }
        }
        /// <summary>
        /// Ключевые слова
        /// </summary>
        public string keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        /// <summary>
        /// Описание
        /// </summary>
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Категория
        /// </summary>
        public string category
        {
            get { return _category; }
            set { _category = value; }
        }
        /// <summary>
        /// Добавляет название документа.
        /// </summary>
        /// <param name="docTitle"></param>
        public void AddDocInfo(string docTitle)
        {
            // Only the title is set, and any earlier title is replaced.
            title = docTitle;
        }
        /// <summary>
        /// Сгенерировать результирующий XML узел
        /// </summary>
        /// <param name="parent">Родительский узел,к которому будет прикреплен данный</param>
        /// <returns>Данный прикрепленный узел</returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The properties are added straight to the parent, not inside an element of their own.
            // A null field is skipped. An empty string still produces an element. Child order
            // follows these lines.
            if (title != null) { XmlUtility.AddChildToNode(parent, "dc:title", title); }
            if (subject != null) { XmlUtility.AddChildToNode(parent, "dc:subject", subject); }
            if (creator != null) { XmlUtility.AddChildToNode(parent, "dc:creator", creator); }
            if (keywords != null) { XmlUtility.AddChildToNode(parent, "cp:keywords", keywords); }
            if (description != null) { XmlUtility.AddChildToNode(parent, "dc:description", description); }
            if (category != null) { XmlUtility.AddChildToNode(parent, "cp:category", category); }
            // The return value is always null, so callers must not treat it as the generated node.
            return null;
        }
    }
}
