/*
 * Holds one row of a pending-batch listing. Besides the stored fields, it derives a read-only
 * BankAndreani column from the integer Estado.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class LotePendiente
    {
        public string Despachante { get; set; }
        [Display(Name = "Cuit Despachante")]
        public string CuitDespachante { get; set; }
        [Display(Name = "Nro. Lote")]
        public int NroLote { get; set; }
        [Display(Name = "Fecha Creacion")]
        public DateTime FechaCreacion { get; set; }
        [Display(Name = "Cantidad Guias")]
        public int CantidadGuias { get; set; }
        public int Demora { get; set; }
        public int Estado { get; set; }
        [Display(Name = "Nro. Pre Lote")]
        public string NroPreLote { get; set; }
        [Display(Name = "Id Envio")]
        public string IdEnvio { get; set; }
        /// <summary>
        /// Has no setter and is recomputed on every read, so it always matches Estado. For example,
        /// Estado 2 gives "Andreani", 10 gives "Bank", and 0 or any other value gives an empty
        /// string.
        /// </summary>
        [Display(Name = "Bank/Andreani")]
        public string BankAndreani
        {
            get
            {
                if (Estado == 2)
                {
                    return "Andreani";
                }
                else if (Estado == 10)
                {
                    return "Bank";
                }
                else
                {
                    return ""; // En cualquier otro estado, se deja en blanco
                }               

            }
        }
    }
}
