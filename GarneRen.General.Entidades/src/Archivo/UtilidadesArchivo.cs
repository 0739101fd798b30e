/*
 * Holds a file's ID, name, bytes, optional type and path, plus a list of numbered page texts,
 * where UtilidadesPaginaArchivo is one entry of that list.
 */
using GarneRen.General.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Archivo
{
    public class UtilidadesArchivo
    {
        public int              ID            { get; set; }
        public string           Nombre        { get; set; }
        public byte[]           Contenido     { get; set; }
        
        public TipoArchivoEnum? Tipo          { get; set; }
        
        public List<UtilidadesPaginaArchivo> Paginas { get; set; }
        public int?                          CantidadPaginas { get; set; }

        public string           Ruta          { get; set; }

        public UtilidadesArchivo()
        {
            // Paginas starts empty rather than null so pages can be added at once; CantidadPaginas
            // is set separately and is not derived from Paginas.Count here.
            Paginas = new List<UtilidadesPaginaArchivo>();
        }
    }

    public class UtilidadesPaginaArchivo
    {
        public int    Nro   { get; set; }
        public string Texto { get; set; }
    }
}
