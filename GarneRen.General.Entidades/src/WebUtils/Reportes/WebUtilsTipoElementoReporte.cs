/*
 * A catalog entry describing a kind of report element. It holds a name, a Font Awesome icon,
 * hexadecimal colors for the icon, text and count, and an optional data type id. Report elements
 * refer to it through WebUtilsTipoElementoReporteID. When WebUtilsTipoDatoID is 1, ObtenerNombre
 * and ObtenerUsuariosIDEnValor read the element's Nombre as a user id.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.WebUtils.Enums;


namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsTipoElementoReporte
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true
            , Filtro = true, ModificarPredeterminado = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true)]
        public string Nombre { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = true, NombreColumna = "Icono")]
        public string IconoFontAwesome { get; set; }

        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Filtro = true, NombreColumna = "Color Icono")]
        public string ColorHexadecimalIcono { get; set; }

        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, Filtro = true, NombreColumna = "Color Texto")]
        public string ColorHexadecimalTexto { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Filtro = true, NombreColumna = "Colo Cantidad")]
        public string ColorHexadecimalCantidad { get; set; }

        /// <summary>
        /// Nullable. A null value, or any value other than 1, makes ObtenerNombre return this
        /// type's own Nombre instead of looking up a user.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Filtro = true, NombreColumna = "Tipo Dato")]
        public int? WebUtilsTipoDatoID { get; set; }
    }
}
