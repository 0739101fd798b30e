/*
 * Holds one option's text, plus the key and navigation property that link it to the window it
 * belongs to.
 */
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    /// <summary>
    /// Selectable option of a prompt window.
    /// </summary>
    public class OpcionVentanaRensatix
    {
        /// <summary>
        /// ID is left out of inserts and updates and only matches rows in update and delete.
        /// </summary>
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public string Texto { get; set; }

        public int VentanaRensatixID { get; set; }
        public virtual VentanaRensatix VentanaRensatix { get; set; }
    }
}
