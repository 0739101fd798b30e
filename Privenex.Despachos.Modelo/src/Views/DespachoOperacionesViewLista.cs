/*
 * Row type for an operations listing, with a DisplayName caption on every property and no
 * behavior. Unlike DespachoOficializadoViewLista, its amounts are numeric. TotalPesoNeto and
 * TotalCantidad are double?, the other money and count columns are non-nullable double, and all
 * dates are DateTime?.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoOperacionesViewLista
    {
        /// <summary>
        /// The caption NroDespacho has no space or abbreviation point, unlike the Nro. Despacho
        /// caption in the sibling listings, so the header text differs between them.
        /// </summary>
        [DisplayName("NroDespacho")]
        public string NroDespacho { get; set; }
        [DisplayName("CUIT Impo/Expo")]
        public string CuitImpoExpo { get; set; }
        [DisplayName("Razon Social")]
        public string RazonSocial { get; set; }
        [DisplayName("CUIT Despachante")]
        public string CuitDespachante { get; set; }
        [DisplayName("Despachante")]
        public string Despachante { get; set; }
        /// <summary>
        /// Interno and Referencia are separate strings from NroReferenciaInterna at the end of the
        /// class; nothing here links them.
        /// </summary>
        [DisplayName("Interno")]
        public string Interno { get; set; }
        [DisplayName("Referencia")]
        public string Referencia { get; set; }
        [DisplayName("Destinacion")]
        public string Destinacion { get; set; }
        [DisplayName("Fecha Oficializado")]
        public DateTime? FechaOficializado { get; set; }
        /// <summary>
        /// HoraOficializacion keeps the time as a string apart from the FechaOficializado date, so
        /// a full timestamp needs both.
        /// </summary>
        [DisplayName("Hora Oficializacion")]
        public string HoraOficializacion { get; set; }
        [DisplayName("Aduana")]
        public string Aduana { get; set; }
        [DisplayName("Aduana Destino/Salida")]
        public string AduanaDestinoSalida { get; set; }
        [DisplayName("Pais")]
        public string Pais { get; set; }
        [DisplayName("Condicion de Venta")]
        public string CondicionVenta { get; set; }
        /// <summary>
        /// These two are nullable, so a missing weight or quantity reads null and can be told apart
        /// from a real 0.
        /// </summary>
        [DisplayName("Total Peso Neto")]
        public double? TotalPesoNeto { get; set; }
        [DisplayName("Total Cantidad")]
        public double? TotalCantidad { get; set; }
        [DisplayName("Divisa FOB")]
        public string DivisaFOB { get; set; }
        /// <summary>
        /// From MontoFOB on, amounts are non-nullable double. An unset value reads 0.0, the same as
        /// a real zero. Double arithmetic also carries binary rounding: adding 0.1 and 0.2 gives
        /// 0.30000000000000004 rather than 0.3, so totals may need rounding before display or
        /// comparison.
        /// </summary>
        [DisplayName("Monto FOB")]
        public double MontoFOB { get; set; }
        [DisplayName("FOB en Dolares")]
        public double FOBDolares { get; set; }
        [DisplayName("Base Imponible")]
        public double BaseImponible { get; set; }
        [DisplayName("Divisa Flete")]
        public string DivisaFlete { get; set; }
        [DisplayName("Monto Flete")]
        public double MontoFlete { get; set; }
        [DisplayName("Divisa Seguro")]
        public string DivisaSeguro { get; set; }
        [DisplayName("Monto Seguro")]
        public double MontoSeguro { get; set; }
        [DisplayName("Ajuste Incluir Divisa")]
        public double AjusteIncluirDivisa { get; set; }
        [DisplayName("Ajuste Deducir Divisa")]
        public double AjusteDeducirDivisa { get; set; }
        [DisplayName("Dolar")]
        public double Dolar { get; set; }
        [DisplayName("Pagado")]
        public double Pagado { get; set; }
        [DisplayName("Total Garantia")]
        public double TotalGarantia { get; set; }
        [DisplayName("Reintegro")]
        public double Reintegro { get; set; }
        [DisplayName("Valores")]
        public double Valores { get; set; }
        [DisplayName("Factoria")]
        public double Factoria { get; set; }
        [DisplayName("Via")]
        public string Via { get; set; }
        [DisplayName("Medio Transporte")]
        public string MedioTransporte { get; set; }
        [DisplayName("Guia")]
        public string Guia { get; set; }
        [DisplayName("Deposito Lugar Giro")]
        public string DepositoLugarGiro { get; set; }
        /// <summary>
        /// Dates are DateTime? and stay null when absent. FechaCarga here is a date, while the
        /// Carga column in DespachoOficializadoViewLista is a string.
        /// </summary>
        [DisplayName("Fecha Embarque")]
        public DateTime? FechaEmbarque { get; set; }
        [DisplayName("Fecha Arribo")]
        public DateTime? FechaArribo { get; set; }
        [DisplayName("Fecha Presentada")]
        public DateTime? FechaPresentada { get; set; }
        [DisplayName("Fecha Autorizada")]
        public DateTime? FechaAutorizada { get; set; }
        [DisplayName("Fecha Carga")]
        public DateTime? FechaCarga { get; set; }
        [DisplayName("Fecha Cancelada")]
        public DateTime? FechaCancelada { get; set; }
        [DisplayName("Fecha Observada")]
        public DateTime? FechaObservada { get; set; }
        /// <summary>
        /// FechaDigitalizada and FechaDigitalizacion are two independent properties with different
        /// captions; setting one does not set the other.
        /// </summary>
        [DisplayName("Fecha Digitalizada")]
        public DateTime? FechaDigitalizada { get; set; }
        [DisplayName("Manifiesto")]
        public string Manifiesto { get; set; }
        /// <summary>
        /// Bultos and PesoBultosSIM are non-nullable doubles, so a row without package data reports
        /// 0 rather than null.
        /// </summary>
        [DisplayName("Bultos")]
        public double Bultos { get; set; }
        [DisplayName("Peso Bultos SIM")]
        public double PesoBultosSIM { get; set; }
        [DisplayName("Canal")]
        public string Canal { get; set; }
        [DisplayName("Estado")]
        public string Estado { get; set; }
        [DisplayName("Vendedor Cliente")]
        public string VendedorCliente { get; set; }
        [DisplayName("Fecha Precumplido")]
        public DateTime? FechaPrecumplido { get; set; }
        [DisplayName("Fecha Cumplido")]
        public DateTime? FechaCumplido { get; set; }
        /// <summary>
        /// PostEmbarque is a string kept apart from FechaOriginalOficializacion; nothing here
        /// derives one from the other.
        /// </summary>
        [DisplayName("Post Embarque")]
        public string PostEmbarque { get; set; }
        [DisplayName("Fecha Original Oficializacion")]
        public DateTime? FechaOriginalOficializacion { get; set; }
        [DisplayName("Nro. de referencia interna")]
        public string NroReferenciaInterna { get; set; }
        [DisplayName("Fecha Digitalizacion")]
        public DateTime? FechaDigitalizacion { get; set; }
    }
}
