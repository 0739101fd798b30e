/*
 * Describes how long records of a named table are kept, when records were last removed, and
 * whether records without a creation date are removed too.
 */
namespace GarneRen.General.Entidades.WebUtils.Mantenimiento {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsMantenimientoTabla {

        /// <summary>
        /// The key is the string Nombre, flagged Identidad = false with Tamaño = 200, so it is not
        /// generated and starts null until the caller sets it.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = true, Filtro = true)]
        [Sql(PK = true, Identidad = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true, Tamaño = 200)]
        public String Nombre { get; set; }
        
        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, NombreColumna = "Cant. Dias Guardar")]
        public int? CantidadDiasGuardar { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, NombreColumna = "Ultima eliminación")]
        public DateTime? FechaUltimaEliminacionRegistros { get; set; }

        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, NombreColumna = "Eliminar sin fecha de creación")]
        public Boolean EliminarSinFechaCreacion { get; set; }
    }
}
