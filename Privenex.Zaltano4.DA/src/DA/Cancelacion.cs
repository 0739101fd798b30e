/*
 * Wraps a CancellationTokenSource that can be cancelled repeatedly. Each Cancelar cancels the
 * current token, then disposes and replaces the source. Callers must therefore read Token again
 * after every cancellation to get an uncancelled one.
 */
using System;
using System.Threading;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Permite la cancelación de operaciones asíncronas
    /// </summary>
    public class Cancelacion : IDisposable
    {
        private CancellationTokenSource cts = new CancellationTokenSource();

        #region Propiedades
        /// <summary>
        /// Obtiene el token de calcenlación
        /// </summary>
        public CancellationToken Token
        {
            get
            {
                return cts.Token;
            }
        }
        #endregion

        #region Metodos publicos

        /// <summary>
        /// Cancela la operación
        /// </summary>
        public void Cancelar()
        {
            try
            {
                cts.Cancel();
            }
            finally
            {
                // Replacing the source in finally keeps the object usable even if a registered
                // callback throws during Cancel. Tokens already handed out stay cancelled.
                cts.Dispose();
                cts = new CancellationTokenSource();
            }
        }
        #endregion


        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only the current source is disposed here, since earlier ones were disposed
                    // by Cancelar.
                    cts.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

    }
}
