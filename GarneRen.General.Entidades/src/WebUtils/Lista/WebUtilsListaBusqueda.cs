/*
 * Records one run against a list: which list, which user, when it started and ended, how many
 * seconds it took, its parameters, any error and an optional origin. Six properties carry column
 * settings in Orden 1 to 6 and Origen takes Orden 7, while Parametros, Error and OrigenID carry
 * none.
 */
namespace GarneRen.General.Entidades.WebUtils.Lista {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsListaBusqueda {

        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = true, Filtro = true)]
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true, NombreColumna = "Lista")]
        public String NombreLista { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = true, NombreColumna = "Usuario", TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int UserId { get; set; }

        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Filtro = true, NombreColumna = "Inicio")]
        public DateTime FechaInicio { get; set; }

        /// <summary>
        /// Nullable, unlike FechaInicio, so a run with no end time keeps null here.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, Filtro = true, NombreColumna = "Fin")]
        public DateTime? FechaFin { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Filtro = true, NombreColumna = "Segundos")]
        public Double TiempoSegundos { get; set; }

        public String Parametros { get; set; }

        public String Error { get; set; }

        /// <summary>
        /// OrigenID holds the key and Origen the joined object; the join names OrigenID by string,
        /// so renaming it means updating PropiedadJoinOrigen too.
        /// </summary>
        public int? OrigenID { get; set; }
        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Filtro = false, NombreColumna = "Origen", PropiedadJoinOrigen = "OrigenID", PropiedadJoinDestino = "ID")]
        public WebUtilsListaOrigenBusqueda Origen { get; set; }
    }
}
