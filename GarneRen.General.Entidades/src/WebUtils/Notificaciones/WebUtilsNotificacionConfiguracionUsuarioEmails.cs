/*
 * Holds one user's mail setup: a template, SMTP server and login, sender address and name, a logo
 * file name and a header color. Orden runs 1 to 9, and the five SMTP fields share Grupo "SMTP".
 */
namespace GarneRen.General.Entidades.WebUtils.Notificaciones {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsNotificacionConfiguracionUsuarioEmails {

        /// <summary>
        /// The key is flagged Identidad = false and Insert = true, unlike the identity keys of the
        /// other classes, so it is not generated: a new instance holds 0 until the caller sets
        /// UserId.
        /// </summary>
        [Sql(PK = true, Identidad = false, Insert = true, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = true, Filtro = true, NombreColumna = "Usuario ID", TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int UserId { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true)]
        public String Plantilla { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = true, Grupo = "SMTP", NombreColumna = "Servidor")]
        public String SMTP { get; set; }
        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Filtro = true, Grupo = "SMTP", NombreColumna = "Usuario")]
        public String SMTP_Usuario { get; set; }
        /// <summary>
        /// Not shown or filtered in the list, unlike the other SMTP fields.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = false, Filtro = false, Grupo = "SMTP", NombreColumna = "Password")]
        public String SMTP_Contraseña { get; set; }
        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Filtro = true, Grupo = "SMTP", NombreColumna = "Email Remitente")]
        public String EmailRemitente { get; set; }
        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Filtro = true, Grupo = "SMTP", NombreColumna = "Nombre Remitente")]
        public String NombreRemitente { get; set; }

        /// <summary>
        /// Only a file name string is kept here, not image data.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 8, MostrarEnLista = true, Filtro = true, NombreColumna = "Archivo Logo")]
        public String NombreArchivoLogoCuitOrganizacion { get; set; }
        /// <summary>
        /// A hexadecimal color kept as a string; this class checks no format.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 9, MostrarEnLista = true, Filtro = true, NombreColumna = "Color Encabezado")]
        public String ColorHexadecimalEncabezado { get; set; }
    }
}
