/*
 * Holds string constants that name database tables and flag columns for dispatches, finance,
 * items, Rensatix and MOA, grouped into one class per table set or flag set and marked with
 * IPseudoEnum. Callers use these fields instead of writing the names as literals, so every value
 * must equal the stored name character for character. The fields are static readonly rather than
 * const, so callers read the value at run time instead of having it copied into their own compiled
 * code. The file ends with an extension method that reads the Description attribute of a
 * TipoPendienteWSEnum value.
 */
using Privenex.Despachos.Modelo.Model.Soporte;
using GarneRen.General.Entidades.Enumeraciones;
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Enums
{
    /// <summary>
    /// String constants naming tables, used where real enums cannot hold strings. A constant's text
    /// must match the table name exactly.
    /// </summary>
    public class TablasDespachoEnum : IPseudoEnum
    {
        /// <summary>
        /// Each field's text equals its field name; keep the two identical when adding a table.
        /// </summary>
        public static readonly string Despacho_BeneficioReintegro = "Despacho_BeneficioReintegro";
        public static readonly string Despacho_Bloqueos = "Despacho_Bloqueos";
        public static readonly string Despacho_Documentos = "Despacho_Documentos";
        public static readonly string Despacho_InformacionComplementaria = "Despacho_InformacionComplementaria";
    }

    /// <summary>
    /// Names of transfer flag columns; these must match the property names on the entities.
    /// </summary>
    public class FlagsDespachoEnum : IPseudoEnum
    {
        public static readonly string TransferidoDespacho = "TransferidoDespacho"; 
    }
    #region Finanzas
    /// <summary>
    /// This finance table keeps the "Despacho_" prefix even though it sits in the finance group.
    /// </summary>
    public class TablasFinanzasEnum : IPseudoEnum
    {
        public static readonly string Despacho_Liquidacion = "Despacho_Liquidacion";
    }

    public class FlagsFinanzasEnum : IPseudoEnum
    {
        /// <summary>
        /// The finance set has two separate flag names, so a caller must pick the right column by
        /// name.
        /// </summary>
        public static readonly string TransferidoFinanzas = "TransferidoFinanzas";
        public static readonly string ErrorTransferirFinanzas = "ErrorTransferirFinanzas";
    }
    #endregion
    public class TablasItemEnum : IPseudoEnum
    {
        /// <summary>
        /// The main table is plain "Item" with no prefix, while its child tables add a suffix after
        /// "Item_".
        /// </summary>
        public static readonly string Item = "Item";
        public static readonly string Item_Beneficios = "Item_Beneficios";
        public static readonly string Item_Cancelaciones = "Item_Cancelaciones";
        public static readonly string Item_Documentos = "Item_Documentos";
        public static readonly string Item_InformacionComplementaria = "Item_InformacionComplementaria";
        public static readonly string Item_Liquidacion = "Item_Liquidacion";
        public static readonly string Item_Subitems = "Item_Subitems";
        public static readonly string Item_Ventajas = "Item_Ventajas";
    }

    public class FlagsItemsEnum : IPseudoEnum
    {
        public static readonly string TransferidoItem = "TransferidoItem";
        /// <summary>
        /// Same text as FlagsDespachoEnum.TransferidoDespacho, since both refer to the same column
        /// name.
        /// </summary>
        public static readonly string TransferidoDespacho = "TransferidoDespacho";
        /// <summary>
        /// This differs from TransferidoDespacho only by its suffix, so choosing the wrong field
        /// targets a different column.
        /// </summary>
        public static readonly string TransferidoDespachoConcepto = "TransferidoDespachoConcepto";
    }


    #region Rensatix
    /// <summary>
    /// Every name is "Rensatix_" followed by a code, listed alphabetically; the field name and the
    /// text must stay equal.
    /// </summary>
    public class TablasRensatixEnum : IPseudoEnum
    {
        public static readonly string Rensatix_ART = "Rensatix_ART";
        public static readonly string Rensatix_BUL = "Rensatix_BUL";
        public static readonly string Rensatix_CCM = "Rensatix_CCM";
        public static readonly string Rensatix_CIB = "Rensatix_CIB";
        public static readonly string Rensatix_CPL = "Rensatix_CPL";
        public static readonly string Rensatix_DCN = "Rensatix_DCN";
        public static readonly string Rensatix_DDT = "Rensatix_DDT";
        public static readonly string Rensatix_DHA = "Rensatix_DHA";
        public static readonly string Rensatix_DIB = "Rensatix_DIB";
        public static readonly string Rensatix_DVD = "Rensatix_DVD";
        public static readonly string Rensatix_IEXTS = "Rensatix_IEXTS";
        public static readonly string Rensatix_IMP = "Rensatix_IMP";
        public static readonly string Rensatix_LIT = "Rensatix_LIT";
        public static readonly string Rensatix_LPP = "Rensatix_LPP";
        public static readonly string Rensatix_LQA = "Rensatix_LQA";
        public static readonly string Rensatix_SBT = "Rensatix_SBT";
        public static readonly string Rensatix_SRG = "Rensatix_SRG";

    }

    public class FlagsRensatixEnum : IPseudoEnum
    {
        /// <summary>
        /// The Rensatix group has a single flag name, unlike the item and finance groups, which
        /// have several.
        /// </summary>
        public static readonly string FechaTransferido = "FechaTransferido";

    }
    

    #endregion

    #region MOA
    /// <summary>
    /// Pairs of start and end flag names, one pair per query kind. Each pair is kept together so
    /// every range has both bounds.
    /// </summary>
    public class FlagsMoaEnum : IPseudoEnum
    {
        /// <summary>
        /// The first pair names no query kind, unlike the pairs that follow it.
        /// </summary>
        public static readonly string FechaConsultaInicio = "FechaConsultaInicio";
        public static readonly string FechaConsultaFin = "FechaConsultaFin";

        public static readonly string FechaConsultaDeclaracionesInicio = "FechaConsultaDeclaracionesInicio";
        public static readonly string FechaConsultaDeclaracionesFin = "FechaConsultaDeclaracionesFin";

        public static readonly string FechaConsultaReintegrosInicio = "FechaConsultaReintegrosInicio";
        public static readonly string FechaConsultaReintegrosFin = "FechaConsultaReintegrosFin";

        public static readonly string FechaConsultaGarantiasInicio = "FechaConsultaGarantiasInicio";
        public static readonly string FechaConsultaGarantiasFin = "FechaConsultaGarantiasFin";

        /// <summary>
        /// The capital letter differs from the other names ("Fechaconsulta"); the string must stay
        /// exactly as written to match its stored key.
        /// </summary>
        public static readonly string FechaconsultaTercerosInicio = "FechaconsultaTercerosInicio";
        /// <summary>
        /// Only the Inicio name has the lowercase "c", so building a Terceros pair by joining a
        /// shared prefix with "Inicio" or "Fin" would miss the start key.
        /// </summary>
        public static readonly string FechaConsultaTercerosFin = "FechaConsultaTercerosFin";

        public static readonly string FechaConsultaDepositosAfectacionesInicio = "FechaConsultaDepositosAfectacionesInicio";
        public static readonly string FechaConsultaDepositosAfectacionesFin = "FechaConsultaDepositosAfectacionesFin";

        public static readonly string FechaConsultaReintegrosBloqueosInicio = "FechaConsultaReintegrosBloqueosInicio";
        public static readonly string FechaConsultaReintegrosBloqueosFin = "FechaConsultaReintegrosBloqueosFin";

        public static readonly string FechaConsultaLiquidacionInicio = "FechaConsultaLiquidacionInicio";
        public static readonly string FechaConsultaLiquidacionFin = "FechaConsultaLiquidacionFin";

    }

    /// <summary>
    /// A non-generic overload for TipoPendienteWSEnum. It looks up the Description attribute the
    /// same way as EnumExtensions.
    /// </summary>
    public static class TipoPendienteWSEnumExtensions
    {
        /// <summary>
        /// Reflection finds the enum field that has the value's name and returns the text of its
        /// Description attribute. For example, a member marked [Description("X")] yields "X". val
        /// must be a named member: for any other value, ToString gives digits, GetField returns
        /// null, and the call on that null throws.
        /// </summary>
        public static string ToDescriptionString(this TipoPendienteWSEnum val)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Only the first Description attribute is used, and a member without one yields an
            // empty string instead of an error.
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
    #endregion
}
