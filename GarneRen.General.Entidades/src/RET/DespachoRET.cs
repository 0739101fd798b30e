/*
 * Pairs one declaration header with its list of items, using plain properties with no XML
 * attributes.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.RET
{
    public class DespachoRET
    {
        public CaratulaRET Caratula { get; set; }
        public List<ItemRET> Items { get; set; }
    }
}
