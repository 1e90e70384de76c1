namespace CYLATRO.Wawi.Contracts.Mvcvm.View
{
    /// <summary>
    /// Marks a view as the view of its view model.
    /// </summary>
    public interface IViewFor<TViewModel>
    {
    }
}
