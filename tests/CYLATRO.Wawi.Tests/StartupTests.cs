/*
 * Exercises the startup infrastructure: the bootstrapper's run and shutdown order with a fixed
 * module list, constructor injection by the service pool, and the analyzer's filtering of modules
 * it has already seen. Small recording fakes stand in for the module source, the UI-thread
 * provider and the analyzer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Infrastructure.Startup;
using CYLATRO.Shared.Threading;
using Xunit;

namespace CYLATRO.Wawi.Tests
{
    public sealed class StartupTests
    {
        private sealed class ModuleSource : IModuleSource
        {
            /// <summary>
            /// Both entries point at assemblies the test already references, so loading from these
            /// paths can succeed.
            /// </summary>
            public readonly ModuleInfo[] Modules =
            {
                new ModuleInfo(typeof(CYLATRO.Data.DataGateway.WawiDataStartup).Assembly.Location),
                new ModuleInfo(typeof(Unity.IUnityContainer).Assembly.Location)
            };

            public IEnumerable<ModuleInfo> GetModules() => Modules;
        }

        private sealed class RecordingPlatformProvider : IPlatformProvider
        {
            public int Calls { get; private set; }

            /// <summary>
            /// Runs the action inline on the calling thread and counts the call.
            /// </summary>
            public void OnUIThread(Action action)
            {
                Calls++;
                action();
            }
        }

        private sealed class RecordingAnalyzer : ModuleAnalyzerBase
        {
            public List<ModuleInfo[]> Passed { get; } = new List<ModuleInfo[]>();

            protected override void OnAnalyzeNewModules(IReadOnlyList<ModuleInfo> moduleInfos)
            {
                Passed.Add(moduleInfos.ToArray());
            }
        }

        public interface IGreeting
        {
        }

        public interface IFarewell
        {
        }

        public sealed class Greeting : IGreeting
        {
        }

        public sealed class Farewell : IFarewell
        {
        }

        public sealed class Visitor
        {
            public Visitor(IGreeting greeting, IFarewell farewell)
            {
                Greeting = greeting;
                Farewell = farewell;
            }

            public IGreeting Greeting { get; }

            public IFarewell Farewell { get; }
        }

        [Fact]
        public void RunRaisesBeforeModuleInitializationThenLoadsAndAnnouncesEachModuleOnce()
        {
            var source = new ModuleSource();
            var provider = new RecordingPlatformProvider();
            var bootstrapper = new Bootstrapper();
            var announced = new List<ModuleInfo>();
            int? loadedBeforeInitialization = null;
            // The handler runs before modules are initialized; taking the module service here lets
            // the test see zero loaded modules and subscribe before the first completion is
            // announced.
            bootstrapper.BeforeModuleInitialization += (sender, e) =>
            {
                var moduleService = e.ServicePool.CreateInstance<IModuleService>();
                loadedBeforeInitialization = moduleService.LoadedModules.Count;
                moduleService.LoadModuleCompleted += (s, args) => announced.Add(args.ModuleInfo);
            };

            bootstrapper.Run(source, provider);
            // The test expects this call to reach the provider passed to Run, which is why Calls
            // must end at 1.
            ExecuteAction.OnUIThread(() => { });
            bootstrapper.ShutDown();

            Assert.Equal(0, loadedBeforeInitialization);
            Assert.Equal(source.Modules, announced);
            // Each announced module must carry the assembly loaded from its own file.
            Assert.All(announced, module => Assert.Equal(module.FileName, module.Assembly.Location));
            Assert.Equal(1, provider.Calls);
        }

        [Fact]
        public void CreateInstanceInjectsRegisteredInstancesAndTypes()
        {
            using (var servicePool = new ServicePool())
            {
                var greeting = new Greeting();
                servicePool.RegisterTypeInstance<IGreeting>(greeting);
                servicePool.RegisterType<IFarewell, Farewell>();

                // The pool fills both of Visitor's constructor parameters: it passes the
                // registered instance as is and creates a new object for the registered type.
                var visitor = servicePool.CreateInstance<Visitor>();

                Assert.Same(greeting, visitor.Greeting);
                Assert.IsType<Farewell>(visitor.Farewell);
            }
        }

        [Fact]
        public void ModuleAnalyzerPassesEachModuleOnOnlyOnce()
        {
            var first = new ModuleInfo("First.dll");
            var second = new ModuleInfo("Second.dll");
            var analyzer = new RecordingAnalyzer();

            analyzer.AnalyzeModules(new[] { first });
            // The second and third calls repeat the first and second modules. The two expected
            // batches mean repeats are dropped, and a call with nothing new must not reach
            // OnAnalyzeNewModules at all.
            analyzer.AnalyzeModules(new[] { first, second });
            analyzer.AnalyzeModules(new[] { second });

            Assert.Equal(new[] { new[] { first }, new[] { second } }, analyzer.Passed);
        }
    }
}
