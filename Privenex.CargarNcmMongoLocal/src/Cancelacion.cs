/*
 * Hands out a cancellation token that can be cancelled and then reset: Cancelar signals the
 * current token and swaps in a new source.
 */
using System;
using System.Threading;

namespace Privenex.CargarNcmMongoLocal;

public class Cancelacion : IDisposable
{
    /// <summary>
    /// Replaced by each Cancelar, so it changes over the object's lifetime.
    /// </summary>
    CancellationTokenSource cts = new CancellationTokenSource();

    /// <summary>
    /// Read this again after Cancelar: a token taken earlier stays cancelled, while this returns a
    /// new uncancelled one.
    /// </summary>
    public CancellationToken Token { get { return cts.Token; } }
    public void Cancelar()
    {
        try
        {
            // The finally block still installs a new source if a registered callback throws during
            // Cancel.
            cts.Cancel();
        }
        finally
        {
            cts.Dispose();
            cts = new CancellationTokenSource();
        }
    }

    #region IDisposable
    private bool disposedValue;
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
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
