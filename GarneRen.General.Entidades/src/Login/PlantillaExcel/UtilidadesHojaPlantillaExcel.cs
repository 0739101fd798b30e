/*
 * Models one sheet of an Excel template: expected name and columns, its data rows, and the outcome
 * of comparing a real sheet with the template. The ResultadoValidacion_* flags and the Excel_* and
 * Plantilla_* values are filled in by whoever performs the comparison; this class only combines
 * them. Valida gives a single pass or fail, while ObtenerResultadosValidaciones turns the same
 * flags into readable messages.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public class UtilidadesHojaPlantillaExcel
    {
        public int ID { get; set; }

        public int PlantillaExcelID { get; set; }

        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public List<UtilidadesColumnaHojaPlantillaExcel> Columnas { get; set; }

        #region ResultadosValidacion

        public bool ResultadoValidacion_Nombre { get; set; }

        public bool ResultadoValidacion_CantidadColumnas { get; set; }

        public bool ResultadoValidacion_NombresColumnas { get; set; }

        /// <summary>
        /// When false, the sheet is reported only as not needed and its other checks are not
        /// listed.
        /// </summary>
        public bool ResultadoValidacion_Necesaria { get; set; }

        public string Excel_Nombre { get; set; }

        /// <summary>
        /// Column count found in the spreadsheet; it and Plantilla_CantidadColumnas appear only in
        /// the failure message of the column-count check.
        /// </summary>
        public int Excel_CantidadColumnas { get; set; }

        public int Plantilla_CantidadColumnas { get; set; }

        /// <summary>
        /// Data rows for this sheet, each a list of cells; created empty by the constructor.
        /// </summary>
        public List<UtilidadesFilaPlantillaExcel> Filas { get; set; }

        #endregion ResultadosValidacion

        public UtilidadesHojaPlantillaExcel()
        {
            Columnas = new List<UtilidadesColumnaHojaPlantillaExcel>();
            Filas = new List<UtilidadesFilaPlantillaExcel>();
            // Sheets are treated as required unless a caller clears this flag.
            ResultadoValidacion_Necesaria = true;
        }

        /// <summary>
        /// ANDs the name, column-count and column-name flags; ResultadoValidacion_Necesaria plays
        /// no part, so a sheet marked as not needed still fails here unless all three flags are
        /// true.
        /// </summary>
        public bool Valida()
        {
            if (ResultadoValidacion_Nombre &&
                ResultadoValidacion_CantidadColumnas &&
                ResultadoValidacion_NombresColumnas)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Produces one entry per check in the order name, column count, column names, each
        /// carrying its own flag as Resultado. For example, template name 'Datos' with Excel_Nombre
        /// 'Hoja1', and 5 columns expected against 4 found, yields failure messages quoting
        /// 'Datos', 'Hoja1', 5 and 4.
        /// </summary>
        public List<UtilidadesResultadoValidacionExcel> ObtenerResultadosValidaciones()
        {
            List<UtilidadesResultadoValidacionExcel> Salida = new List<UtilidadesResultadoValidacionExcel>();

            if (ResultadoValidacion_Necesaria)
            {
                if (ResultadoValidacion_Nombre)
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_Nombre, Descripcion = "El nombre de hoja es correcto" });
                }
                else
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_Nombre, Descripcion = "El nombre de hoja no es correcto. Deberia llamarse '" + Nombre + "' en vez de '" + Excel_Nombre + "'" });
                }

                if (ResultadoValidacion_CantidadColumnas)
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_CantidadColumnas, Descripcion = "La cantidad de columnas es correcta" });
                }
                else
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_CantidadColumnas, Descripcion = "La cantidad de columnas no es correcta. Deberian ser " + Plantilla_CantidadColumnas.ToString() + " y se encontraron " + Excel_CantidadColumnas.ToString() });
                }

                if (ResultadoValidacion_NombresColumnas)
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_NombresColumnas, Descripcion = "Los nombres de las columnas son correctos" });
                }
                else
                {
                    Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_NombresColumnas, Descripcion = "Los nombres de las columnas no son correctos" });
                }
            }
            else
            {
                // A sheet marked as not needed yields a single entry whose Resultado is false,
                // since it copies the cleared flag.
                Salida.Add(new UtilidadesResultadoValidacionExcel() { Resultado = ResultadoValidacion_Necesaria, Descripcion = "Esta hoja no es necesaria" });
            }

            return Salida;
        }
    }
}
