/*
 * Builds WPF DataTemplates that pair each concrete IViewModel class in a module assembly with the
 * type in that assembly implementing IViewFor of that view model. Each module's templates are
 * added to the resource service as one ResourceDictionary. The base analyzer calls
 * OnAnalyzeNewModules, which walks the modules one at a time. Each template comes from parsing a
 * short XAML string whose prefixes map to the two types' CLR namespaces and assemblies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Contracts.Services;
using log4net;

namespace CYLATRO.Wawi.ViewAggregation
{
    internal sealed class ViewDataTemplateAggregator : ModuleAnalyzerBase
    {
        /// <summary>
        /// Both interface types are set once in the static constructor.
        /// </summary>
        private static readonly Type viewModelInterface;
        private static readonly Type dataTemplateProviderInterface;
        private readonly IResourceService resourceService;

        private static readonly ILog Log = LogManager.GetLogger(typeof(ViewDataTemplateAggregator));

        public ViewDataTemplateAggregator(IResourceService resourceService)
        {
            this.resourceService = resourceService;
        }
        
        private void AnalyzeModulesInternal(IEnumerable<ModuleInfo> moduleInfos)
        {
            foreach (var moduleInfo in moduleInfos)
            {
                AnalyzeModule(moduleInfo);
            }
        }

        private void AnalyzeModule(ModuleInfo moduleInfo)
        {
            var moduleAssembly = GetModuleAssembly(moduleInfo);
            Log.Debug("Analyzing assembly for data templates: " + moduleAssembly.FullName);

            var dataTemplates = GetDataTemplates(moduleAssembly);
            if (dataTemplates.Any())
            {
                var dataTemplateResources = new ResourceDictionary();
                dataTemplates.ForEach(
                    dt => dataTemplateResources.Add(dt.DataTemplateKey, dt));
                resourceService.AddResource(dataTemplateResources);
            }
        }

        private IList<DataTemplate> GetDataTemplates(Assembly assembly)
        {
            // Keeps only concrete classes assignable to IViewModel.
            var viewModelTypes = assembly.GetTypes()
                .Where(type => type.IsClass && type.IsAbstract == false && type.IsInterface == false &&
                               viewModelInterface.IsAssignableFrom(type)).ToList();
            
            // Keeps every type, including abstract ones, that implements some generic interface
            // whose generic definition is IViewFor<>.
            var viewTypes = assembly.GetTypes().Where(
                type => type.GetInterfaces().Any(
                    intf =>
                        intf.IsGenericType &&
                        dataTemplateProviderInterface.IsAssignableFrom(intf.GetGenericTypeDefinition())))
                .ToList();

            // A module without view models yields an empty list, so AnalyzeModule adds no
            // dictionary.
            if (!viewModelTypes.Any())
            {
                return new List<DataTemplate>();
            }

            //foreach viewModelType the corresponding viewType class must be linked
            var dataTemplates = new List<DataTemplate>();
            // View models for which the resource service already reports a template are skipped.
            foreach (var viewModelType in viewModelTypes.Where(type => resourceService.HasDataTemplateResourceForType(type) == false))
            {
                // For example, a view model OrderViewModel gives IViewFor<OrderViewModel>, and
                // every view type assignable to it matches, including a subclass of a matching
                // view. A view and its subclass therefore count as two views and lead to the
                // exception below.
                var linkedViewInterface = dataTemplateProviderInterface.MakeGenericType(viewModelType);
                var linkedViewTypes = viewTypes.Where(viewType => linkedViewInterface.IsAssignableFrom(viewType)).ToList();

                if (linkedViewTypes.Count > 1)
                {
                    throw new MultipleViewDefinitionException(
                        string.Format("More than one view is defined for ViewModel '{0}'", viewModelType));
                }

                // With no matching view, the view model is logged and gets no template.
                if (linkedViewTypes.Count != 1)
                {
                    Log.Debug("No view was found for ViewModel " + viewModelType.Name);
                    continue;
                }

                var viewType = linkedViewTypes.First();
                Log.Debug("Found ViewModel " + viewModelType.Name + " with view " + viewType.Name);

                dataTemplates.Add(CreateDataTemplate(viewModelType, viewType));
            }
            
            return dataTemplates;
        }

        private DataTemplate CreateDataTemplate(Type viewModelType, Type viewType)
        {
            viewModelType.ArgumentNotNull(nameof(viewModelType));
            viewType.ArgumentNotNull(nameof(viewType));

            // Uses simple names only. For example, OrderViewModel with OrderView gives a
            // DataTemplate with DataType {x:Type vm:OrderViewModel} containing view:OrderView. The
            // doubled braces keep literal braces through string.Format.
            var dataTemplateXaml = string.Format("<DataTemplate DataType=\"{{x:Type vm:{0}}}\"><view:{1}/></DataTemplate>", viewModelType.Name, viewType.Name);

            var parserContext = new System.Windows.Markup.ParserContext();
            // The two mapping instructions tie the namespace URIs "View" and "viewModel" to each
            // type's CLR namespace and assembly. The prefixes view and vm used in the XAML point
            // to those URIs, the default namespace lets DataTemplate resolve, and x supplies
            // x:Type.
            parserContext.XamlTypeMapper = new System.Windows.Markup.XamlTypeMapper(new string[0]);
            parserContext.XamlTypeMapper.AddMappingProcessingInstruction("View", viewType.Namespace, viewType.Assembly.GetName().Name);
            parserContext.XamlTypeMapper.AddMappingProcessingInstruction("viewModel", viewModelType.Namespace, viewModelType.Assembly.GetName().Name);
            parserContext.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
            parserContext.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
            parserContext.XmlnsDictionary.Add("view", "View");
            parserContext.XmlnsDictionary.Add("vm", "viewModel");
            parserContext.XmlnsDictionary.Add("View", "View");
            parserContext.XmlnsDictionary.Add("viewModel", "viewModel");
            return (DataTemplate)System.Windows.Markup.XamlReader.Parse(dataTemplateXaml, parserContext);
        }

        static ViewDataTemplateAggregator()
        {
            viewModelInterface = typeof(IViewModel);
            dataTemplateProviderInterface = typeof(IViewFor<>);
        }

        protected override void OnAnalyzeNewModules(IReadOnlyList<ModuleInfo> moduleInfos)
        {
            AnalyzeModulesInternal(moduleInfos);
        }
    }

}
