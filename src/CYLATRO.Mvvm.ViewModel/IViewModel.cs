namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// Marks a view model.
    /// </summary>
    public interface IViewModel
    {
    }
}
