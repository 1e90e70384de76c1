/*
 * Keeps view data templates in step with loaded modules. Initialize passes the modules already
 * loaded to a ViewDataTemplateAggregator, and from construction on, every completed module load is
 * passed to it as a one-element list. Dispose detaches from the module service event.
 */
using System;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Services;

namespace CYLATRO.Wawi.ViewAggregation
{
    public sealed class ViewLocatorService : IInitializationRoot, IDisposable
    {
        private readonly IModuleService moduleService;
        private readonly ViewDataTemplateAggregator viewDataTemplateAggregator;

        public ViewLocatorService(IModuleService moduleService, IResourceService resourceService)
        {
            viewDataTemplateAggregator = new ViewDataTemplateAggregator(resourceService);
            this.moduleService = moduleService;
            // The handler is attached in the constructor, so loads that finish before Initialize
            // is called are also sent to the aggregator.
            this.moduleService.LoadModuleCompleted += OnLoadModuleCompleted;
        }

        private void OnLoadModuleCompleted(object sender, LoadModuleCompletedEventArgs e)
        {
            viewDataTemplateAggregator.AnalyzeModules(e.ModuleInfo.YieldToArray());
        }
        

        public void Dispose()
        {
            moduleService.LoadModuleCompleted -= OnLoadModuleCompleted;
        }

        public void Initialize()
        {
            viewDataTemplateAggregator.AnalyzeModules(moduleService.LoadedModules);
        }
    }
}
