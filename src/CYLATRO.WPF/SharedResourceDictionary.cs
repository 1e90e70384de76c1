using System;
using System.Collections.Generic;
using System.Windows;

namespace CYLATRO.WPF
{
    /// <summary>
    /// A resource dictionary that loads the dictionary of a Uri once and shares it with later ones of that Uri.
    /// </summary>
    public class SharedResourceDictionary : ResourceDictionary
    {
        private static readonly Dictionary<Uri, ResourceDictionary> sharedDictionaries = new Dictionary<Uri, ResourceDictionary>();
        private Uri sourceUri;

        public SharedResourceDictionary()
        {
        }

        public SharedResourceDictionary(Uri source)
        {
            Source = source;
        }

        public new Uri Source
        {
            get => sourceUri;
            set
            {
                sourceUri = value;
                if (sharedDictionaries.TryGetValue(value, out var sharedDictionary))
                {
                    MergedDictionaries.Add(sharedDictionary);
                    return;
                }

                base.Source = value;
                sharedDictionaries.Add(value, this);
            }
        }

        /// <summary>
        /// Forgets the shared dictionaries.
        /// </summary>
        public static void ClearCache()
        {
            sharedDictionaries.Clear();
        }
    }
}
