/*
 * Carries the module whose assembly has just been loaded to the handlers of LoadModuleCompleted.
 */
using System;

namespace CYLATRO.Infrastructure.Modularity
{
    public sealed class LoadModuleCompletedEventArgs : EventArgs
    {
        public LoadModuleCompletedEventArgs(ModuleInfo moduleInfo)
        {
            ModuleInfo = moduleInfo;
        }

        public ModuleInfo ModuleInfo { get; }
    }
}
