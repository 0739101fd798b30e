/*
 * Describes an Excel template: its identity, optional product and application IDs, the sheets it
 * expects, and the sheet-level results of comparing a workbook with it.
 * ResultadoValidacion_CantidadHojas and ResultadoValidacion_NombresHojas are only stored; nothing
 * here combines them with the per-sheet results, so callers must check both levels. Controlador
 * and Accion are optional, and Hojas starts empty.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public class UtilidadesPlantillaExcel
    {
        public int ID { get; set; }

        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// ID del Producto
        /// </summary>
        public int? ProductoID { get; set; }

        /// <summary>
        /// ID de la Aplicacion
        /// </summary>
        public int? AplicacionID { get; set; }

        public List<UtilidadesHojaPlantillaExcel> Hojas { get; set; }

        #region ResultadosValidacion

        public bool ResultadoValidacion_CantidadHojas { get; set; }

        public bool ResultadoValidacion_NombresHojas { get; set; }

        #endregion ResultadosValidacion

        //Opcionales

        public string Controlador { get; set; }

        public string Accion { get; set; }

        public UtilidadesPlantillaExcel()
        {
            Hojas = new List<UtilidadesHojaPlantillaExcel>();
        }
    }
}
