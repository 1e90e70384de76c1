/*
 * Gives derived analysers each module only once: AnalyzeModules drops modules seen before and
 * passes the rest as one batch to OnAnalyzeNewModules, skipping the call when none are new.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// Analyses each module once.
    /// </summary>
    public abstract class ModuleAnalyzerBase
    {
        private readonly HashSet<ModuleInfo> analyzedModules = new HashSet<ModuleInfo>();

        public void AnalyzeModules(IReadOnlyList<ModuleInfo> moduleInfos)
        {
            // HashSet.Add both filters and records. ToList runs the filter exactly once; a lazy
            // query counted and then enumerated would find every module already added. ModuleInfo
            // keeps default equality, so a new ModuleInfo for a known file counts as new.
            var newModules = moduleInfos.Where(analyzedModules.Add).ToList();
            if (newModules.Count > 0)
            {
                OnAnalyzeNewModules(newModules);
            }
        }

        protected abstract void OnAnalyzeNewModules(IReadOnlyList<ModuleInfo> moduleInfos);

        protected Assembly GetModuleAssembly(ModuleInfo moduleInfo)
        {
            return moduleInfo.Assembly;
        }
    }
}
