/*
 * Main row type for the official declaration listing, with a DisplayName caption on every property
 * and one constructor. The constructor sets five text columns to empty strings; every other string
 * starts null, so consumers must handle null on those but not on the five. Money, weight and
 * quantity columns are kept as text, unlike DespachoOperacionesViewLista, which types the matching
 * fields as double.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoOficializadoViewLista
    {
        [DisplayName("Nro. de referencia interna")]
        public string NroReferenciaInterna { get; set; }
        [DisplayName("Identificador Propio")]
        public string IdentificadorPropio { get; set; }
        [DisplayName("Nro. Despacho")]
        public string NroDespacho { get; set; }
        [DisplayName("Estado")]
        public string Estado { get; set; }
        [DisplayName("Canal")]
        public string Canal { get; set; }
        [DisplayName("DJAI")]
        public string DJAI { get; set; }
        [DisplayName("Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        /// <summary>
        /// HoraOfic holds the time as a separate string while FechaOficializacion is a DateTime?,
        /// so a full timestamp has to be put together from both.
        /// </summary>
        [DisplayName("Hora Ofic.")]
        public string HoraOfic { get; set; }
        [DisplayName("CUIT Impo/Expo")]
        public string CUITImpoExpo { get; set; }
        [DisplayName("Impo/Expo")]
        public string ImpoExpo { get; set; }
        [DisplayName("CUIT Despachante")]
        public string CUITDespachante { get; set; }
        [DisplayName("Despachante")]
        public string Despachante { get; set; }
        [DisplayName("Destinacion")]
        public string Destinacion { get; set; }
        [DisplayName("Tipo")]
        public string Tipo { get; set; }
        [DisplayName("Aduana")]
        public string Aduana { get; set; }
        [DisplayName("Aduana Dest/Salida")]
        public string AduanaDestSalida { get; set; }
        [DisplayName("Pais")]
        public string Pais { get; set; }
        [DisplayName("Condicion Venta")]
        public string CondicionVenta { get; set; }
        /// <summary>
        /// TotalPesoNeto through Factoria are strings, so no numeric format, culture or range is
        /// enforced. Summing or sorting them needs parsing first, and an empty or non-numeric value
        /// is not rejected here.
        /// </summary>
        [DisplayName("Total Peso Neto")]
        public string TotalPesoNeto { get; set; }
        [DisplayName("Total Cantidad")]
        public string TotalCantidad { get; set; }
        [DisplayName("Divisa FOB")]
        public string DivisaFOB { get; set; }
        [DisplayName("Monto FOB")]
        public string MontoFOB { get; set; }
        [DisplayName("FOB Dolares")]
        public string FOBDolares { get; set; }
        [DisplayName("Base Imponible")]
        public string BaseImponible { get; set; }
        [DisplayName("Divisa Flete")]
        public string DivisaFlete { get; set; }
        [DisplayName("Monto Flete")]
        public string MontoFlete { get; set; }
        [DisplayName("Divisa Seguro")]
        public string DivisaSeguro { get; set; }
        [DisplayName("Monto Seguro")]
        public string MontoSeguro { get; set; }
        [DisplayName("Ajuste a incluir en divisa")]
        public string AjusteIncluirDivisa { get; set; }
        [DisplayName("Ajuste a deducir en divisa")]
        public string AjusteDeducirDivisa { get; set; }
        [DisplayName("Dolar")]
        public string Dolar { get; set; }
        [DisplayName("Pagado")]
        public string Pagado { get; set; }
        [DisplayName("Total Garantia")]
        public string TotalGarantia { get; set; }
        [DisplayName("Reintegro")]
        public string Reintegro { get; set; }
        [DisplayName("Valores")]
        public string Valores { get; set; }
        [DisplayName("Factoria")]
        public string Factoria { get; set; }
        [DisplayName("Via Transporte")]
        public string ViaTransporte { get; set; }
        [DisplayName("Medio de Transporte")]
        public string MedioTransporte { get; set; }
        [DisplayName("Guia")]
        public string Guia { get; set; }
        [DisplayName("Deposito/Lugar de giro")]
        public string DepositoLugarGiro { get; set; }
        /// <summary>
        /// All dates from here on are DateTime? and stay null when not set; the constructor gives
        /// them no default.
        /// </summary>
        [DisplayName("Fecha de Embarque")]
        public DateTime? FechaEmbarque { get; set; }
        [DisplayName("Fecha de Arribo")]
        public DateTime? FechaArribo { get; set; }
        [DisplayName("Fecha Presentada")]
        public DateTime? FechaPresentada { get; set; }
        [DisplayName("Fecha Atorizacion Retiro")]
        public DateTime? FechaAutorizacionRetiro { get; set; }
        [DisplayName("Fecha Atorizacion Reintegro")]
        public DateTime? FechaAutorizacionReintegro { get; set; }
        [DisplayName("Carga")]
        public string Carga { get; set; }
        [DisplayName("Fecha Cancelada")]
        public DateTime? FechaCancelada { get; set; }
        [DisplayName("Fecha Observada")]
        public DateTime? FechaObservada { get; set; }
        [DisplayName("Fecha Digitalizacion")]
        public DateTime? FechaDigitalizacion { get; set; }


        /// <summary>
        /// Manifiesto, CantBultos, PesoBultosSIM and VendedorCliente are strings as well, whereas
        /// DespachoOperacionesViewLista types Bultos and PesoBultosSIM as double.
        /// </summary>
        [DisplayName("Manifiesto")]
        public string Manifiesto { get; set; }
        [DisplayName("Cantidad Bultos")]
        public string CantBultos { get; set; }
        [DisplayName("Peso Bultos SIM")]
        public string PesoBultosSIM { get; set; }
        [DisplayName("Vendedor/Cliente")]
        public string VendedorCliente { get; set; }


        [DisplayName("Fecha Precumplido")]
        public DateTime? FechaPrecumplido { get; set; }
        [DisplayName("Fecha Cumplido")]
        public DateTime? FechaCumplido { get; set; }
        /// <summary>
        /// FechaOficializacionPostEmbarque is an independent nullable date; nothing here ties it to
        /// FechaOficializacion or FechaEmbarque.
        /// </summary>
        [DisplayName("Fecha Oficializacion Post Embarque")]
        public DateTime? FechaOficializacionPostEmbarque { get; set; }
        [DisplayName("Fecha Ready")]
        public DateTime? FechaReady { get; set; }
        [DisplayName("Equipo SIM")]
        public string EquipoSIM { get; set; }
        [DisplayName("Usuario SIM")]
        public string UsuarioSIM { get; set; }
        [DisplayName("Kit")]
        public string Kit { get; set; }
        [DisplayName("Banco")]
        public string Banco { get; set; }
        [DisplayName("Descripcion Mercaderia")]
        public string DescripcionMercaderia { get; set; }
        [DisplayName("Cotizacion Pagos")]
        public string CotizacionPagos { get; set; }
        [DisplayName("NroFactura")]
        public string NroFactura { get; set; }
        [DisplayName("Peso Bruto")]
        public string PesoBruto { get; set; }

        /// <summary>
        /// Presetting IdentificadorPropio, Canal, Pais, AduanaDestSalida and Aduana to "" means a
        /// row created with new and never filled still gives empty text for these five instead of
        /// null. For example, Canal.Length is 0 rather than throwing NullReferenceException. An
        /// object initializer or mapper that runs afterwards can still set them back to null.
        /// </summary>
        public DespachoOficializadoViewLista()
        {
            this.IdentificadorPropio = "";
            this.Canal = "";
            this.Pais = "";
            this.AduanaDestSalida = "";
            this.Aduana = "";
        }
    }
}
