/*
 * Wraps a DevExpress save-file dialog service behind the application's own interface. Filter,
 * default extension, default file name and title are forwarded straight to the wrapped service, so
 * both objects share that state. Only the switch that controls appending the extension is held
 * locally. After ShowDialog has run, GetSelectedFile reads the chosen path from the wrapped
 * service. When that switch is on and a default extension is set, it appends the extension unless
 * the path already ends with it.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using DevExpress.Mvvm;
using JetBrains.Annotations;
using CYLATRO.Wawi.Contracts.FileSystem;

namespace CYLATRO.Wawi.FileSystem
{
   /// <summary>
   /// Dienst dialoggestützter Operationen
   /// </summary>
   public sealed class FileSaveDialogService : IFileSaveDialogService
   {
      /// <summary>
      /// Interner SaveFileDialog
      /// </summary>
      private readonly ISaveFileDialogService _saveFileDialogService;
      
      /// <summary>
      /// Interner Checkwert für <see cref="FileSaveDialogService.AlwaysAddDefaultExtension"/>
      /// </summary>
      private bool _alwaysAddDefaultExt;

      /// <summary>
      /// Initialisiert die Klasse <see cref="FileSaveDialogService"/>.
      /// </summary>
      /// <param name="saveFileDialogService">Implementierung des SaveFileDialogService</param>
      /// <exception cref="ArgumentNullException">Parameter <paramref name="saveFileDialogService"/> ist null</exception>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public FileSaveDialogService([NotNull] ISaveFileDialogService saveFileDialogService)
      {
         // A null dialog service is rejected at construction, so every later member can use the
         // field without checks.
         if (saveFileDialogService == null)
            throw new ArgumentNullException(nameof(saveFileDialogService));

         _saveFileDialogService = saveFileDialogService;
      }

      /// <summary>
      /// Konstruiert den Dateinamen mit Extension
      /// </summary>
      /// <param name="fileName">Vorraussichtlicher Dateiname</param>
      /// <param name="extension">Der Dateiextension</param>
      /// <returns>Der Dateiname auf <paramref name="fileName"/> endung mit Dateiextension <paramref name="fileName"/>`.`<paramref name="extension"/></returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private string BuildFileNameWithDefaultExt(string fileName, string extension)
      {
         // Path.GetExtension returns the last extension with its leading dot, so the comparison
         // adds a dot, and case is ignored. With extension "csv", "Data.CSV" stays unchanged,
         // while "report.txt" becomes "report.txt.csv", since only the final extension is checked.
         if (!string.Equals(Path.GetExtension(fileName), $".{extension}", StringComparison.InvariantCultureIgnoreCase))
         {
            // The appended text is read from DefaultExt rather than the extension parameter; the
            // only caller passes DefaultExt, so both agree.
            fileName = $"{fileName}.{DefaultExt}";
         }
         return fileName;
      }
      
      #region IFileSaveDialogService
      /// <inheritdoc/>
      public string Filter
      {
         // Getter and setter forward to the wrapped service and no copy is kept here, so values
         // set on either object are seen by both.
         [MethodImpl(MethodImplOptions.NoInlining)] get => _saveFileDialogService.Filter;
         [MethodImpl(MethodImplOptions.NoInlining)] set => _saveFileDialogService.Filter = value;
      }

      /// <inheritdoc/>
      public string DefaultExt
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get => _saveFileDialogService.DefaultExt;
         [MethodImpl(MethodImplOptions.NoInlining)] set => _saveFileDialogService.DefaultExt = value;
      }

      /// <inheritdoc/>
      public string DefaultFileName
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get => _saveFileDialogService.DefaultFileName;
         [MethodImpl(MethodImplOptions.NoInlining)] set => _saveFileDialogService.DefaultFileName = value;
      }

      /// <inheritdoc/>
      public string Title
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get => _saveFileDialogService.Title;
         [MethodImpl(MethodImplOptions.NoInlining)] set => _saveFileDialogService.Title = value;
      }
      
      /// <inheritdoc/>
      public bool AlwaysAddDefaultExtension
      {
         [MethodImpl(MethodImplOptions.NoInlining)] get => _alwaysAddDefaultExt;
         [MethodImpl(MethodImplOptions.NoInlining)] set => _alwaysAddDefaultExt = value;
      }

      /// <inheritdoc/>
      public string ListLayoutFileExtension => "listlayout";
      
      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public FileInfo GetSelectedFile()
      {
         // A null File on the wrapped service yields null instead of a FileInfo, so callers must
         // check the result.
         if (_saveFileDialogService.File != null)
         {
            var fileName = _saveFileDialogService.GetFullFileName();

            // Both conditions are needed, because with an empty DefaultExt the builder would turn
            // "report" into "report." by appending a dot plus the extension.
            if (AlwaysAddDefaultExtension &&
                !string.IsNullOrEmpty(DefaultExt))
            {
               fileName = BuildFileNameWithDefaultExt(fileName, DefaultExt);
            }

            // FileInfo only wraps the path, so the chosen file need not exist yet.
            return new FileInfo(fileName);
         }

         return null;
      }

      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool ShowDialog(string directoryName, string fileName) => _saveFileDialogService.ShowDialog(null, directoryName, fileName);

      /// <inheritdoc/>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool ShowDialog() => ShowDialog(string.Empty, DefaultFileName);
      #endregion // IFileSaveDialogService
   }
}
