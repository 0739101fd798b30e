/*
 * Holds one imported row of dispatch status data, keeping every imported value as raw text, dates
 * included, along with flags that track whether the row was processed and when it was loaded.
 */
using System;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Archivo que se importa.
    /// </summary>
    public class ArchivoEstados
    {
        public int ID { get; set; }
        public string NombreArchivo { get; set; }
        public string NroDespacho { get; set; }
        public string Estado { get; set; }
        public string Canal { get; set; }
        public string Fecha1 { get; set; }
        public string MANI { get; set; }
        public string CUITEmpresa { get; set; }
        public string CUITDespachante { get; set; }
        public string Fecha2 { get; set; }
        public Boolean Procesado { get; set; }
        public DateTime? FechaCargado { get; set; }

        public ArchivoEstados()
        {
            // Procesado is set here so that every new row starts unprocessed.
            this.Procesado = false;
        }
    }
}
