using System.Collections.Generic;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// Yields the modules of a start.
    /// </summary>
    public interface IModuleSource
    {
        IEnumerable<ModuleInfo> GetModules();
    }
}
