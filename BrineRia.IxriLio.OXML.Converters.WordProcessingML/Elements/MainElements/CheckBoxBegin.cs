using System;
using System.Xml;
using BrineRia.IxriLio.OXML.Converters.WordProcessingML.Utilities;


namespace BrineRia.IxriLio.OXML.Converters.WordProcessingML.Elements.MainElements
{
    /// <summary>
    /// Summary description for CheckBoxBegin.
    /// </summary>
    public class CheckBoxBegin : Element
    {
		#region Private Fields
		/// <summary>
		/// Initial checked state of the box. It is written as "true" or "false".
		/// </summary>
		private bool Check;
		/// <summary>
		/// Size is written unconverted as the w:size value.
		/// </summary>
		private int _Size;
		private string _Name;
		#endregion
		
		#region Public Properties

		public int Size
		{
			get{ return _Size;}
			set{ _Size = value; }
		}

		public string Name
		{
			get{ return _Name;}
			set{ _Name = value; }
		}
		#endregion
		#region Public Constructor
		/// <summary>
		/// CheckBoxBegin Class構造
		/// </summary>
		public CheckBoxBegin():base("w:r")
		{
			Check = false;
		}
		/// <summary>
		/// CheckBoxBegin Class Structure
		/// </summary>
		/// <param name="CheckedState"></param>
		public CheckBoxBegin(bool CheckedState):base("w:r")
		{
			Check = CheckedState;
		}
		#endregion
		#region SubGenerate
		/// <summary>
			/// Generates FormField Begin
			/// </summary>
			/// <param name="parent"></param>
			/// <returns></returns>
			private XmlNode GenerateBegin(XmlNode parent)
			{
				// This builds a run holding the "begin" field character of the check-box field.
				XmlNode runNode = base.Generate(parent);

				XmlNode fldCharNode=XmlUtility.CreateNode(runNode, "w:fldChar");
				// Sets Attribute
				XmlUtility.AddAttributeToNode(fldCharNode, "w:fldCharType", "begin");
			
				// The form-field data goes inside the begin field character.
				GenerateBody(fldCharNode);

				// Add to Run Node
				runNode.AppendChild(fldCharNode);

				return runNode;
			}
			
			
			/// <summary>
			/// Formfield 
			/// </summary>
			/// <param name="parent"></param>
			/// <returns></returns>
			private XmlNode GenerateFormObject(XmlNode parent)
			{ 
				// This run holds the FORMCHECKBOX field instruction. xml:space="preserve" keeps
				// the text exactly as written.
				XmlNode runNode = base.Generate(parent);

				XmlNode instrTextNode=XmlUtility.CreateNode(runNode, "w:instrText");
				// It is restricted for Word to Make CheckBox But i am Just Generating Formfield That Word Produces for Each CheckBox
				XmlUtility.AddAttributeToNode(instrTextNode,"xml:space" , "preserve");
				
				instrTextNode.InnerText = "FORMCHECKBOX";
				
				// Add to Parent Node
				runNode.AppendChild(instrTextNode);

				return runNode;
			}

			/// <summary>
		/// Generates Form Body
		/// </summary>
		/// <param name="parent">The begin field character (w:fldChar).</param>
		/// <returns></returns>
		private XmlNode GenerateBody(XmlNode parent)
		{
			// The w:ffData form-field data goes into the begin field character: the name, then
			// the check box with its size and checked state.
			XmlNode node = parent;
			XmlNode ffDataNode=XmlUtility.CreateNode(node, "w:ffData");

			XmlNode CheckBoxNode = XmlUtility.AddChildToNode(ffDataNode, "w:checkBox");

			// Sets CheckBox Name 
			XmlNode CheckBoxName = XmlUtility.AddChildToNode(ffDataNode, "w:name");
			XmlUtility.AddAttributeToNode(CheckBoxName, "w:val" , Name);

			// Sets CheckBox Size
			XmlNode CheckBoxSize = XmlUtility.AddChildToNode(CheckBoxNode, "w:size");
			XmlUtility.AddAttributeToNode(CheckBoxSize, "w:val" , Size.ToString());
			
			// Sets CheckBox State
			XmlNode CheckBoxValue = XmlUtility.AddChildToNode(CheckBoxNode, "w:checked");
			// bool.ToString gives "True" or "False", so it is lower-cased to "true" or "false".
			XmlUtility.AddAttributeToNode(CheckBoxValue, "w:val" , Check.ToString().ToLower());

			ffDataNode.AppendChild(CheckBoxNode);
			node.AppendChild(ffDataNode);

			return node;
		}
		#endregion

		#region Overloaded/Main Generate
		/// <summary>
		/// The runs are appended to the parent in a fixed order: the base run, the field begin with
		/// the form data, then the instruction. Only the last run is returned.
		/// </summary>
		public override XmlNode Generate(XmlNode parent)
		{
			base.Generate(parent);
			GenerateBegin(parent);
			return GenerateFormObject(parent);
		}

		#endregion




    }
}
