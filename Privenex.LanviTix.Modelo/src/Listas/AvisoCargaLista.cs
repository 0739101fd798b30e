/*
 * Row shape for the AvisoCarga grid, filled by AvisoCarga.ToLista. Properties with a
 * WebUtilsListaAtributo become visible, filterable columns in the "Identificadores" or "Datos"
 * groups. Properties without the attribute are carried in the row but get no column settings from
 * this class.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class AvisoCargaLista
    {
        /// <summary>
        /// ID is the row identifier but is hidden from the list and excluded from filtering.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int ID { get; set; }
        public DateTime FechaCreacion { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Identificadores", MostrarNombreEnValor = true, NombreColumna = "Nro. Despacho")]
        public string NroDespacho { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Identificadores", MostrarNombreEnValor = true, NombreColumna = "CUIT")]
        public string CuitDespachante { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Identificadores", MostrarNombreEnValor = true, NombreColumna = "Nombre")]
        public string NombreDespachante { get; set; }

        /// <summary>
        /// FechaOficializacion through NombreDeposito have no attribute, so they travel with the
        /// row without list settings of their own.
        /// </summary>
        public DateTime? FechaOficializacion { get; set; }

        public string CuitImpoExpo { get; set; }

        public string NombreImpoExpo { get; set; }

        public string CodigoDeposito { get; set; }

        public string NombreDeposito { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]
        public string Calle { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]
        public string NroPta { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]
        public string Localidad { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]

        public string Telefono { get; set; }

        /// <summary>
        /// Fecha is the only property with an explicit date TipoDato. It is nullable, so rows
        /// without a date are allowed.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? Fecha { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]
        public string Hora { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true, Grupo = "Datos", MostrarNombreEnValor = true)]
        public string Observaciones { get; set; }

        /// <summary>
        /// Resultado sets no Grupo or column name. Its non-null value is what AvisoCarga.ToLista
        /// uses to pick the "Procesado" state.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, Filtro = true)]
        public string Resultado { get; set; }

        /// <summary>
        /// EstadoAvisoCargaID and UserId are not assigned by AvisoCarga.ToLista, so rows built
        /// there keep 0 or null for them.
        /// </summary>
        public int? EstadoAvisoCargaID { get; set; }

        public int UserId { get; set; }

        public DateTime? FechaProgramada { get; set; }

        public DateTime? FechaResultado { get; set; }

        public string Error { get; set; }

        /// <summary>
        /// Progreso and DescripcionProgreso are copied into Estado's progress bar only in the
        /// pending case of AvisoCarga.ToLista.
        /// </summary>
        public float Progreso { get; set; }

        public string DescripcionProgreso { get; set; }

        /// <summary>
        /// Estado stays null unless ToLista matches one of its three cases, because this class has
        /// no constructor that creates it.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Estado", MostrarNombreEnValor = false, Filtro = true)]
        public WebUtilsListaCampoEstado Estado { get; set; }
    }
}
