/*
 * Plain folder record with an integer ID, a Nombre and an Orden number; it has no behaviour.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Listas
{
    public class NavegacionCarpeta
    {
        public int ID { get; set; }

        public string Nombre { get; set; }

        public int Orden { get; set; }
    }
}
