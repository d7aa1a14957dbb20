#region Using Directives

using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML;
using System.Collections.ObjectModel;

#endregion

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.DrawingElements
{
    /// <summary>
    /// A path of a custom shape; the markup tag &lt;path> is for ShapePath.
    /// </summary>
    public class ShapePath : Element
    {
        /// <summary>
        /// Width and height are optional, and when unset their attributes are left out.
        /// </summary>
        private Nullable<long> _PathWidth;
        private Nullable<long> _PathHeight;
        private CloseShapePath _CloseShapePath;

        /// <summary>
        /// The move-to commands of the path.
        /// </summary>
        private Collection<MovePathTo> _MoveToCollection = new Collection<MovePathTo>();
        private Collection<DrawLineTo> _DrawLineCollection = new Collection<DrawLineTo>();


        /// <summary>
        /// Initializes a new instance of the <see cref="T:ShapePath"/> class.
        /// </summary>
        public ShapePath()
            : base("a:path")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ShapePath"/> class.
        /// </summary>
        /// <param name="width">The path width.</param>
        /// <param name="height">The path height.</param>
        public ShapePath(long width, long height)
            : this()
        {
            _PathWidth = width;
            _PathHeight = height;
        }

        /// <summary>
        /// Gets or sets the path width.
        /// </summary>
        public long PathWidth
        {
            // Reading before a value is set throws InvalidOperationException.
            get { return _PathWidth.Value; }
            set { _PathWidth = value; }
        }

        /// <summary>
        /// Gets or sets the path height.
        /// </summary>
        public long PathHeight
        {
            get { return _PathHeight.Value; }
            set { _PathHeight = value; }
        }

        /// <summary>
        /// Adds a move-to command.
        /// </summary>
        /// <param name="newMovePathTo">The new move path to.</param>
        public void AddMovePathTo(MovePathTo newMovePathTo)
        {
            _MoveToCollection.Add(newMovePathTo);
        }

        /// <summary>
        /// Adds a line-to command.
        /// </summary>
        /// <param name="newDrawLineTo">The new line to.</param>
        public void AddDrawLineTo(DrawLineTo newDrawLineTo)
        {
            _DrawLineCollection.Add(newDrawLineTo);
        }

        /// <summary>
        /// Gets or sets the command that closes the path.
        /// </summary>
        public CloseShapePath CloseShapePath
        {
            get { return _CloseShapePath; }
            set { _CloseShapePath = value; }
        }

        #region Element Members

        /// <summary>
        /// Generates the XML node of this element under the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>
        /// XmlNode
        /// </returns>
        public override XmlNode Generate(XmlNode parent)
        {
            // The element is always written, even with no commands.
            XmlNode node = base.Generate(parent);

            if (_PathWidth.HasValue)
            {
                // The stored size is in twips and is converted to EMU. One inch is 1440 twips and
                // 914400 EMU, so 1440 becomes 914400.
                XmlUtility.AddAttributeToNode(node, "w", UnitConverterUtilityString.TwipsToEMU(_PathWidth.Value));
            }
            if (_PathHeight.HasValue)
            {
                XmlUtility.AddAttributeToNode(node, "h", UnitConverterUtilityString.TwipsToEMU(_PathHeight.Value));
            }

            // Commands are written grouped by kind: all moveTo entries in insertion order, then
            // all lnTo entries, then the close command. The relative order of AddMovePathTo and
            // AddDrawLineTo calls is not kept.
            foreach (MovePathTo newMovePathTo in _MoveToCollection)
            {
                newMovePathTo.Generate(node);
            }
            foreach (DrawLineTo newDrawLineTo in _DrawLineCollection)
            {
                newDrawLineTo.Generate(node);
            }

            if (_CloseShapePath != null)
            {
                _CloseShapePath.Generate(node);
            }

            return node;
        }

        #endregion //Element Members
    }
}
