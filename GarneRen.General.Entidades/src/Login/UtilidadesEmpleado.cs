/*
 * Employee row shaped for a list view. WebUtilsListaAtributo on each property sets whether it
 * appears as a column, and its column name, group, icon, color, alignment and true/false texts.
 * UserId is the hidden identifier. Nombre, Apellido, Emails and Telefono are all flagged as name
 * identifiers under "Datos Personales". Properties without the attribute, such as
 * FechaUltimaConexion, PosicionesOrganizacion and DatosFila, carry data that is not declared as a
 * column here. The constructor creates PosicionesOrganizacion, NumerosLegajo and DatosFila, but
 * leaves Emails null.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesEmpleado
    {
        #region Propiedades

        /// <summary>
        /// Hidden from the list and also excluded from filtering by Filtro = false.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int UserId { get; set; }

        /// <summary>
        /// Neither shown as a column nor offered as a filter.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false)]
        public string ImagenPerfilBase64 { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true)]
        public string Usuario { get; set; }

        /// <summary>
        /// CUIL is listed in the "Datos Personales" group but, unlike the fields below it, is not
        /// flagged as a name identifier.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, Grupo = "Datos Personales", MostrarNombreEnValor = true)]
        public string CUIL { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Datos Personales", MostrarNombreEnValor = true)]
        public string Nombre { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Datos Personales", MostrarNombreEnValor = true)]
        public string Apellido { get; set; }

        /// <summary>
        /// Carries the same attribute as the single-value name fields even though it is a list. The
        /// constructor does not create it, so it is null on a new instance.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Datos Personales", MostrarNombreEnValor = true)]
        public List<string> Emails { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreIdentificador = true, Grupo = "Datos Personales", MostrarNombreEnValor = true)]
        public string Telefono { get; set; }

        /// <summary>
        /// Has no list attribute. The column shown for last connection is the UltimaConexion icon
        /// field.
        /// </summary>
        public DateTime? FechaUltimaConexion { get; set; }

        public List<UtilidadesPersonaPosicionOrganizacion> PosicionesOrganizacion { get; set; }

        /// <summary>
        /// A list of strings shown under the column name "Legajos" in the "Datos de Organizacion"
        /// group. The constructor creates it empty.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Legajos", Grupo = "Datos de Organizacion", MostrarNombreEnValor = true)]
        public List<string> NumerosLegajo { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha Ingreso", Grupo = "Datos de Organizacion", MostrarNombreEnValor = true)]
        public DateTime? FechaIngreso { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha Egreso", Grupo = "Datos de Organizacion", MostrarNombreEnValor = true)]
        public DateTime? FechaEgreso { get; set; }

        /// <summary>
        /// These three position columns share the "Posicion" group, and each has its own icon
        /// class.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Sub-Organización", Grupo = "Posicion", ClaseFontAwesomeIcono = "fas fa-warehouse")]
        public string SubOrganizacion { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Area", Grupo = "Posicion", ClaseFontAwesomeIcono = "fas fa-sitemap")]
        public string Area { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Cargo", Grupo = "Posicion", ClaseFontAwesomeIcono = "fas fa-briefcase")]
        public string Cargo { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Ultima Conexion")]
        public WebUtilsListaCampoIcono UltimaConexion { get; set; }

        /// <summary>
        /// Boolean columns show TextoTrue or TextoFalse, with a fixed icon and color, centred in
        /// the cell.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Certificado", TextoTrue = "Tiene Certificado", TextoFalse = "No tiene Certificado", ClaseFontAwesomeIcono = "fas fa-certificate", ColorIcono = "#cbd426", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public bool TieneCertificado { get; set; }

        public WebUtilsListaDatosFila DatosFila { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Acceso", TextoTrue = "Tiene Acceso", TextoFalse = "No tiene Acceso", ClaseFontAwesomeIcono = "fas fa-key", ColorIcono = "#1bb34b", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public bool TieneAccesoDrive { get; set; }

        #endregion

        #region Contructores
        /// <summary>
        /// Creates two lists and the row-data object so they are not null on a new instance. Emails
        /// is not created here.
        /// </summary>
        public UtilidadesEmpleado()
        {
            PosicionesOrganizacion = new List<UtilidadesPersonaPosicionOrganizacion>();
            NumerosLegajo = new List<string>();
            DatosFila = new WebUtilsListaDatosFila();
        }
        #endregion
    }
}
