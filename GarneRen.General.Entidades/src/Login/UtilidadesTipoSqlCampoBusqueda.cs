/*
 * Simple lookup record pairing a numeric ID with a Nombre; it has no behaviour or validation.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesTipoSqlCampoBusqueda
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }

}
