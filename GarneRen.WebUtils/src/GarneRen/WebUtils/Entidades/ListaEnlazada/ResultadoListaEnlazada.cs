/*
 * Holds one page of a linked list's results. It carries the rows, paging counts, column names, the
 * row click handler, the message for no results and an error flag.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.ListaEnlazada
{
    public class ResultadoListaEnlazada
    {
        public ResultadoListaEnlazada()
        {
            this.NombresColumnas = new List<string>();
            // The column name defaults to CANTIDADREGISTROS and both lists start empty, so a new
            // result serializes with empty arrays rather than nulls.
            this.NombreColumnaCantidadRegistros = "CANTIDADREGISTROS";
            this.Resultados = new List<object>();
        }

        public string ID { get; set; }
        public List<object> Resultados { get; set; }
        public string MensajeSinResultados { get; set; }
        public string FuncionClickFila { get; set; }
        public int CantidadPorPagina { get; set; }
        public int Pagina { get; set; }
        public int CantidadRegistros { get; set; }
        public int CantidadPaginas { get; set; }
        public string NombreColumnaCantidadRegistros { get; set; }
        public List<string> NombresColumnas { get; set; }
        public bool Error { get; set; }
    }
}
