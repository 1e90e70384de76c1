namespace CYLATRO.Wawi.Contracts.Navigation
{
    /// <summary>
    /// Controls the view model browser of the shell.
    /// </summary>
    public interface IViewModelBrowserController
    {
        IViewModelBrowserViewModel ViewModel { get; }

        void Initialize();
    }
}
