/*
 * Defines two states, 0 and 1, each with Description display text; TransferidoFinanzas is 0, so it
 * is also the enum's default.
 */
using System.ComponentModel;
using GarneRen.General.Entidades.Enumeraciones;

namespace Privenex.Despachos.Modelo.Enums
{
    public enum Despacho_LiquidacionFlagsEnum
    {
        #region enum_value_attributeable

        [Description("Transferido a Finanzas")]
        TransferidoFinanzas = 0,

        [Description("Error al transferir a Finanzas")]
        ErrorTransferirFinanzas = 1,

        #endregion
    }
}
