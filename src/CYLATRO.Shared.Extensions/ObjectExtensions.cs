using System;

namespace CYLATRO.Shared.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Throws an <see cref="ArgumentNullException"/> when the argument is null.
        /// </summary>
        public static void ArgumentNotNull<T>(this T argument, string argumentName) where T : class
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        /// <summary>
        /// Gives the item as an array of one.
        /// </summary>
        public static T[] YieldToArray<T>(this T item)
        {
            return new[] { item };
        }
    }
}
