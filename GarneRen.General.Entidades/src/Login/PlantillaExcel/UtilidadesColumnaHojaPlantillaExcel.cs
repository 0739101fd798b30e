/*
 * Describes one column of a template sheet (ID, owning sheet, name, description, optional data
 * type) plus the result of checking its name against the spreadsheet. ResultadoValidacion_Nombre
 * is set from outside, and Excel_Nombre keeps the name actually found.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public class UtilidadesColumnaHojaPlantillaExcel
    {
        public int ID { get; set; }

        public int HojaPlantillaExcelID { get; set; }

        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public int? TipoDatoID { get; set; }

        #region ResultadosValidacion

        public bool ResultadoValidacion_Nombre { get; set; }

        public string Excel_Nombre { get; set; }

        #endregion ResultadosValidacion

        /// <summary>
        /// Returns the name-check flag unchanged; a new instance reports false until a caller sets
        /// it.
        /// </summary>
        public bool Valida()
        {
            if (ResultadoValidacion_Nombre)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
