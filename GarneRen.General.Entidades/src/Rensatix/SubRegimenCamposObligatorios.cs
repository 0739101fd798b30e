/*
 * Same shape as SubRegimenCamposModificables: the constructor creates an empty CamposCaratula
 * list, so Add works at once; it stays null only if reassigned.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.Rensatix
{
    public class SubRegimenCamposObligatorios
    {
        public string SubRegimen { get; set; }
        public List<CampoCaratulaRensatixEnum> CamposCaratula { get; set; }

        public SubRegimenCamposObligatorios()
        {
            this.CamposCaratula = new List<CampoCaratulaRensatixEnum>();
        }
    }
}
