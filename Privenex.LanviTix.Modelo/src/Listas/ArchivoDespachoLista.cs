/*
 * Row shape for a grid of uploaded dispatch files. Each property's WebUtilsListaAtributo sets its
 * column title, its group, whether it is shown and whether it can be filtered. The class holds no
 * logic of its own.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class ArchivoDespachoLista
    {
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Identificador", Grupo = "Datos", NombreIdentificador = true, MostrarNombreEnValor = true, Filtro = true)]
        public string IEXT { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Subregimen", Grupo = "Datos", MostrarNombreEnValor = true, Filtro = true)]
        public string SubRegimen { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha subido", Grupo = "Datos", MostrarNombreEnValor = true, Filtro = true)]
        public DateTime FechaCreado { get; set; }

        /// <summary>
        /// ID is the only property marked EsIdentificador, while IEXT carries NombreIdentificador,
        /// so the two identifier roles sit on different fields.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "ID de Sistema", Grupo = "Datos", MostrarNombreEnValor = true, Filtro = true, EsIdentificador = true)]
        public int ID { get; set; }

        /// <summary>
        /// Estado has no Grupo and hides its column name in the value, unlike the "Datos" fields
        /// above. Nothing here initializes it, so it stays null until a caller sets it.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Estado", MostrarNombreEnValor = false, Filtro = true)]
        public WebUtilsListaCampoEstado Estado { get; set; }
    }
}
