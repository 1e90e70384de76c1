using System;

namespace CYLATRO.Wawi.ViewAggregation
{
    /// <inheritdoc />
    /// <summary>
    ///     Stellt die Annahme dar, dass ein anzuzeigendes View mehrfach im Programm vorhanden ist.
    /// </summary>
    internal sealed class MultipleViewDefinitionException : Exception
    {
        /// <summary>
        /// The three standard exception constructors. Only the message and inner exception are
        /// stored; nothing else.
        /// </summary>
        public MultipleViewDefinitionException()
        {
        }

        public MultipleViewDefinitionException(string message) : base(message)
        {
        }

        public MultipleViewDefinitionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
