namespace QuareRio.Repository.Domain
{
    using System;

    /// <summary>
    /// Base class implementing the dispose pattern for repository objects
    /// </summary>
    public abstract class Disposable : IDisposable
    {
        /// <summary>
        ///  Flag to mark disposed state of object
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Abstract Method implemented to disposed service objects 
        /// </summary>
        protected abstract void DisposeManaged();

        /// <summary>
        ///  This method is to dispose the objects
        /// </summary>
        public void Dispose()
        {
            // Dispose all managed resources.
            this.Dispose(true);

            // Take yourself off the Finalization queue to prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected method to perform Dispose Operation
        /// </summary>
        /// <param name="disposing">True to dispose , otheriwse False</param>
        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless: DisposeManaged runs at most once however
            // often Dispose is called.
            if (this._disposed == false)
            {
                // When disposing is false the call comes from a finalizer, where managed objects
                // may already be collected, so DisposeManaged is skipped.
                if (disposing == true)
                {
                    // Dispose all managed resources.
                    this.DisposeManaged();
                }
            }

            // Set even when disposing is false, so a finalizer pass also marks the object as
            // disposed.
            this._disposed = true;
        }
    }
}
