/*
 * Simple lookup record pairing a numeric ID with a Nombre, with no behaviour of its own.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesTipoTareaAplicacion
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }
}
