/*
 * Holds the drawing part for the current worksheet: its two-cell anchors and its child drawing
 * parts. getCurrentSheetDrawing returns the sheet's existing DrawingPart or builds a new one from
 * the current sheet, so a current sheet must be set first. AddAnchor collects anchors, and
 * AdjustAnchorValue sets each anchor's ending cell and offset by laying the picture's extents
 * across the sheet's column widths and row heights. Generate writes every anchor under an xdr:wsDr
 * root, then creates each child drawing part.
 */
namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.WorkSheetParts
{
    using System;
    using System.Collections.ObjectModel;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.DrawingParts;
    using BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Parts.PackageParts;

    public class SpreadSheetMLDrawing : SpreadSheetMLWorkSheetPart
    {
        #region Private Fields

        private Drawing _DrawingElement;

        #endregion Private Fields

        #region Constructors

        internal SpreadSheetMLDrawing()
        {
            // The base constructor has already run and set a worksheet URI; these lines replace it
            // with drawing values keyed by the sheet Id, so sheet Id 2 gives "Drawing2" and
            // "/xl/drawings/drawing2.xml".
            _Id = SpreadSheetMLWorkBook.Current.CurrentSheet.Id;
            _Name = "Drawing" + _Id;
            _uri = new Uri(string.Concat("/xl/drawings/drawing", _Id, ".xml"), UriKind.Relative);
            _ContentType = Utilities.Constants.ContentTypes.WorkSheetDrawingContentType;
            _RelationType = Utilities.Constants.Namespaces.WorkSheetDrawingRelationshipNamespace;

            // RelationId is read after the base constructor has filled _RelationId from the
            // current sheet's GenerateWorkSheetRelID.
            _DrawingElement = new Drawing(RelationId);
        }

        #endregion Constructors

        #region Public Properties

        internal Drawing DrawingElement
        {
            get { return _DrawingElement; }
        }

        public Collection<SpreadSheetMLDrawingPart> DrawingParts
        {
            get { return _DrawingParts; }
            internal set { _DrawingParts = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public static SpreadSheetMLDrawing getCurrentSheetDrawing()
        {
            if (null != SpreadSheetMLWorkBook.Current.CurrentSheet.DrawingPart)
                return SpreadSheetMLWorkBook.Current.CurrentSheet.DrawingPart;
            
            return new SpreadSheetMLDrawing();
        }

        public void AddAnchor(TwoCellAnchor tca)
        {
            _AnchorsCollection.Add(tca);
        }

        public void AdjustAnchorValue()
        {
            Collection<Elements.WorkSheet.Row> rows = SpreadSheetMLWorkBook.Current.CurrentSheet.Data.Rows;
            Collection<Elements.WorkSheet.Column> cols = SpreadSheetMLWorkBook.Current.CurrentSheet.Columns;
            // Each anchor needs a PictureDrawing with shape extents and both anchor points set, or
            // this loop throws. Width sets the ending column and height sets the ending row,
            // independently.
            foreach (TwoCellAnchor tca in _AnchorsCollection)
            {
                Extents exts = tca.PictureDrawing.ShapeProperties.TwoDTransform.ShapeExtents;
                AdjustColumnAnchorValue(cols, tca, exts);
                AdjustRowAnchorValue(rows, tca, exts);
                
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Generate()
        {
            _Doc = Utilities.XmlUtility.CreateDocument("xdr:wsDr");
            foreach (TwoCellAnchor tca in _AnchorsCollection)
            {
                tca.Generate(_Doc.DocumentElement);
            }

            // Child parts are created only after all anchors have been written into this part's
            // document.
            foreach (SpreadSheetMLDrawingPart sdrp in _DrawingParts)
            {
                sdrp.CreatePart();
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Anchor rows are zero-based while RowIndex is one-based, hence rowEndIndex + 1 in the
        /// lookup. A row with no matching entry, or with a null RowHeight, uses the default height
        /// in points; points times 20 gives twips.
        /// </summary>
        private static void AdjustRowAnchorValue(Collection<Elements.WorkSheet.Row> rows, TwoCellAnchor tca, Extents exts)
        {
            int rowEndIndex = tca.StartingAnchorPoint.Row;
            
            long totalEMU = 0;
            do
            {
                double dblHeight = Utilities.Constants.DefaultValues.RowHeight;
                foreach (Elements.WorkSheet.Row tmprow in rows)
                {
                    if (tmprow.RowIndex == rowEndIndex + 1 && tmprow.RowIndex != null)
                    {
                        if (tmprow.RowHeight != null)
                        {
                            dblHeight = (double)tmprow.RowHeight;
                            break;
                        }
                    }
                }
                long currentRowEMU;
                currentRowEMU = Utilities.UnitConverterUtilityNumeric.TwipsToEMU((long)(dblHeight * 20));
                totalEMU += currentRowEMU;
                // Example: 15-point rows are 300 twips, or 190476 EMU each. With a height of
                // 500000 starting at row 3, rows 3 and 4 total 380952, and row 5 would reach
                // 571428, so the end row is 5 and the offset is EMUToTwips(119048), which is 187.
                if (totalEMU > exts.Height)
                {
                    totalEMU -= currentRowEMU;
                    break;
                }
                rowEndIndex++;

            }
            while (rowEndIndex < Utilities.Constants.DefaultValues.MaxRowCountPerSheet);

            tca.EndingAnchorPoint.Row = rowEndIndex;
            // Start and end match only when the first row alone exceeds the height, so the offset
            // becomes the whole height.
            if (tca.StartingAnchorPoint.Row == tca.EndingAnchorPoint.Row)
            {
                totalEMU = 0;
            }
            // The offset is the height left over past the last whole row, converted back to twips.
            tca.EndingAnchorPoint.RowOffset = Utilities.UnitConverterUtilityNumeric.EMUToTwips(exts.Height - totalEMU);
        }

        private static void AdjustColumnAnchorValue(Collection<Elements.WorkSheet.Column> cols, TwoCellAnchor tca, Extents exts)
        {
            // Columns are zero-based here and compared one-based against MinColumn..MaximumColumn.
            // A width is in character units, scaled by CharacterUnit and then by 20 to get twips.
            int colEndIndex = tca.StartingAnchorPoint.Column;
            long totalEMU = 0;
            do
            {
                double dblColWidth;
                dblColWidth = Utilities.Constants.DefaultValues.ColumnWidth;

                // A column inside a definition's MinColumn..MaximumColumn range takes its width;
                // searching from the end means a later overlapping definition wins.
                for (int i = cols.Count - 1; i >= 0; i--)
                {
                    if (cols[i].MinColumn <= colEndIndex + 1 && colEndIndex + 1 <= cols[i].MaximumColumn)
                    {
                        dblColWidth = cols[i].ColumnWidth;
                        break;
                    }
                }
                long currentColEMU = Utilities.UnitConverterUtilityNumeric.TwipsToEMU((long)(dblColWidth * Utilities.Constants.DefaultValues.CharacterUnit * 20));
                totalEMU += currentColEMU;
                if (totalEMU > exts.Width)
                {
                    totalEMU -= currentColEMU;
                    break;
                }
                colEndIndex++;
            }
            while (colEndIndex < Utilities.Constants.DefaultValues.MaxColumnCountPerSheet);
            tca.EndingAnchorPoint.Column = colEndIndex;
            if (tca.StartingAnchorPoint.Column == tca.EndingAnchorPoint.Column)
            {
                totalEMU = 0;
            }
            // The offset is the width left over past the last whole column that fits. It is the
            // full width when the first column already overflows.
            tca.EndingAnchorPoint.ColumnOffset = Utilities.UnitConverterUtilityNumeric.EMUToTwips(exts.Width - totalEMU);
        }

        /// <summary>
        /// The package part is created on the first call, and later calls keep it.
        /// </summary>
        internal void AssertPhysicalPart()
        {
            if (physicalPart == null)
            {
                physicalPart = SpreadSheetMLPackage.Current.PhysicalPackage.CreatePart(_uri, _ContentType);
            }
        }

        #endregion Private Methods

        #region Variables

        /// <summary>
        /// Anchors are written in the order they were added.
        /// </summary>
        private Collection<TwoCellAnchor> _AnchorsCollection = new Collection<TwoCellAnchor>();

        private Collection<SpreadSheetMLDrawingPart> _DrawingParts = new Collection<SpreadSheetMLDrawingPart>();

        #endregion Variables
    }
}
