namespace TwDsUi.ViewModels
{
    /// <summary>
    /// Base of the pages of the advanced settings dialog; AdvancedSettingsVM.CURRENTPAGE holds one
    /// of them and the dialog picks the page's view by its type.
    /// </summary>
    public abstract class PageVM : Livet.ViewModel
    {
    }
}
