/*
 * Describes a list entry with a key, a name, a stored procedure name and an optional support flag,
 * each property tagged with column settings whose Orden runs 1 to 4.
 */
namespace GarneRen.General.Entidades.WebUtils.Lista {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsLista {

        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = true, Filtro = true, NombreColumna = "ID")]
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true)]
        public String Nombre { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, NombreColumna = "Stored Procedure")]
        public String StoredProcedure { get; set; }

        /// <summary>
        /// Nullable, so an entry can leave Soporte unset, which is a separate state from false.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, NombreColumna = "Soporte")]
        public Boolean? Soporte { get; set; }
    }
}
