/*
 * One record per dispatch, keyed by NroDespacho alone, holding FechaReady as text and an int
 * Timestamp.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class FechasReadyPendientes
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public string FechaReady { get; set; }
        public int Timestamp { get; set; }
    }

}
