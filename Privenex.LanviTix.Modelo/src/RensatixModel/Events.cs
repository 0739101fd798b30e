/*
 * Event row with Source and Destination as 64-bit numbers, a ProcesoID, and nullable Inserted and
 * Served times that stay null until set.
 */
using System;

namespace Privenex.LanviTix.Modelo.RensatixModel
{
    public class Events
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public long Source { get; set; }
        public long Destination { get; set; }
        public DateTime? Inserted { get; set; }
        public DateTime? Served { get; set; }
        public int ProcesoID { get; set; }
    }
}
