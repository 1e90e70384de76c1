using CYLATRO.Wawi.Contracts.Navigation;
using CYLATRO.Wawi.Contracts.Shell;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.ViewAggregation;

// ReSharper disable once CheckNamespace

namespace CYLATRO.Wawi
{
    /// <inheritdoc cref="ViewModelBase" />
    /// <inheritdoc cref="IShellViewModel" />
    /// <summary>
    ///     Stellt die Bedienelemente der Wawi-Shell als Benutzeroberflächenbehandlung bereit [Presentation model].
    /// </summary>
    internal sealed class WawiShellViewModel : ViewModelBase, IShellViewModel
    {
        private IViewModelBrowserViewModel _viewModelBrowserViewModel;

        /// <summary>
        ///     Diese Eigenschaft ruft das <see cref="IViewModelBrowserViewModel" /> ab oder legt  dieses fest.
        /// </summary>
        public IViewModelBrowserViewModel ViewModelBrowserViewModel
        {
            get => _viewModelBrowserViewModel;
            set => SetField(ref _viewModelBrowserViewModel, value, nameof(ViewModelBrowserViewModel));
        }
    }
}
