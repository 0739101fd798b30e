using System;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Pone el cursor de espera mientras dura el bloque using y devuelve el anterior al terminar.
    /// </summary>
    public sealed class CursorWait : IDisposable
    {
        private readonly Cursor anterior;

        public CursorWait()
        {
            anterior = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = anterior ?? Cursors.Default;
        }
    }
}
