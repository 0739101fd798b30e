/*
 * Defines six values numbered 0 to 5, each with a Description attribute that gives its Spanish
 * display label.
 */
using System.ComponentModel;
using GarneRen.General.Entidades.Enumeraciones;

namespace Privenex.Despachos.Modelo.Enums
{
    public enum TipoPendienteWSEnum
    {
        /// <summary>
        /// FinConsultaCaratula is 0, so an unassigned field of this type reads as this value.
        /// </summary>
        [Description("Carátulas")]
        FinConsultaCaratula = 0,

        [Description("Ítems")]
        FinConsultaItems = 1,

        [Description("Estados")]
        FinConsultaEstados = 2,

        [Description("Bloqueos")]
        FinConsultaBloqueos = 3,

        [Description("Reintegros")]
        FinConsultaReintegros = 4,

        [Description("Liquidaciones")]
        FinConsultaLiquidaciones = 5,
    }
}
