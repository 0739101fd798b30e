/*
 * Holds, in one flat record keyed by a despacho number, the data of 27 block codes side by side,
 * with one column per code instead of one record per code. Each suffix, from AUTO to REIM, appears
 * once in each of twelve parallel property groups: start, end and denial dates, observations,
 * denial cause, internal state code, four kinds of description, entity, and an intervention date
 * stored as text. The class has no logic. It is filled and read by whatever maps it to storage,
 * and every value except the key can be null. To read everything recorded for one code, take the
 * property with the same suffix from each group.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// The codes are columns rather than rows, so adding or removing a block code means adding or
    /// removing one property in each of the twelve groups with the same suffix. Missing a group
    /// leaves that code only partly represented. No collection, enum or index ties the groups
    /// together, so code that walks over all codes must reach each value through its property name,
    /// for example the prefix FechaInicioBloqueo followed by the suffix.
    /// </summary>
    public class Despacho_BloqueosAgrupados
    {
        /// <summary>
        /// The [Key] annotation makes NroDespacho the only identifying property. Each despacho
        /// number therefore maps to at most one grouped record, and all 27 codes of that despacho
        /// must fit into that single record's columns. Being a string, the key is compared as text,
        /// so differences in spacing or leading zeros produce different keys.
        /// </summary>
        [Key]
        public string NroDespacho { get; set; }
        /// <summary>
        /// Start dates, one per code. DateTime? lets a code with no recorded start stay null
        /// instead of taking DateTime.MinValue, so HasValue is how a reader tells whether that
        /// block has a start at all. The suffixes run here in the same order that every later group
        /// repeats: AUTO, B793, BBDD, the BI numbers from BI05 to BI48, then CIPE through REIM.
        /// Keeping that order in each group lets the twelve blocks of declarations be read against
        /// each other line by line.
        /// </summary>
        public DateTime? FechaInicioBloqueoAUTO { get; set; }
        public DateTime? FechaInicioBloqueoB793 { get; set; }
        public DateTime? FechaInicioBloqueoBBDD { get; set; }
        public DateTime? FechaInicioBloqueoBI05 { get; set; }
        public DateTime? FechaInicioBloqueoBI15 { get; set; }
        public DateTime? FechaInicioBloqueoBI17 { get; set; }
        public DateTime? FechaInicioBloqueoBI18 { get; set; }
        public DateTime? FechaInicioBloqueoBI20 { get; set; }
        public DateTime? FechaInicioBloqueoBI30 { get; set; }
        public DateTime? FechaInicioBloqueoBI31 { get; set; }
        public DateTime? FechaInicioBloqueoBI32 { get; set; }
        public DateTime? FechaInicioBloqueoBI33 { get; set; }
        public DateTime? FechaInicioBloqueoBI34 { get; set; }
        public DateTime? FechaInicioBloqueoBI38 { get; set; }
        public DateTime? FechaInicioBloqueoBI39 { get; set; }
        public DateTime? FechaInicioBloqueoBI48 { get; set; }
        public DateTime? FechaInicioBloqueoCIPE { get; set; }
        public DateTime? FechaInicioBloqueoDENU { get; set; }
        public DateTime? FechaInicioBloqueoDIGI { get; set; }
        public DateTime? FechaInicioBloqueoLIQM { get; set; }
        public DateTime? FechaInicioBloqueoNDFC { get; set; }
        public DateTime? FechaInicioBloqueoNDRR { get; set; }
        public DateTime? FechaInicioBloqueoOPFI { get; set; }
        public DateTime? FechaInicioBloqueoOTRO { get; set; }
        public DateTime? FechaInicioBloqueoPRES { get; set; }
        public DateTime? FechaInicioBloqueoR325 { get; set; }
        public DateTime? FechaInicioBloqueoREIM { get; set; }
        /// <summary>
        /// End dates, with the same suffix order and the same null convention as the start dates.
        /// Nothing in the class ties FechaFinBloqueoX to FechaInicioBloqueoX. An end can be set
        /// without a start, can fall before it, or can stay null while the start is set. Any rule
        /// about intervals must therefore be checked outside this class.
        /// </summary>
        public DateTime? FechaFinBloqueoAUTO { get; set; }
        public DateTime? FechaFinBloqueoB793 { get; set; }
        public DateTime? FechaFinBloqueoBBDD { get; set; }
        public DateTime? FechaFinBloqueoBI05 { get; set; }
        public DateTime? FechaFinBloqueoBI15 { get; set; }
        public DateTime? FechaFinBloqueoBI17 { get; set; }
        public DateTime? FechaFinBloqueoBI18 { get; set; }
        public DateTime? FechaFinBloqueoBI20 { get; set; }
        public DateTime? FechaFinBloqueoBI30 { get; set; }
        public DateTime? FechaFinBloqueoBI31 { get; set; }
        public DateTime? FechaFinBloqueoBI32 { get; set; }
        public DateTime? FechaFinBloqueoBI33 { get; set; }
        public DateTime? FechaFinBloqueoBI34 { get; set; }
        public DateTime? FechaFinBloqueoBI38 { get; set; }
        public DateTime? FechaFinBloqueoBI39 { get; set; }
        public DateTime? FechaFinBloqueoBI48 { get; set; }
        public DateTime? FechaFinBloqueoCIPE { get; set; }
        public DateTime? FechaFinBloqueoDENU { get; set; }
        public DateTime? FechaFinBloqueoDIGI { get; set; }
        public DateTime? FechaFinBloqueoLIQM { get; set; }
        public DateTime? FechaFinBloqueoNDFC { get; set; }
        public DateTime? FechaFinBloqueoNDRR { get; set; }
        public DateTime? FechaFinBloqueoOPFI { get; set; }
        public DateTime? FechaFinBloqueoOTRO { get; set; }
        public DateTime? FechaFinBloqueoPRES { get; set; }
        public DateTime? FechaFinBloqueoR325 { get; set; }
        public DateTime? FechaFinBloqueoREIM { get; set; }
        /// <summary>
        /// Free-text observations per code. No length, required or format annotation is applied, so
        /// these attributes set no limit. Null, empty and whitespace-only values are all kept
        /// exactly as assigned, and a reader that treats them the same has to normalise them
        /// itself.
        /// </summary>
        public string ObservacionesBloqueoAUTO { get; set; }
        public string ObservacionesBloqueoB793 { get; set; }
        public string ObservacionesBloqueoBBDD { get; set; }
        public string ObservacionesBloqueoBI05 { get; set; }
        public string ObservacionesBloqueoBI15 { get; set; }
        public string ObservacionesBloqueoBI17 { get; set; }
        public string ObservacionesBloqueoBI18 { get; set; }
        public string ObservacionesBloqueoBI20 { get; set; }
        public string ObservacionesBloqueoBI30 { get; set; }
        public string ObservacionesBloqueoBI31 { get; set; }
        public string ObservacionesBloqueoBI32 { get; set; }
        public string ObservacionesBloqueoBI33 { get; set; }
        public string ObservacionesBloqueoBI34 { get; set; }
        public string ObservacionesBloqueoBI38 { get; set; }
        public string ObservacionesBloqueoBI39 { get; set; }
        public string ObservacionesBloqueoBI48 { get; set; }
        public string ObservacionesBloqueoCIPE { get; set; }
        public string ObservacionesBloqueoDENU { get; set; }
        public string ObservacionesBloqueoDIGI { get; set; }
        public string ObservacionesBloqueoLIQM { get; set; }
        public string ObservacionesBloqueoNDFC { get; set; }
        public string ObservacionesBloqueoNDRR { get; set; }
        public string ObservacionesBloqueoOPFI { get; set; }
        public string ObservacionesBloqueoOTRO { get; set; }
        public string ObservacionesBloqueoPRES { get; set; }
        public string ObservacionesBloqueoR325 { get; set; }
        public string ObservacionesBloqueoREIM { get; set; }
        /// <summary>
        /// Denial dates per code, nullable like the start and end groups. Each sits beside the
        /// CausaDenegacionBloqueo property with the same suffix. The class does not require a cause
        /// when a date is set, or a date when a cause is set, so either can be null on its own.
        /// </summary>
        public DateTime? FechaDenegacionBloqueoAUTO { get; set; }
        public DateTime? FechaDenegacionBloqueoB793 { get; set; }
        public DateTime? FechaDenegacionBloqueoBBDD { get; set; }
        public DateTime? FechaDenegacionBloqueoBI05 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI15 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI17 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI18 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI20 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI30 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI31 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI32 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI33 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI34 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI38 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI39 { get; set; }
        public DateTime? FechaDenegacionBloqueoBI48 { get; set; }
        public DateTime? FechaDenegacionBloqueoCIPE { get; set; }
        public DateTime? FechaDenegacionBloqueoDENU { get; set; }
        public DateTime? FechaDenegacionBloqueoDIGI { get; set; }
        public DateTime? FechaDenegacionBloqueoLIQM { get; set; }
        public DateTime? FechaDenegacionBloqueoNDFC { get; set; }
        public DateTime? FechaDenegacionBloqueoNDRR { get; set; }
        public DateTime? FechaDenegacionBloqueoOPFI { get; set; }
        public DateTime? FechaDenegacionBloqueoOTRO { get; set; }
        public DateTime? FechaDenegacionBloqueoPRES { get; set; }
        public DateTime? FechaDenegacionBloqueoR325 { get; set; }
        public DateTime? FechaDenegacionBloqueoREIM { get; set; }
        /// <summary>
        /// Denial cause text per code. The shared suffix is the only link to the matching denial
        /// date. For BI05, the date is FechaDenegacionBloqueoBI05 and the cause is
        /// CausaDenegacionBloqueoBI05. Renaming either property breaks that pairing without any
        /// error, because nothing in the code binds the two together.
        /// </summary>
        public string CausaDenegacionBloqueoAUTO { get; set; }
        public string CausaDenegacionBloqueoB793 { get; set; }
        public string CausaDenegacionBloqueoBBDD { get; set; }
        public string CausaDenegacionBloqueoBI05 { get; set; }
        public string CausaDenegacionBloqueoBI15 { get; set; }
        public string CausaDenegacionBloqueoBI17 { get; set; }
        public string CausaDenegacionBloqueoBI18 { get; set; }
        public string CausaDenegacionBloqueoBI20 { get; set; }
        public string CausaDenegacionBloqueoBI30 { get; set; }
        public string CausaDenegacionBloqueoBI31 { get; set; }
        public string CausaDenegacionBloqueoBI32 { get; set; }
        public string CausaDenegacionBloqueoBI33 { get; set; }
        public string CausaDenegacionBloqueoBI34 { get; set; }
        public string CausaDenegacionBloqueoBI38 { get; set; }
        public string CausaDenegacionBloqueoBI39 { get; set; }
        public string CausaDenegacionBloqueoBI48 { get; set; }
        public string CausaDenegacionBloqueoCIPE { get; set; }
        public string CausaDenegacionBloqueoDENU { get; set; }
        public string CausaDenegacionBloqueoDIGI { get; set; }
        public string CausaDenegacionBloqueoLIQM { get; set; }
        public string CausaDenegacionBloqueoNDFC { get; set; }
        public string CausaDenegacionBloqueoNDRR { get; set; }
        public string CausaDenegacionBloqueoOPFI { get; set; }
        public string CausaDenegacionBloqueoOTRO { get; set; }
        public string CausaDenegacionBloqueoPRES { get; set; }
        public string CausaDenegacionBloqueoR325 { get; set; }
        public string CausaDenegacionBloqueoREIM { get; set; }
        /// <summary>
        /// Internal state code per block code. It is held as a string rather than an enum or
        /// number, so any text is accepted and no set of valid codes is enforced here. Its readable
        /// text is stored separately in DescripcionEstadoIntBloqueo with the same suffix.
        /// </summary>
        public string CodigoEstadoIntBloqueoAUTO { get; set; }
        public string CodigoEstadoIntBloqueoB793 { get; set; }
        public string CodigoEstadoIntBloqueoBBDD { get; set; }
        public string CodigoEstadoIntBloqueoBI05 { get; set; }
        public string CodigoEstadoIntBloqueoBI15 { get; set; }
        public string CodigoEstadoIntBloqueoBI17 { get; set; }
        public string CodigoEstadoIntBloqueoBI18 { get; set; }
        public string CodigoEstadoIntBloqueoBI20 { get; set; }
        public string CodigoEstadoIntBloqueoBI30 { get; set; }
        public string CodigoEstadoIntBloqueoBI31 { get; set; }
        public string CodigoEstadoIntBloqueoBI32 { get; set; }
        public string CodigoEstadoIntBloqueoBI33 { get; set; }
        public string CodigoEstadoIntBloqueoBI34 { get; set; }
        public string CodigoEstadoIntBloqueoBI38 { get; set; }
        public string CodigoEstadoIntBloqueoBI39 { get; set; }
        public string CodigoEstadoIntBloqueoBI48 { get; set; }
        public string CodigoEstadoIntBloqueoCIPE { get; set; }
        public string CodigoEstadoIntBloqueoDENU { get; set; }
        public string CodigoEstadoIntBloqueoDIGI { get; set; }
        public string CodigoEstadoIntBloqueoLIQM { get; set; }
        public string CodigoEstadoIntBloqueoNDFC { get; set; }
        public string CodigoEstadoIntBloqueoNDRR { get; set; }
        public string CodigoEstadoIntBloqueoOPFI { get; set; }
        public string CodigoEstadoIntBloqueoOTRO { get; set; }
        public string CodigoEstadoIntBloqueoPRES { get; set; }
        public string CodigoEstadoIntBloqueoR325 { get; set; }
        public string CodigoEstadoIntBloqueoREIM { get; set; }
        /// <summary>
        /// Description per block code. It is a stored value, not computed from the suffix, so the
        /// same text can be repeated across many records that share a code. Changing it for one
        /// despacho does not change it for any other.
        /// </summary>
        public string DescripcionBloqueoAUTO { get; set; }
        public string DescripcionBloqueoB793 { get; set; }
        public string DescripcionBloqueoBBDD { get; set; }
        public string DescripcionBloqueoBI05 { get; set; }
        public string DescripcionBloqueoBI15 { get; set; }
        public string DescripcionBloqueoBI17 { get; set; }
        public string DescripcionBloqueoBI18 { get; set; }
        public string DescripcionBloqueoBI20 { get; set; }
        public string DescripcionBloqueoBI30 { get; set; }
        public string DescripcionBloqueoBI31 { get; set; }
        public string DescripcionBloqueoBI32 { get; set; }
        public string DescripcionBloqueoBI33 { get; set; }
        public string DescripcionBloqueoBI34 { get; set; }
        public string DescripcionBloqueoBI38 { get; set; }
        public string DescripcionBloqueoBI39 { get; set; }
        public string DescripcionBloqueoBI48 { get; set; }
        public string DescripcionBloqueoCIPE { get; set; }
        public string DescripcionBloqueoDENU { get; set; }
        public string DescripcionBloqueoDIGI { get; set; }
        public string DescripcionBloqueoLIQM { get; set; }
        public string DescripcionBloqueoNDFC { get; set; }
        public string DescripcionBloqueoNDRR { get; set; }
        public string DescripcionBloqueoOPFI { get; set; }
        public string DescripcionBloqueoOTRO { get; set; }
        public string DescripcionBloqueoPRES { get; set; }
        public string DescripcionBloqueoR325 { get; set; }
        public string DescripcionBloqueoREIM { get; set; }
        /// <summary>
        /// Text for the internal state, stored next to the state code rather than looked up from
        /// it. The code and its description are two independent values, so they can disagree if
        /// only one of them is updated.
        /// </summary>
        public string DescripcionEstadoIntBloqueoAUTO { get; set; }
        public string DescripcionEstadoIntBloqueoB793 { get; set; }
        public string DescripcionEstadoIntBloqueoBBDD { get; set; }
        public string DescripcionEstadoIntBloqueoBI05 { get; set; }
        public string DescripcionEstadoIntBloqueoBI15 { get; set; }
        public string DescripcionEstadoIntBloqueoBI17 { get; set; }
        public string DescripcionEstadoIntBloqueoBI18 { get; set; }
        public string DescripcionEstadoIntBloqueoBI20 { get; set; }
        public string DescripcionEstadoIntBloqueoBI30 { get; set; }
        public string DescripcionEstadoIntBloqueoBI31 { get; set; }
        public string DescripcionEstadoIntBloqueoBI32 { get; set; }
        public string DescripcionEstadoIntBloqueoBI33 { get; set; }
        public string DescripcionEstadoIntBloqueoBI34 { get; set; }
        public string DescripcionEstadoIntBloqueoBI38 { get; set; }
        public string DescripcionEstadoIntBloqueoBI39 { get; set; }
        public string DescripcionEstadoIntBloqueoBI48 { get; set; }
        public string DescripcionEstadoIntBloqueoCIPE { get; set; }
        public string DescripcionEstadoIntBloqueoDENU { get; set; }
        public string DescripcionEstadoIntBloqueoDIGI { get; set; }
        public string DescripcionEstadoIntBloqueoLIQM { get; set; }
        public string DescripcionEstadoIntBloqueoNDFC { get; set; }
        public string DescripcionEstadoIntBloqueoNDRR { get; set; }
        public string DescripcionEstadoIntBloqueoOPFI { get; set; }
        public string DescripcionEstadoIntBloqueoOTRO { get; set; }
        public string DescripcionEstadoIntBloqueoPRES { get; set; }
        public string DescripcionEstadoIntBloqueoR325 { get; set; }
        public string DescripcionEstadoIntBloqueoREIM { get; set; }
        /// <summary>
        /// DescripcionRech text per code. It is a plain nullable string like the other description
        /// groups and is separate from the general DescripcionBloqueo property with the same
        /// suffix.
        /// </summary>
        public string DescripcionRechBloqueoAUTO { get; set; }
        public string DescripcionRechBloqueoB793 { get; set; }
        public string DescripcionRechBloqueoBBDD { get; set; }
        public string DescripcionRechBloqueoBI05 { get; set; }
        public string DescripcionRechBloqueoBI15 { get; set; }
        public string DescripcionRechBloqueoBI17 { get; set; }
        public string DescripcionRechBloqueoBI18 { get; set; }
        public string DescripcionRechBloqueoBI20 { get; set; }
        public string DescripcionRechBloqueoBI30 { get; set; }
        public string DescripcionRechBloqueoBI31 { get; set; }
        public string DescripcionRechBloqueoBI32 { get; set; }
        public string DescripcionRechBloqueoBI33 { get; set; }
        public string DescripcionRechBloqueoBI34 { get; set; }
        public string DescripcionRechBloqueoBI38 { get; set; }
        public string DescripcionRechBloqueoBI39 { get; set; }
        public string DescripcionRechBloqueoBI48 { get; set; }
        public string DescripcionRechBloqueoCIPE { get; set; }
        public string DescripcionRechBloqueoDENU { get; set; }
        public string DescripcionRechBloqueoDIGI { get; set; }
        public string DescripcionRechBloqueoLIQM { get; set; }
        public string DescripcionRechBloqueoNDFC { get; set; }
        public string DescripcionRechBloqueoNDRR { get; set; }
        public string DescripcionRechBloqueoOPFI { get; set; }
        public string DescripcionRechBloqueoOTRO { get; set; }
        public string DescripcionRechBloqueoPRES { get; set; }
        public string DescripcionRechBloqueoR325 { get; set; }
        public string DescripcionRechBloqueoREIM { get; set; }
        /// <summary>
        /// A further description per code under the RechPart name. It is a distinct property from
        /// DescripcionRechBloqueo with the same suffix, so setting one leaves the other untouched,
        /// and both can be filled at once.
        /// </summary>
        public string DescripcionRechPartBloqueoAUTO { get; set; }
        public string DescripcionRechPartBloqueoB793 { get; set; }
        public string DescripcionRechPartBloqueoBBDD { get; set; }
        public string DescripcionRechPartBloqueoBI05 { get; set; }
        public string DescripcionRechPartBloqueoBI15 { get; set; }
        public string DescripcionRechPartBloqueoBI17 { get; set; }
        public string DescripcionRechPartBloqueoBI18 { get; set; }
        public string DescripcionRechPartBloqueoBI20 { get; set; }
        public string DescripcionRechPartBloqueoBI30 { get; set; }
        public string DescripcionRechPartBloqueoBI31 { get; set; }
        public string DescripcionRechPartBloqueoBI32 { get; set; }
        public string DescripcionRechPartBloqueoBI33 { get; set; }
        public string DescripcionRechPartBloqueoBI34 { get; set; }
        public string DescripcionRechPartBloqueoBI38 { get; set; }
        public string DescripcionRechPartBloqueoBI39 { get; set; }
        public string DescripcionRechPartBloqueoBI48 { get; set; }
        public string DescripcionRechPartBloqueoCIPE { get; set; }
        public string DescripcionRechPartBloqueoDENU { get; set; }
        public string DescripcionRechPartBloqueoDIGI { get; set; }
        public string DescripcionRechPartBloqueoLIQM { get; set; }
        public string DescripcionRechPartBloqueoNDFC { get; set; }
        public string DescripcionRechPartBloqueoNDRR { get; set; }
        public string DescripcionRechPartBloqueoOPFI { get; set; }
        public string DescripcionRechPartBloqueoOTRO { get; set; }
        public string DescripcionRechPartBloqueoPRES { get; set; }
        public string DescripcionRechPartBloqueoR325 { get; set; }
        public string DescripcionRechPartBloqueoREIM { get; set; }
        /// <summary>
        /// Entity per code, as free text. Each of the 27 codes carries its own value, so one
        /// despacho can record a different entity for every block, or none at all when the property
        /// is null.
        /// </summary>
        public string EntidadBloqueoAUTO { get; set; }
        public string EntidadBloqueoB793 { get; set; }
        public string EntidadBloqueoBBDD { get; set; }
        public string EntidadBloqueoBI05 { get; set; }
        public string EntidadBloqueoBI15 { get; set; }
        public string EntidadBloqueoBI17 { get; set; }
        public string EntidadBloqueoBI18 { get; set; }
        public string EntidadBloqueoBI20 { get; set; }
        public string EntidadBloqueoBI30 { get; set; }
        public string EntidadBloqueoBI31 { get; set; }
        public string EntidadBloqueoBI32 { get; set; }
        public string EntidadBloqueoBI33 { get; set; }
        public string EntidadBloqueoBI34 { get; set; }
        public string EntidadBloqueoBI38 { get; set; }
        public string EntidadBloqueoBI39 { get; set; }
        public string EntidadBloqueoBI48 { get; set; }
        public string EntidadBloqueoCIPE { get; set; }
        public string EntidadBloqueoDENU { get; set; }
        public string EntidadBloqueoDIGI { get; set; }
        public string EntidadBloqueoLIQM { get; set; }
        public string EntidadBloqueoNDFC { get; set; }
        public string EntidadBloqueoNDRR { get; set; }
        public string EntidadBloqueoOPFI { get; set; }
        public string EntidadBloqueoOTRO { get; set; }
        public string EntidadBloqueoPRES { get; set; }
        public string EntidadBloqueoR325 { get; set; }
        public string EntidadBloqueoREIM { get; set; }
        /// <summary>
        /// Unlike the other date-named groups, these values are strings, not DateTime?. No format
        /// is enforced, and comparing or sorting them compares characters rather than points in
        /// time. A reader that needs a DateTime must parse the text using whatever format it was
        /// written in, and must expect the parse to fail when the text is empty or malformed.
        /// </summary>
        public string FechaIntervBloqueoAUTO { get; set; }
        public string FechaIntervBloqueoB793 { get; set; }
        public string FechaIntervBloqueoBBDD { get; set; }
        public string FechaIntervBloqueoBI05 { get; set; }
        public string FechaIntervBloqueoBI15 { get; set; }
        public string FechaIntervBloqueoBI17 { get; set; }
        public string FechaIntervBloqueoBI18 { get; set; }
        public string FechaIntervBloqueoBI20 { get; set; }
        public string FechaIntervBloqueoBI30 { get; set; }
        public string FechaIntervBloqueoBI31 { get; set; }
        public string FechaIntervBloqueoBI32 { get; set; }
        public string FechaIntervBloqueoBI33 { get; set; }
        public string FechaIntervBloqueoBI34 { get; set; }
        public string FechaIntervBloqueoBI38 { get; set; }
        public string FechaIntervBloqueoBI39 { get; set; }
        public string FechaIntervBloqueoBI48 { get; set; }
        public string FechaIntervBloqueoCIPE { get; set; }
        public string FechaIntervBloqueoDENU { get; set; }
        public string FechaIntervBloqueoDIGI { get; set; }
        public string FechaIntervBloqueoLIQM { get; set; }
        public string FechaIntervBloqueoNDFC { get; set; }
        public string FechaIntervBloqueoNDRR { get; set; }
        public string FechaIntervBloqueoOPFI { get; set; }
        public string FechaIntervBloqueoOTRO { get; set; }
        public string FechaIntervBloqueoPRES { get; set; }
        public string FechaIntervBloqueoR325 { get; set; }
        public string FechaIntervBloqueoREIM { get; set; }
    }
}
