/*
 * Holds one user's settings for one notification type: enabled, mail and RALBETO switches, repeats
 * in days or hours, recipients, send schedule, mail subject and body, and last send date.
 * WebUtilsTipoNotificacionID and UserId are both marked EsIdentificador and carry the Sql Where
 * flags, and no property is flagged PK.
 */
namespace GarneRen.General.Entidades.WebUtils.Notificaciones {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsUsuarioTipoNotificacion {
        /// <summary>
        /// Hidden from the list but filterable; the visible Tipo column comes from the join below.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = false, Filtro = true, NombreColumna = "Tipo ID")]
        [Sql(WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int WebUtilsTipoNotificacionID { get; set; }

        /// <summary>
        /// Joined by matching WebUtilsTipoNotificacionID to WebUtilsTipoNotificacion.ID;
        /// AgregarPredeterminado and ModificarPredeterminado are false here.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = false, NombreColumna = "Tipo", PropiedadJoinOrigen = "WebUtilsTipoNotificacionID", PropiedadJoinDestino = "ID", AgregarPredeterminado = false, ModificarPredeterminado = false)]
        public WebUtilsTipoNotificacion Tipo { get; set; }

        [WebUtilsListaAtributo(Orden = 3, EsIdentificador = true, MostrarEnLista = true, Filtro = true, NombreColumna = "Usuario", TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        [Sql(WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int UserId { get; set; }

        /// <summary>
        /// With no constructor, Habilitado, EnviarMail and EnviarRALBETO start false, whereas a new
        /// WebUtilsTipoNotificacion starts enabled with mail on.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Filtro = true, Alineacion = WebUtilsAlineacionEnum.Centro)]
        public Boolean Habilitado { get; set; }

        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, Filtro = true, NombreColumna = "Enviar Mail", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public Boolean EnviarMail { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Filtro = true, NombreColumna = "Enviar RALBETO", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public Boolean EnviarRALBETO { get; set; }

        /// <summary>
        /// Days and hours are separate nullable fields, so either, both or neither may be set.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Filtro = true, NombreColumna = "Cant. dias reiterar mail", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public int? CantidadDiasReiterarMail { get; set; }

        [WebUtilsListaAtributo(Orden = 8, MostrarEnLista = true, Filtro = true, NombreColumna = "Cant. horas reiterar mail", Alineacion = WebUtilsAlineacionEnum.Centro)]
        public int? CantidadHorasReiterarMail { get; set; }

        /// <summary>
        /// The recipients are held in one string, not a list.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 9, MostrarEnLista = true, Filtro = true, NombreColumna = "Destinatarios")]
        public string EmailsEnviar { get; set; }

        /* HORARIO DE ENVIO */
        [WebUtilsListaAtributo(Orden = 10, MostrarEnLista = true, Filtro = true, NombreColumna = "Horario envio Hora", Grupo = "Horario envio")]
        public int? HorarioEnvio_Hora { get; set; }
        [WebUtilsListaAtributo(Orden = 11, MostrarEnLista = true, Filtro = true, NombreColumna = "Horario envio Minutos", Grupo = "Horario envio")]
        public int? HorarioEnvio_Minutos { get; set; }

        /// <summary>
        /// Filterable but not shown and without Orden, like the same field in the other two
        /// notification classes.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Minutos espera envio mail")]
        public int? MinutosEsperaEnvioMail { get; set; }

        [WebUtilsListaAtributo(Orden = 12, MostrarEnLista = true, Filtro = true, NombreColumna = "Frecuencia envio Minutos")]
        public int? FrecuenciaEnvioMinutos { get; set; }

        /// <summary>
        /// Subject and body are shown and filterable here, while WebUtilsTipoNotificacion hides its
        /// own mail texts.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 13, MostrarEnLista = true, Filtro = true, NombreColumna = "Asunto Mail")]
        public String AsuntoMail { get; set; }

        [WebUtilsListaAtributo(Orden = 14, MostrarEnLista = true, Filtro = true, NombreColumna = "Ultimo Envio Mail")]
        public DateTime? FechaUltimoEnvioMail { get; set; }

        [WebUtilsListaAtributo(Orden = 15, MostrarEnLista = true, Filtro = true, NombreColumna = "Cuerpo Mail")]
        public String CuerpoMail { get; set; }
    }
}
