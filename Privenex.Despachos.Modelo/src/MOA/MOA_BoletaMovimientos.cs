/*
 * Holds one movement row for a boleta and converts it into a DepositosAfectaciones record,
 * renaming the fields on the way.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System;

namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_BoletaMovimientos
    {
        public string NumeroBoleta { get; set; }
        public string Aduana { get; set; }
        public string Destinacion { get; set; }
        public DateTime? Afectacion { get; set; }
        public DateTime? FechaAcreditacion { get; set; }
        public string CuitImpoExpo { get; set; }
        public string CuitDsp { get; set; }
        public string DescDsp { get; set; }
        public string DescImEx { get; set; }
        public decimal? MontoPagoAfectado { get; set; }
        
        /// <summary>
        /// Copies all ten properties across, passing nullable dates and the amount through
        /// unchanged. Aduana becomes AduanaBoleta, the short CUIT and description names become the
        /// spelled-out ones, and Destinacion is written to MedioPagoAfectacion, so renaming either
        /// side must keep that pairing.
        /// </summary>
        public DepositosAfectaciones ToDepositosAfectaciones(){
            return new DepositosAfectaciones()
            {
                NumeroBoleta=NumeroBoleta,
                AduanaBoleta=Aduana,
                FechaAfectacion=Afectacion,
                FechaAcreditacion=FechaAcreditacion,
                CuitImportadorExportador=CuitImpoExpo,
                CuitDespachante=CuitDsp,
                DescripcionDespachante=DescDsp,
                DescripcionImportadorExportador = DescImEx,
                MontoPagoAfectado =MontoPagoAfectado,
                MedioPagoAfectacion=Destinacion,

            };
        }

    }
}
