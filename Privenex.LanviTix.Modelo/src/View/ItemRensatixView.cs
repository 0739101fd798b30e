/*
 * Groups one LanviTix_ART with its CPL, SRG, DVD and SBT lists, two validity flags and an
 * IdInformacion string.
 */
using Privenex.LanviTix.Modelo.Model;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.View
{
    public class ItemRensatixView
    {
        public LanviTix_ART ART { get; set; }
        public List<LanviTix_CPL> CPL { get; set; }
        public List<LanviTix_SRG> SRG { get; set; }
        public List<LanviTix_DVD> DVD { get; set; }
        public List<LanviTix_SBT> SBT { get; set; }

        public bool CPLValidos { get; set; }
        public bool SRGValidos { get; set; }
        public string IdInformacion { get; set; }

        /// <summary>
        /// Only the flags and IdInformacion are set (true, true and empty). ART and all four lists
        /// stay null until assigned.
        /// </summary>
        public ItemRensatixView()
        {
            CPLValidos = true;
            SRGValidos = true;
            IdInformacion = "";
        }
        
    }
}
