/*
 * Describes one window: Titulo, Texto, a Hash string, an error flag and a required type. Its
 * options, buttons and recorded answers hang off it as navigation collections.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Model
{
    public class VentanaRensatix
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
        public int ID { get; set; }
        public string Titulo { get; set; }
        public string Texto { get; set; }
        public string Hash { get; set; }
        public bool EsVentanaError { get; set; }

        public int TipoVentanaRensatixID { get; set; }
        public virtual TipoVentanaRensatix TipoVentanaRensatix { get; set; }

        public virtual ICollection<OpcionVentanaRensatix> Opciones { get; set; }
        public virtual ICollection<BotonVentanaRensatix> Botones { get; set; }
        /// <summary>
        /// Each RespuestaVentanaRensatix has a required VentanaRensatixID, so every answer belongs
        /// to a window.
        /// </summary>
        public virtual ICollection<RespuestaVentanaRensatix> Respuestas { get; set; }

        /// <summary>
        /// A bare nullable ID with no navigation property beside it.
        /// </summary>
        public int? InputBoxID { get; set; }
        public string InformacionAdicionalItem { get; set; }
    }
}
