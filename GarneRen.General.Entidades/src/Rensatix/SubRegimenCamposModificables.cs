/*
 * Ties a SubRegimen string to a list of CampoCaratulaRensatixEnum values; the constructor starts
 * that list empty, so Add works without a null check.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.Rensatix
{
    public class SubRegimenCamposModificables
    {
        public string SubRegimen { get; set; }
        public List<CampoCaratulaRensatixEnum> CamposCaratula { get; set; }

        public SubRegimenCamposModificables()
        {
            this.CamposCaratula = new List<CampoCaratulaRensatixEnum>();
        }
    }
}
