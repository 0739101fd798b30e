/*
 * Same shape as SubRegimenCamposModificables: a SubRegimen string and a CamposCaratula list,
 * created empty by the constructor, so callers can Add directly.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.Rensatix
{
    public class SubRegimenCamposMostrar
    {
        public string SubRegimen { get; set; }
        public List<CampoCaratulaRensatixEnum> CamposCaratula { get; set; }

        public SubRegimenCamposMostrar()
        {
            this.CamposCaratula = new List<CampoCaratulaRensatixEnum>();
        }
    }
}
