using System;

namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.Style
{
    /// <summary>
    /// A font element with no value (b, i, strike, u): present means on, so two of a kind are
    /// equal.
    /// </summary>
    public abstract class FontFlag : Element, IEquatable<FontFlag>
    {
        protected FontFlag(string tagName)
            : base(tagName)
        {
        }

        public bool Equals(FontFlag other)
        {
            return other != null && other.GetType() == GetType();
        }
    }
}
