/*
 * Checks which assembly files the Wawi module sources pick from a folder, using a fresh temporary
 * folder of empty files for each test; the expected sequences fix both the set and the order.
 */
using System;
using System.IO;
using System.Linq;
using CYLATRO.Wawi;
using cylatroDatabase;
using Xunit;

namespace CYLATRO.Wawi.Tests
{
    public sealed class ModuleSourceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ModuleSourceTests()
        {
            Directory.CreateDirectory(folder);
            // Helpers and Unrelated are written too but appear in no expected list, so both
            // sources must skip them.
            foreach (var file in new[]
            {
                "CYLATRO.Wawi.Shared.CoreModule.dll", "CYLATRO.Wawi.Shared.Helpers.dll", "CYLATRO.Wawi.Account.dll",
                "CYLATRO.Wawi.ListView.dll", "CYLATRO.Wawi.Amazon.Repricer.Verwaltung.dll", "Unrelated.dll"
            })
            {
                File.WriteAllText(Path.Combine(folder, file), string.Empty);
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so each test's
        /// folder is removed.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WawiModuleSourceYieldsEachListedFileThatIsThereOnce()
        {
            var modules = new WawiModuleSource(folder, WawiVersion.Version).GetModules().Select(module => module.FileName);

            Assert.Equal(
                new[] { "CYLATRO.Wawi.Shared.CoreModule.dll", "CYLATRO.Wawi.Account.dll", "CYLATRO.Wawi.ListView.dll", "CYLATRO.Wawi.Amazon.Repricer.Verwaltung.dll" }
                    .Select(file => Path.Combine(folder, file)),
                modules);
        }

        [Fact]
        public void NonUiWawiModuleSourceLeavesOutTheUiModules()
        {
            // Compares bare file names here, where the previous test compares full paths under the
            // folder. Only the ListView module is missing compared with the first test's list.
            var modules = new NonUiWawiModuleSource(folder, WawiVersion.Version).GetModules().Select(module => Path.GetFileName(module.FileName));

            Assert.Equal(
                new[] { "CYLATRO.Wawi.Shared.CoreModule.dll", "CYLATRO.Wawi.Account.dll", "CYLATRO.Wawi.Amazon.Repricer.Verwaltung.dll" },
                modules);
        }
    }
}
