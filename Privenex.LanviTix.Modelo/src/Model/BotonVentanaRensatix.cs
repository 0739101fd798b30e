using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    /// <summary>
    /// Button of a prompt window, belonging to one VentanaRensatix.
    /// </summary>
    public class BotonVentanaRensatix
    {
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public string Nombre { get; set; }

        public int VentanaRensatixID { get; set; }
        public virtual VentanaRensatix VentanaRensatix { get; set; }
    }
}
