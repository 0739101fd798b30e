/*
 * Holds a Token loaded for a CuitDespachante, with the load time, the creating user and a required
 * state. ProcesoDespacho and ProcesoConversionLicencia point to it through nullable IDs.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;

namespace Privenex.LanviTix.Modelo.Model
{
    public class TokenDespachante
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
        public int ID { get; set; }
        public string CuitDespachante { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaCargado { get; set; }
        public int UserIdCreador { get; set; }
        public string Token { get; set; }
        public int EstadoTokenDespachanteID { get; set; }
        public virtual EstadoTokenDespachante EstadoTokenDespachante { get; set; }
    }
}
