/*
 * Declares the operations on the application's resources. It adds and removes resource
 * dictionaries by Uri or by instance, adds, replaces and finds named or typed resources, and
 * checks for data templates. It also switches display options: low animations, scroll duration,
 * hover images and alternating row styles.
 */
using System;
using System.Windows;

namespace CYLATRO.Wawi.Contracts.Services
{
    /// <summary>
    /// The application's resources, styles and data templates.
    /// </summary>
    public interface IResourceService
    {
        void AddResource(Uri resourceLocation);

        void RemoveResource(Uri resourceLocation);

        bool HasDataTemplateResourceForType<T>() where T : class;

        bool HasDataTemplateResourceForType(Type type);

        void ReplaceResource<T>(string resourceName, T newValue);

        object TryFindResource(Type associatedType);

        object TryFindResource(string resourceName);

        void AddResource<T>(string resourceName, T value);

        void ActivateLowAnimations();

        void SetScrollAnimationDuration(int durationInMilliseconds);

        void ShowArtikellisteHoverImage(bool showArtikellisteHoverImage);

        void UseAlternatingRowStyle(bool useAlternatingRowStyle);

        void AddResource(ResourceDictionary resource);
    }
}
