/*
 * Holds one certification record for an item and derives the whole days left until
 * FechaVencimiento, never negative.
 */
using System;

namespace Privenex.Zaltano4.DA
{
    public class CertificacionSubitem
    {
        public int NroItem { get; set; }
        public string Tipo { get; set; }
        public string Numero { get; set; }
        public string Descripcion { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public string Catalogo { get; set; }
        public string Articulo { get; set; }

        public int DiasAVencimiento
        {
            get
            {
                var dif = FechaVencimiento - DateTime.Now;
                // The cast truncates toward zero, so 2.9 days gives 2, and any past date gives 0.
                return Math.Max(0, (int)dif.TotalDays);
            }
        }
    }
}
