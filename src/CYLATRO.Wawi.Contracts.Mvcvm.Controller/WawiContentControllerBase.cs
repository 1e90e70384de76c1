using System;
using System.Collections.Generic;
using CYLATRO.Infrastructure.Shared;

namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    /// <summary>
    /// The base of a controller that owns a view model.
    /// </summary>
    public abstract class WawiContentControllerBase<TViewModel> : ICloseAware, IDisposable
    {
        public TViewModel ViewModel { get; protected set; }

        public void Close()
        {
            OnClosing();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the field and tells whether its value changed.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            return true;
        }

        protected virtual void OnClosing()
        {
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }
}
