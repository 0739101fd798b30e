/*
 * Kinds of received document: SIMI and ImpoDefinitivo come from the import queue, Expo from the
 * export queue.
 */
using System.ComponentModel;

namespace Privenex.LibWebServiceSelderix
{
    public enum TipoXML
    {
        SIMI,
        [Description("Impo Definitiva")]
        ImpoDefinitivo,
        Expo
    }
}
