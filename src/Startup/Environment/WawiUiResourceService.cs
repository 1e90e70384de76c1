/*
 * Manages application-wide WPF resources and the DevExpress theme for the interactive client.
 * Constructing an instance caps the animation frame rate by render tier, applies the theme at most
 * once per process, and prepares grid layout serialization settings. The resource methods then act
 * on Application.Current.Resources: dictionaries are merged in or removed by Source URI, and
 * lookups go through Application.TryFindResource. Each setting method replaces its named value
 * when a lookup finds it and adds it otherwise.
 */
using System;
using System.Runtime;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DevExpress.Data;
using DevExpress.Images;
using DevExpress.Office;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.SpellChecker;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors.Flyout;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.RichEdit;
using CYLATRO.Wawi.Contracts.Services;
using CYLATRO.WPF;

namespace CYLATRO.Wawi.Startup.Environment
{
	public sealed class WawiUiResourceService : IResourceService
	{
		#region #Fields

		/// <summary>
		/// _sync guards the one-time theme setup, and _useDevExpress becomes true once that setup
		/// has run.
		/// </summary>
		private static readonly object _sync;
		private static bool _useDevExpress;
		#endregion

		#region #Properties

		/// <summary>
		/// Null when no WPF Application exists; MergedDictionaries access on it then throws.
		/// </summary>
		private ResourceDictionary ApplicationResourceDictionary => Application.Current?.Resources;
		#endregion

		#region #Constructors

		public WawiUiResourceService()
		{
			// WPF accepts one metadata override per type, so on render tiers 0 to 2 the frame rate
			// can be set only by the first instance.
			SetMaxFrameRate();
			InitializeApplicationStyle();
			CYLATRO.Wawi.Mvvm.DataList.GridControl.GridControlLayoutSerializationSettings.EnsureSettingsInitialized();
		}

		static WawiUiResourceService()
		{
			_useDevExpress = false;
			_sync = new object();
		}
		#endregion

		#region #Methods

		public void AddResource(ResourceDictionary appendResource)
		{
			ApplicationResourceDictionary.MergedDictionaries.Add(appendResource);
		}

		public bool HasDataTemplateResourceForType<T>() where T : class
		{
			return HasDataTemplateResourceForType(typeof(T));
		}

		public bool HasDataTemplateResourceForType(Type type)
		{
			// True when a template keyed by the type is reachable through the application lookup,
			// which also searches merged and theme dictionaries.
			return TryFindResource(type) != null;
		}

		public object TryFindResource(Type associatedType)
		{
			// DataTemplateKey is the key WPF gives implicit data templates, so this finds
			// templates declared with DataType and no x:Key.
			var dataTemplateKey = new DataTemplateKey(associatedType);
			return Application.Current.TryFindResource(dataTemplateKey);
		}

		public object TryFindResource(string resourceName)
		{
			return Application.Current.TryFindResource(resourceName);
		}

		public void AddResource<T>(string resourceName, T value)
		{
			// ResourceDictionary.Add throws when the key already exists in this dictionary. For
			// that reason the setting methods below look the key up first and use ReplaceResource
			// when it is found.
			Application.Current.Resources.Add(resourceName, value);
		}

		public void ActivateLowAnimations()
		{
			var uri = new Uri("Themes/Animations.low.xaml", UriKind.Relative);
			// Removing before adding keeps a single copy of the low-animation dictionary and moves
			// it to the end of MergedDictionaries, where later dictionaries win lookups.
			RemoveResource(uri);
			AddResource(uri);
		}

		public void SetScrollAnimationDuration(int durationInMilliseconds)
		{
			// Example: 250 becomes a Duration of 0.25 seconds stored under
			// GridScrollAnimationDuration.
			var duration = new Duration(TimeSpan.FromMilliseconds(durationInMilliseconds));
			if (TryFindResource("GridScrollAnimationDuration") != null)
			{
				ReplaceResource("GridScrollAnimationDuration", duration);
				return;
			}

			AddResource("GridScrollAnimationDuration", duration);
		}

		public void ShowArtikellisteHoverImage(bool showArtikellisteHoverImage)
		{
			if (TryFindResource("ShowProductListHoverImage") != null)
			{
				ReplaceResource("ShowProductListHoverImage", showArtikellisteHoverImage);
				return;
			}

			AddResource("ShowProductListHoverImage", showArtikellisteHoverImage);
		}

		public void UseAlternatingRowStyle(bool useAlternatingRowStyle)
		{
			if (TryFindResource("UseAlternatingRowStyle") != null)
			{
				ReplaceResource("UseAlternatingRowStyle", useAlternatingRowStyle);
				return;
			}

			AddResource("UseAlternatingRowStyle", useAlternatingRowStyle);
		}

		public void ReplaceResource<T>(string resourceName, T newValue)
		{
			// The indexer adds or overwrites in the top-level dictionary; a value found only in a
			// merged dictionary is shadowed by this entry, not changed.
			Application.Current.Resources[resourceName] = newValue;
		}


		private static void SetMaxFrameRate()
		{
			// RenderCapability.Tier carries the tier in its high word, so 1 << 16 (65536) is tier
			// 1 and 2 << 16 (131072) is tier 2. The plain 1 and 2 map to the same rates. Tier 0
			// gets 10 frames per second, tier 1 gets 20 and tier 2 gets 30. Any other value keeps
			// the WPF default.
			switch (RenderCapability.Tier)
			{
				case 0:
					Timeline.DesiredFrameRateProperty.OverrideMetadata
					(
						typeof (Timeline),
						new PropertyMetadata(10)
					);
					break;
				case 1:
				case 1 << 16:
					Timeline.DesiredFrameRateProperty.OverrideMetadata
					(
						typeof (Timeline),
						new PropertyMetadata(20)
					);
					break;
				case 2:
				case 2 << 16:
					Timeline.DesiredFrameRateProperty.OverrideMetadata
					(
						typeof (Timeline),
						new PropertyMetadata(30)
					);
					break;
			}
		}

		public void AddResource(Uri resourceLocation)
		{
			var dictionary = new SharedResourceDictionary()
			{
				Source = resourceLocation
			};
			// Appended last, so its keys take precedence over dictionaries merged earlier.
			ApplicationResourceDictionary.MergedDictionaries.Add(dictionary);
		}

		public void RemoveResource(Uri resourceLocation)
		{
			// Removes only the first merged dictionary whose Source equals the URI; nothing
			// happens when none matches.
			var rd = ApplicationResourceDictionary.MergedDictionaries.FirstOrDefault(r => r.Source == resourceLocation);
			if (rd != null)
			{
				ApplicationResourceDictionary.MergedDictionaries.Remove(rd);
			}
		}
		#endregion

		#region Styles/Themes

		private static void InitializeApplicationStyle()
		{
			// The theme name is set on every construction, before the once-only guard.
			SetDevExpressTheme();

			if (!_useDevExpress)
			{
				lock (_sync)
				{
					// When no Application exists yet, the method returns without setting the flag,
					// so a later instance tries again.
					if (_useDevExpress || Application.Current == null)
					{
						return;
					}
					InitializeTheme(ApplicationThemeHelper.ApplicationThemeName);
					_useDevExpress = true;
					// The application theme dictionary is merged only after the DevExpress theme
					// types are prepared.
					Application.Current.Resources.MergedDictionaries.Add(new SharedResourceDictionary(new Uri("WawiApplicationTheme.xaml", UriKind.Relative)));
				}
			}
		}

		public static void SetDevExpressTheme()
		{
			ApplicationThemeHelper.ApplicationThemeName = "Office2016WhiteSE";
		}

		private static void InitializeTheme(string applicationThemeName)
		{
			// Runs the static constructors of the exported types in these DevExpress assemblies,
			// then sets the theme name on a throwaway instance of each listed control. As a
			// result, this type setup and theme assignment happen here at startup and not when a
			// control is first shown.
			LoadAssemblyTypes(typeof(ImageSelectorExtension).Assembly);
			LoadAssemblyTypes(typeof(RichEditSpellChecker).Assembly);
			LoadAssemblyTypes(typeof(ImagesAssemblyLoader).Assembly);
			LoadAssemblyTypes(typeof(AzureCompatibility).Assembly);
			LoadAssemblyTypes(typeof(AsyncListDataControllerHelper).Assembly);
			LoadAssemblyTypes(typeof(RibbonControl).Assembly);
			LoadAssemblyTypes(typeof(RichEditControl).Assembly);
			LoadAssemblyTypes(typeof(ComboBoxEdit).Assembly);
			LoadAssemblyTypes(typeof(GridControl).Assembly);
			LoadAssemblyTypes(typeof(LayoutControl).Assembly);

			// DockLayoutManager is disposable, so it is released at once; the other throwaway
			// controls are simply left for collection.
			using (var layoutManager = new DockLayoutManager())
			{
				ThemeManager.SetThemeName(layoutManager, applicationThemeName);
			}
			ThemeManager.SetThemeName(new DocumentGroup(), applicationThemeName);
			ThemeManager.SetThemeName(new LayoutPanel(), applicationThemeName);
			ThemeManager.SetThemeName(new DXTabControl(), applicationThemeName);
			ThemeManager.SetThemeName(new LayoutControl(), applicationThemeName);
			ThemeManager.SetThemeName(new GridControl(), applicationThemeName);
			ThemeManager.SetThemeName(new TableView(), applicationThemeName);
			ThemeManager.SetThemeName(new FlyoutControl(), applicationThemeName);
			ThemeManager.SetThemeName(new ListBoxEdit(), applicationThemeName);
			ThemeManager.SetThemeName(new TextEdit(), applicationThemeName);
			ThemeManager.SetThemeName(new SimpleButton(), applicationThemeName);
			ThemeManager.SetThemeName(new ButtonEdit(), applicationThemeName);
			ThemeManager.SetThemeName(new BarManager(), applicationThemeName);
			ThemeManager.SetThemeName(new ImageEdit(), applicationThemeName);
			ThemeManager.SetThemeName(new GridColumn(), applicationThemeName);
			ThemeManager.SetThemeName(new ComboBoxEdit(), applicationThemeName);
			ThemeManager.SetThemeName(new RichEditControl(), applicationThemeName);
			ThemeManager.SetThemeName(new RibbonControl(), applicationThemeName);
		}

		private static void LoadAssemblyTypes(System.Reflection.Assembly assembly)
		{
			var assemblyTypes = assembly.GetExportedTypes();
			foreach (var type in assemblyTypes)
			{
				// A static constructor runs at most once, so types that are already initialized
				// are skipped at no cost. GetExportedTypes covers only public types.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			}
		}
		#endregion
	}
}
