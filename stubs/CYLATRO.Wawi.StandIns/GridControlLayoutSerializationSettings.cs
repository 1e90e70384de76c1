// Stand-in for the grid-layout library of the larger Wawi: its settings need no initialization here.
namespace CYLATRO.Wawi.Mvvm.DataList.GridControl
{
    public static class GridControlLayoutSerializationSettings
    {
        public static void EnsureSettingsInitialized()
        {
        }
    }
}
