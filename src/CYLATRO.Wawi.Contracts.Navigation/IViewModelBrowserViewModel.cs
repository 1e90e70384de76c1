namespace CYLATRO.Wawi.Contracts.Navigation
{
    /// <summary>
    /// The view model of the view model browser.
    /// </summary>
    public interface IViewModelBrowserViewModel
    {
    }
}
