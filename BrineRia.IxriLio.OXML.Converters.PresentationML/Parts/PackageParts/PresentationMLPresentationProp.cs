/*
 * Single shared part for the presentation properties at /ppt/presProps.xml; its generated document
 * holds only an empty p:presentationPr root. GetInstance creates it on first use, Current returns
 * it without creating it, and Dispose clears it so a later GetInstance starts over.
 */
using System;

using BrineRia.IxriLio.OXML.Converters.PresentationML.Utilities;

namespace BrineRia.IxriLio.OXML.Converters.PresentationML.Parts.PackageParts
{
	/// <summary>
	/// Class representing the presentation properties part.
	/// </summary>
	public class PresentationMLPresentationProp : Parts.PresentationParts.PresentationMLPresentationPart, IDisposable
	{
		/// <summary>
		/// Typed as the base part and cast back in GetInstance and Current.
		/// </summary>
		private static PresentationMLPart instance;
		private static object syncLock = new object();

		private PresentationMLPresentationProp()
		{
			_uri = new Uri("/ppt/presProps.xml", UriKind.Relative);
			_ContentType = Constants.ContentTypes.PresPropContentType;
			_RelationType = Constants.Namespaces.PresPropNamespace;
		}

		/// <summary>
		/// Singleton method to create or get the instance of the presentation properties part
		/// </summary>
		/// <returns>Instance of the presentation properties part</returns>
		public static PresentationMLPresentationProp GetInstance()
		{
			if (instance == null)
			{
				lock (syncLock)
				{
					if (instance == null)
						instance = new PresentationMLPresentationProp();
				}
			}
			return (PresentationMLPresentationProp)instance;
		}

		/// <summary>
		/// Accessor to get the singleton instance of Presentation.  Created to remove the
		/// ambiguous references that happen during the entity's initialization
		/// </summary>
		internal static PresentationMLPresentationProp Current
		{
			// Returns null before the first GetInstance call and after Dispose.
			get { return (PresentationMLPresentationProp)instance; }
		}

		public override void Generate()
		{
			this._Doc = XmlUtility.CreateDocument("p:presentationPr");
		}

		public override void DisposePartElements() { }

		/// <summary>
		/// Single point of entrance to dispose of this static class
		/// </summary>
		public void Dispose()
		{
			instance = null;
		}
	}
}
