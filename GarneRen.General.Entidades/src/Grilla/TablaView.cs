/*
 * Bundles what a grid view needs: column and row lists created empty, a total record count kept
 * apart from Filas, an optional Excel MemoryStream and DataSet, permission flags and an Error
 * flag, all set by callers.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace GarneRen.General.Entidades.Grilla
{
    public class TablaView
    {
        public TablaView()
        {
            this.Columnas = new List<ColumnaView>();
            this.Filas = new List<FilaView>();
        }

        public List<ColumnaView> Columnas { get; set; }
        public List<FilaView> Filas { get; set; }
        public int CantidadTotalRegistros { get; set; }
        public MemoryStream Excel { get; set; }
        public DataSet DataSet { get; set; }
        public bool EsCreador { get; set; }
        public bool PuedeEditar { get; set; }
        public bool PuedeCompartir { get; set; }
        public bool PuedeEliminar { get; set; }
        public bool Error { get; set; }
    }
}
