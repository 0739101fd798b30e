/*
 * Holds DatoEquipoObjeto entries in a list the constructor creates empty, so new instances never
 * start null.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Equipo
{
    public class DatoEquipo
    {
        public DatoEquipo()
        {
            this.Objetos = new List<DatoEquipoObjeto>();
        }
        public List<DatoEquipoObjeto> Objetos { get; set; }
    }
}
