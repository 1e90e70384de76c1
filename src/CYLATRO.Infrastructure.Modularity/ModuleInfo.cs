using System.Reflection;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// One module: its file and, once loaded, its assembly.
    /// </summary>
    public sealed class ModuleInfo
    {
        public ModuleInfo(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }

        public Assembly Assembly { get; internal set; }
    }
}
