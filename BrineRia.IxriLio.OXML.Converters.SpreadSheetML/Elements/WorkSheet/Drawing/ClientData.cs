namespace BrineRia.IxriLio.OXML.Converters.SpreadSheetML.Elements.WorkSheet.Drawing
{
    /// <summary>
    /// The empty xdr:clientData element that closes an anchor.
    /// </summary>
    public class ClientData : Element
    {
        public ClientData()
            : base("xdr:clientData")
        {
        }
    }
}
