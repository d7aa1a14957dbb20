using System;

namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.NumberingElements.Items
{
    /// <summary>
    /// Number Format
    /// </summary>
    public enum BulletsTypes
    {
        /// <summary>
        /// Bullet.
        /// </summary>
        bullet = 1,
        /// <summary>
        /// Decimal Numbers(1,2,3,etc).
        /// </summary>
        Decimal,  
        /// <summary>
        /// Lower Roman(i,ii,iii,iv,etc).
        /// </summary>
        lowerRoman,
        /// <summary>
        /// Upper Roman(I,II,III,IV,etc).
        /// </summary>
        upperRoman,
        /// <summary>
        /// Lower Letter(a,b,c,d,etc).
        /// </summary>
        lowerLetter,
        /// <summary>
        /// Upper Letter(A,B,C,D,etc).
        /// </summary>
        upperLetter,
        /// <summary>
        /// Katakana.
        /// </summary>
        katakana,
        /// <summary>
        /// Numbering starts at bullet = 1, so Decimal is 2 and asianNumber is 8. Zero is not a
        /// named value.
        /// </summary>
        asianNumber
    }
}
