/*
 * Loads the assemblies of the modules its source yields, in source order and one at a time. Each
 * ModuleInfo gets its assembly, joins LoadedModules and is then announced through
 * LoadModuleCompleted, so a handler already finds its module in the list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// Loads the modules of a source.
    /// </summary>
    public sealed class ModuleService : IModuleService
    {
        private readonly IModuleSource moduleSource;
        private readonly List<ModuleInfo> loadedModules = new List<ModuleInfo>();

        public ModuleService(IModuleSource moduleSource)
        {
            this.moduleSource = moduleSource;
        }

        public IReadOnlyList<ModuleInfo> LoadedModules => loadedModules;

        public event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;

        /// <summary>
        /// Loads each module of the source and announces it.
        /// </summary>
        public void LoadModules()
        {
            foreach (var moduleInfo in moduleSource.GetModules())
            {
                // If a load throws, the loop ends there: earlier modules stay loaded and
                // announced, and later ones are not loaded.
                moduleInfo.Assembly = Assembly.LoadFrom(moduleInfo.FileName);
                loadedModules.Add(moduleInfo);
                LoadModuleCompleted?.Invoke(this, new LoadModuleCompletedEventArgs(moduleInfo));
            }
        }
    }
}
