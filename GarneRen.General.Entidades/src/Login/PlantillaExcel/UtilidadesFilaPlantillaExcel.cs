/*
 * A data row of a template sheet, stored as a cell list indexed by column number, with checks that
 * rely only on each cell's own validation flag.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public class UtilidadesFilaPlantillaExcel
    {
        public List<UtilidadesCeldaPlantillaExcel> Celdas { get; set; }

        public UtilidadesFilaPlantillaExcel()
        {
            Celdas = new List<UtilidadesCeldaPlantillaExcel>();
        }

        /// <summary>
        /// True only if every cell's Valida is true; stops at the first invalid cell, and a row
        /// with no cells counts as valid.
        /// </summary>
        public bool Valida()
        {
            foreach (UtilidadesCeldaPlantillaExcel UtilidadesCeldaPlantillaExcel in Celdas)
            {
                if (!UtilidadesCeldaPlantillaExcel.Valida())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// NroColumna is a zero-based index into Celdas; an index out of range throws
        /// ArgumentOutOfRangeException. A cell that failed validation yields null, not an empty
        /// string.
        /// </summary>
        public string ObtenerValorCeldaValido(int NroColumna)
        {
            if (Celdas[NroColumna].Valida())
            {
                return Celdas[NroColumna].Valor;
            }
            else
            {
                return null;
            }
        }
    }
}
