/*
 * A grid row held as a list of cells, created empty so callers can add cells directly.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Grilla
{
    public class FilaView
    {
        public List<CeldaView> Celdas { get; set; }

        public FilaView()
        {
            Celdas = new List<CeldaView>();
        }
    }
}
