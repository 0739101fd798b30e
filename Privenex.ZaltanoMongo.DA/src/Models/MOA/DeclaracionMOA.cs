using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA.Models.MOA
{
    public class DeclaracionMOA
    {
        // ============== datos de afip ========================
        public int NroClientePrivenex { get; set; }
        public string? CuitDespachante { get; set; }
        public string? CuitImpoExpo { get; set; } // cuit despachado expo o consignado impo
        public string? Via { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string? NroDespacho { get; set; }
        public string? Canal { get; set; }
        public string? CodigoVendedor { get; set; }
        public string? DescVendedor { get; set; }
        public decimal? FobImporte { get; set; }
        public string? FobMoneda { get; set; }
        public string? FobMonedaDesc { get; set; }
        public decimal? FleteImporte { get; set; }
        public string? FleteMoneda { get; set; }
        public string? FleteMonedaDesc { get; set; }
        public decimal? SeguroImporte { get; set; }
        public string? SeguroMoneda { get; set; }
        public string? SeguroMonedaDesc { get; set; }
        public string? AgenteTransporte { get; set; }
        public string? Transporte { get; set; }
        public string? DocumentoTransporte { get; set; }
        public int? TotalBultos { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoGuia { get; set; }
        public string? CondicionVenta { get; set; }
        public string? DescripcionCondicionVenta { get; set; }
        public string? DescripcionDespachante { get; set; }
        public string? DescImpoExpo { get; set; }
        public DateTime? FechaEstado { get; set; }
        public string? Estado { get; set; }
        public string? Destinacion { get; set; }
        public string? TipoDestinacion { get; set; }
        public DateTime? FechaArribo { get; set; }
        public string? Manifiesto { get; set; }
        // este dato hay que sumarlo porque viene por destino.
        public string? MedioTransporte { get; set; }


        // este dato se calcula: "la fecha de vencimiento de suspensiva" son la fecha de vencimiento de la primer temporal "SIMI" "SIRA" "IC04" "IC06"
        public DateTime? VencimientoSuspensiva
        {
            get
            {
                // Only these four destinations carry VencimientoTemporal. Every other destination,
                // including null, gives null.
                if (Destinacion == "SIMI" || Destinacion == "SIRA" || Destinacion == "IC04" || Destinacion == "IC06")
                    return VencimientoTemporal;
                else return null;
            }
        }
        public DateTime? VencimientoTemporal { get; set; }
        public string? MontivoDeAnulacion { get; set; }

        // ============== fin datos de afip ========================
        public int? IdUsuario { get; set; }
        public int? ConsultaID { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public DateTime? FechaModificado { get; set; }
        public int Tipo { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public DateTime? FechaDeposito { get; set; }
        public decimal? MontoDeposito { get; set; }
        public DateTime? FechaAfectacion { get; set; }
        public decimal? MontoAfectado { get; set; }
        public int? DescargarAjuste { get; set; }
        public int? DescargarFactura { get; set; }
        public DateTime? FechaEstadoOFIC { get; set; }
        public DateTime? FechaEstadoSALI { get; set; }
        public DateTime? FechaEstadoPRES { get; set; }
        public DateTime? FechaEstadoDENU { get; set; }
        public DateTime? FechaEstadoOBSR { get; set; }
        public DateTime? FechaEstadoAUTO { get; set; }
        public DateTime? FechaEstadoBLOQ { get; set; }
        public DateTime? FechaEstadoCANC { get; set; }
        public DateTime? FechaEstadoVENC { get; set; }
        public DateTime? FechaEstadoANUL { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public string? EstadoPrevio { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public string? CanalPrevio { get; set; }
        public DateTime? FechaCambioCanal { get; set; }
        public DateTime? FechaOficializacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPresentacionPermisoEmbarqueOriginal { get; set; }
        public DateTime? FechaPrecumplido { get; set; }
        public DateTime? FechaRegistracionCumplido { get; set; }
        public DateTime? FechaLibramientoCumplido { get; set; }
        public DateTime? FechaVencimientoEmbarque { get; set; }
        public decimal? TipoCambio { get; set; }
        public string? PaisOrigen { get; set; }
        public string? PaisProcedencia { get; set; }
        public DateTime? FechaVencimiendoSYDELIA { get; set; }
        public DateTime? FechaVencimientoDJCP { get; set; }
        public DateTime? FechaModificadoVencSYDELIA { get; set; }
        public DateTime? FechaVencimiendoSYDELIAAnterior { get; set; }
        public DateTime? FechaModificadoVencDJCP { get; set; }
        public DateTime? FechaVencimientoDJCPAnterior { get; set; }
        public DateTime? FechaVencimiendoLA { get; set; }
        public DateTime? FechaVencimiendoLAAnterior { get; set; }
        public DateTime? FechaModificadoVencLA { get; set; }
        public bool? ProrrogaSYDELIA { get; set; }
        public string? IdentificadorPropio { get; set; }
        public string? IdentificadorExterno { get; set; }
        public string? NroSIMI { get; set; }
        public DateTime? FechaOficSIMI { get; set; }
        public DateTime? FechaAperturaCarpeta { get; set; }
        public string? TramiteSydeliaSolicitudContacto { get; set; }
        public string? MensajeSydeliaSolicitudContacto { get; set; }
        public string? TramiteProrrogaSolicitudContacto { get; set; }
        public string? EstadoProrrogaSolicitudContacto { get; set; }
        public string? ObservacionesProrrogaSolicitudContacto { get; set; }
        public List<Bloqueo> Bloqueos { get; set; }
        public BeneficioExportacion BeneficioExportacion { get; set; }
        public List<Documento> Documentos { get; set; }

        /* Estado de la declaración:
         *  10 OFIC-Oficializado 
         *  15 SALI-Salida Oficializada
         *  20 PRES-Presentado
         *  30 DENU-Denuncia
         *  40 OBSR-Observada
         *  50 AUTO-Autorizado
         *  60 BLOQ-Bloqueo
         *  70 CANC-Cancelada
         *  80 VENC-Vencida
         *  90 ANUL-Anulada */
        public string? EstadoParaWeb
        {
            get
            {
                // SALI with a previous OBSR is checked first, so such a declaration reports "SALI
                // Revertida" even when it would also qualify as partial.
                if (Estado == "SALI" && EstadoPrevio == "OBSR")
                    return "SALI Revertida";
                else if (EsSALIParcial)
                    return "SALI Parcial";
                else
                    return Estado;
            }
        }

        /// <summary>
        /// This is true only for state SALI with destination SIMI or SIRA and at least one block in
        /// state "AUT". A null Bloqueos gives false.
        /// </summary>
        public bool EsSALIParcial
        {
            get
            {
                if (Estado == "SALI")
                {
                    if (Destinacion == "SIMI" || Destinacion == "SIRA")
                    {
                        return Bloqueos?.Any(b => b.codEstadoInt == "AUT") == true;
                    }
                }
                return false;
            }
        }
        public bool TieneSYDELIA
        {
            get
            {
                // A BI34 block whose codEstadoInt is "-" does not count. A block with a null
                // codEstadoInt does count, because null != "-".
                return Bloqueos?.Any(b => b.codBloqueo == "BI34" && b.codEstadoInt != "-") == true;
            }
        }

        /// <summary>
        /// Fecha de vencimiento SIMI
        /// Según el MOA, BI15 es la fecha de oficialización de la PE original, y la PE vence 90 días después. 
        /// También dice que la fecha del BI34 es el vencimiento real de la PE.
        /// Además por alguna razón a veces este dato (o la diferencia entre las fechas) viene mal en 
        /// la declaración... por eso comparamos con el vencimiento original.
        /// </summary>
        public DateTime? FechaVencimientoSIMI
        {
            get
            {
                // The stored date wins over the computed one. Otherwise the date is the BI15 "AUT"
                // intervention date plus 90 days; for example, 10/03/2024 gives 08/06/2024. It is
                // null if the block is missing or the text does not parse.
                var fPE = this.FechaVencimiendoLA ??
                    MOA.ParsearFecha(Bloqueos?.FirstOrDefault(b => b.codBloqueo == "BI15" && b.codEstadoInt == "AUT")?.fInterv)?
                    .AddDays(90);
                // Same rule as fPE but for BI34. A stored FechaVencimiendoSYDELIA takes precedence.
                var fSYDELIA = this.FechaVencimiendoSYDELIA ??
                    MOA.ParsearFecha(Bloqueos?.FirstOrDefault(b => b.codBloqueo == "BI34" && b.codEstadoInt == "AUT")?.fInterv)?
                    .AddDays(90);

                // En algunos casos el dato viene mal... si es menor que los datos de la base, mandar la base
                if (FechaVencimiento < (fPE ?? DateTime.MaxValue) && FechaVencimiento < (fSYDELIA ?? DateTime.MaxValue))
                { return FechaVencimiento; }
                // If fPE is null the comparison is false and fSYDELIA is returned. If both are null
                // the result is null. On equal dates fSYDELIA is returned.
                return fPE < (fSYDELIA ?? DateTime.MaxValue) ? fPE : fSYDELIA;
            }
        }

        public string? NroFactura
        {
            get
            {
                // Takes the first FACTURACOMERCIAL document only. It is null when Documentos is
                // null or nothing matches.
                return Documentos?.FirstOrDefault(d => d.CodigoDocumento == "FACTURACOMERCIAL")?.Referencia;
            }
        }
    }

}
