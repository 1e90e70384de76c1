/*
 * Turns a list of file entries under a base folder into module descriptions. GetModules expands
 * each entry through FindFiles, drops repeated paths regardless of case and wraps each path in a
 * ModuleInfo. A plain entry counts only when its file exists. A wildcard entry is matched in its
 * folder and sorted. Subclasses supply the folder, version and list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// The modules of a list of files in a base folder; an entry with <c>*</c> stands for every file of that pattern.
    /// </summary>
    public abstract class ModuleFilelistSource : IModuleSource
    {
        private readonly string basePath;
        private readonly IList<string> moduleFiles;

        protected ModuleFilelistSource(string basePath, Version version, IList<string> moduleFiles)
        {
            this.basePath = basePath;
            this.moduleFiles = moduleFiles;
            Version = version;
        }

        public Version Version { get; }

        public IEnumerable<ModuleInfo> GetModules()
        {
            // Distinct keeps the first occurrence. Given the entries "A.dll" and "*.dll", A.dll
            // stays first and the wildcard adds only the other files. ToList searches the disk
            // once, on each call.
            return moduleFiles
                .SelectMany(FindFiles)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(file => new ModuleInfo(file))
                .ToList();
        }

        private IEnumerable<string> FindFiles(string moduleFile)
        {
            var path = Path.Combine(basePath, moduleFile);
            // A missing file or folder yields nothing rather than an error.
            if (!path.Contains("*"))
            {
                return File.Exists(path) ? new[] { path } : new string[0];
            }

            var folder = Path.GetDirectoryName(path);
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder, Path.GetFileName(path)).OrderBy(file => file)
                : Enumerable.Empty<string>();
        }
    }
}
