/*
 * Wide row type for a refund listing, with no behavior. Every property carries a
 * DisplayNameAttribute, so caption-aware consumers show the label text instead of the identifier.
 * Only the eight Fecha* properties from FechaOficializacion to FechaEmbarque are typed DateTime?.
 * The block periods and the flag-like columns after them are all strings, stored as given with no
 * parsing or validation.
 */
using System;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoOficializadoReintegroViewLista
    {
        [DisplayName("Nro. Despacho")]
        public string NroDespacho { get; set; }
        [DisplayName("Estado Reintegro")]
        public string EstadoReintegro { get; set; }
        [DisplayName("Destinacion")]
        public string Destinacion { get; set; }
        [DisplayName("Aduana")]
        public string Aduana { get; set; }
        [DisplayName("Destino")]
        public string Destino { get; set; }
        [DisplayName("Fecha Oficializacion")]
        public DateTime? FechaOficializacion { get; set; }
        [DisplayName("Fecha Cumplido")]
        public DateTime? FechaCumplido { get; set; }
        [DisplayName("Fecha Cierre Venta")]
        public DateTime? FechaCierreVenta { get; set; }
        [DisplayName("Fecha Autorizado")]
        public DateTime? FechaAutorizado { get; set; }
        [DisplayName("Fecha Creacion Devolucion")]
        public DateTime? FechaCreacionDevolucion { get; set; }
        [DisplayName("Fecha Cobrado")]
        public DateTime? FechaCobrado { get; set; }
        [DisplayName("Fecha Embarque")]
        public DateTime? FechaEmbarque { get; set; }
        /// <summary>
        /// Observaciones and Facturas are free-text strings; nothing here limits their length or
        /// format.
        /// </summary>
        [DisplayName("Observaciones")]
        public string Observaciones { get; set; }
        [DisplayName("Facturas")]
        public string Facturas { get; set; }
        /// <summary>
        /// BloqAutoReintegros, BloqBeneficios and LiqManBen are strings, not bool, so any yes/no
        /// meaning depends entirely on the text the producer writes.
        /// </summary>
        [DisplayName("Bloq. Auto. Reintegros")]
        public string BloqAutoReintegros { get; set; }
        [DisplayName("Bloq. Beneficios")]
        public string BloqBeneficios { get; set; }
        [DisplayName("Liq. Man. Ben.")]
        public string LiqManBen { get; set; }
        /// <summary>
        /// Each block code has an Inicio/Fin pair, eleven pairs in all from PRES through AUTO. Both
        /// halves are strings, so sorting or comparing them as dates needs parsing first. Nothing
        /// here checks that Fin comes after Inicio or that both halves are present.
        /// </summary>
        [DisplayName("Bloqueo PRES - Fecha Inicio")]
        public string FechaInicioBloqueoPRES { get; set; }
        [DisplayName("Bloqueo PRES - Fecha Fin")]
        public string FechaFinBloqueoPRES { get; set; }
        [DisplayName("Bloqueo OPFI - Fecha Inicio")]
        public string FechaInicioBloqueoOPFI { get; set; }
        [DisplayName("Bloqueo OPFI - Fecha Fin")]
        public string FechaFinBloqueoOPFI { get; set; }
        [DisplayName("Bloqueo NDFC - Fecha Inicio")]
        public string FechaInicioBloqueoNDFC { get; set; }
        [DisplayName("Bloqueo NDFC - Fecha Fin")]
        public string FechaFinBloqueoNDFC { get; set; }
        [DisplayName("Bloqueo OTRO - Fecha Inicio")]
        public string FechaInicioBloqueoOTRO { get; set; }
        [DisplayName("Bloqueo OTRO - Fecha Fin")]
        public string FechaFinBloqueoOTRO { get; set; }
        [DisplayName("Bloqueo DENU - Fecha Inicio")]
        public string FechaInicioBloqueoDENU { get; set; }
        [DisplayName("Bloqueo DENU - Fecha Fin")]
        public string FechaFinBloqueoDENU { get; set; }
        [DisplayName("Bloqueo CIPE - Fecha Inicio")]
        public string FechaInicioBloqueoCIPE { get; set; }
        [DisplayName("Bloqueo CIPE - Fecha Fin")]
        public string FechaFinBloqueoCIPE { get; set; }
        [DisplayName("Bloqueo NDRR - Fecha Inicio")]
        public string FechaInicioBloqueoNDRR { get; set; }
        [DisplayName("Bloqueo NDRR - Fecha Fin")]
        public string FechaFinBloqueoNDRR { get; set; }
        [DisplayName("Bloqueo BBDD - Fecha Inicio")]
        public string FechaInicioBloqueoBBDD { get; set; }
        [DisplayName("Bloqueo BBDD - Fecha Fin")]
        public string FechaFinBloqueoBBDD { get; set; }
        [DisplayName("Bloqueo R325 - Fecha Inicio")]
        public string FechaInicioBloqueoR325 { get; set; }
        [DisplayName("Bloqueo R325 - Fecha Fin")]
        public string FechaFinBloqueoR325 { get; set; }
        [DisplayName("Bloqueo DIGI - Fecha Inicio")]
        public string FechaInicioBloqueoDIGI { get; set; }
        [DisplayName("Bloqueo DIGI - Fecha Fin")]
        public string FechaFinBloqueoDIGI { get; set; }
        [DisplayName("Bloqueo AUTO - Fecha Inicio")]
        public string FechaInicioBloqueoAUTO { get; set; }
        [DisplayName("Bloqueo AUTO - Fecha Fin")]
        public string FechaFinBloqueoAUTO { get; set; }
        /// <summary>
        /// Cierre through DocPres are string columns whose identifiers are much shorter than their
        /// captions, for example Res15002, RegProm, PresBen and DocPres. Use the DisplayName text
        /// when mapping a visible header back to a property.
        /// </summary>
        [DisplayName("Cierre")]
        public string Cierre { get; set; }
        [DisplayName("Dig. Legajo")]
        public string DigLegajo { get; set; }
        [DisplayName("Mod. Fact. Cierre")]
        public string ModFactCierre { get; set; }
        [DisplayName("Decreto 1606/01 FC")]
        public string DecretoFC { get; set; }
        [DisplayName("Decreto 1606/01 RR")]
        public string DecretoRR { get; set; }
        /// <summary>
        /// Otro is a separate property from the OTRO block pair above, and nothing here links the
        /// two.
        /// </summary>
        [DisplayName("Otro")]
        public string Otro { get; set; }
        [DisplayName("Res. 150/02 del 03-07-02")]
        public string Res15002 { get; set; }
        [DisplayName("Regimenes Promocionales")]
        public string RegProm { get; set; }
        [DisplayName("Prescripcion del beneficio")]
        public string PresBen { get; set; }
        [DisplayName("Documentos presentados")]
        public string DocPres { get; set; }
        /// <summary>
        /// The same NroReferenciaInterna string and FechaDigitalizacion DateTime? pair appears in
        /// DespachoOficializadoEstadoViewLista and DespachoOperacionesViewLista with the same
        /// types, though the caption text differs slightly between classes.
        /// </summary>
        [DisplayName("Nro. de referencia interna")]
        public string NroReferenciaInterna { get; set; }
        [DisplayName("Fecha Digitalizacion")]
        public DateTime? FechaDigitalizacion { get; set; }
    }
}
