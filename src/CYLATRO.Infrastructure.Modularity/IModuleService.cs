using System;
using System.Collections.Generic;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// Tells which modules are loaded and announces each newly loaded one.
    /// </summary>
    public interface IModuleService
    {
        IReadOnlyList<ModuleInfo> LoadedModules { get; }

        event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;
    }
}
