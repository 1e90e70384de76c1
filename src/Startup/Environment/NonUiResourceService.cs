/*
 * Stands in for the resource service when no WPF user interface runs. Every method that adds,
 * removes, replaces or configures resources does nothing, and both lookups return null. Both
 * data-template checks return true.
 */
using CYLATRO.Wawi.Contracts.Services;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Runtime;

namespace CYLATRO.Wawi.Startup.Environment
{
	[SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:Elementreihenfolge muss eingehalten werden", Justification = "Interfacemethoden werden 1:1 nach Vorlage implementiert.")]
	public sealed class NonUiResourceService : IResourceService
	{
		public void AddResource(Uri resourceLocation)
		{
		}

		public void RemoveResource(Uri resourceLocation)
		{
		}

		public bool HasDataTemplateResourceForType<T>() where T : class
		{
			// Returns true even though TryFindResource(Type) here returns null, so the two no
			// longer agree as they do in the WPF implementation.
			return true;
		}

		public bool HasDataTemplateResourceForType(Type type)
		{
			return true;
		}

		public void ReplaceResource<T>(string resourceName, T newValue)
		{
		}

		public object TryFindResource(Type associatedType)
		{
			return null;
		}

		public object TryFindResource(string resourceName)
		{
			return null;
		}

		public void AddResource<T>(string resourceName, T value)
		{
		}

		public void ActivateLowAnimations()
		{
		}

		public void SetScrollAnimationDuration(int durationInMilliseconds)
		{
		}

		public void ShowArtikellisteHoverImage(bool showArtikellisteHoverImage)
		{
		}

		public void UseAlternatingRowStyle(bool useAlternatingRowStyle)
		{
		}

		public void InitializeApplicationStyle(bool useDevExpress)
		{
		}

		public void AddResource(ResourceDictionary resource)
		{
		}
	}
}
