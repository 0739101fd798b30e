/*
 * Describes an Excel export of a list: file name, sheet name and the column-value pairs to write.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsExcelLista
    {
        public string NombreArchivo { get; set; }
        public string NombreHoja { get; set; }
        public List<WebUtilsObjetoExcelLista> Objetos { get; set; }
    }
}
