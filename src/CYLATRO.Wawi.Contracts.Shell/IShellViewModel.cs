namespace CYLATRO.Wawi.Contracts.Shell
{
    /// <summary>
    /// The view model of the shell window.
    /// </summary>
    public interface IShellViewModel
    {
    }
}
