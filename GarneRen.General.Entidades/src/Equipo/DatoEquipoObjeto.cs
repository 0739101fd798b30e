/*
 * Pairs a Nombre with a list of DatoEquipoObjetoPropiedad entries; the constructor starts that
 * list empty, while Nombre starts null.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Equipo
{
    public class DatoEquipoObjeto
    {
        public DatoEquipoObjeto()
        {
            Propiedades = new List<DatoEquipoObjetoPropiedad>();
        }
        public List<DatoEquipoObjetoPropiedad> Propiedades { get; set; }
        public string Nombre { get; set; }
    }
}
