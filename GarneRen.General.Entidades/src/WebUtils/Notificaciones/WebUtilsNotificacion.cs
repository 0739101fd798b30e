/*
 * Holds one notification as plain data: its text, its type, who sends, receives and configured it,
 * and the mail and RALBETO sending settings, results and errors. Attributes give each shown
 * property an Orden from 1 to 16, a column name and a Grupo such as "Usuarios" or "Envío";
 * properties without them only carry data. Many delivery settings repeat those of
 * WebUtilsTipoNotificacion and WebUtilsUsuarioTipoNotificacion but are nullable here. The
 * constructor stamps the creation time and an empty attachment list.
 */
namespace GarneRen.General.Entidades.WebUtils.Notificaciones {
    using System;
    using System.Collections.Generic;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    /// <summary>
    /// A notification entry with its content, who sends and receives it, mail and RALBETO delivery
    /// state, and the RALBETO provider's reported status and price.
    /// </summary>
    public class WebUtilsNotificacion {

        /// <summary>
        /// A new instance has ID 0; the Sql flags exclude it from Insert and Actualizable.
        /// </summary>
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true, Filtro = true, NombreColumna = "ID")]
        public int ID { get; set; }

        /// <summary>
        /// Set to the local time by the constructor; an object initializer can still override it
        /// because initializers run after the constructor.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Filterable but hidden; the shown Tipo column comes from TipoNotificacion, joined by
        /// matching this value to WebUtilsTipoNotificacion.ID.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Tipo")]
        public int? TipoNotificacionID { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = false, PropiedadJoinOrigen = "TipoNotificacionID", PropiedadJoinDestino = "ID", NombreColumna = "Tipo")]
        public WebUtilsTipoNotificacion TipoNotificacion { get; set; }

        /// <summary>
        /// Coleccion de ID y TableName tengo que hacerlo ya que si no es imposible saber la notificacion "Cantidad de nuevos mensajes" a que mensaje pertenece
        /// </summary>
        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, NombreColumna = "Objeto")]
        public String ObjetoID { get; set; }

        /// <summary>
        /// The three user columns share Grupo "Usuarios" and MostrarSoloSiTieneValor and are
        /// nullable, so a notification with no sender, receiver or configurator leaves them null.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, NombreColumna = "Emisor", Grupo = "Usuarios", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true, TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int? UserIdEmisor { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, NombreColumna = "Receptor", Grupo = "Usuarios", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true, TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int? UserIdReceptor { get; set; }

        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, NombreColumna = "Configurador", Grupo = "Usuarios", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true, TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int? UserIdConfiguracion { get; set; }

        public string CuitOrganizacionReceptor { get; set; }

        public String Mensaje { get; set; }
        public String Detalle { get; set; }

        /// <summary>
        /// Nullable here, while the type classes use plain Boolean, so null is a third state those
        /// classes cannot hold.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 8, MostrarEnLista = true, Filtro = false, NombreColumna = "Enviar Mail", Grupo = "Envío", MostrarNombreEnValor = true)]
        public bool? EnviarMail { get; set; }
        [WebUtilsListaAtributo(Orden = 9, MostrarEnLista = true, Filtro = false, NombreColumna = "Enviar RALBETO", Grupo = "Envío", MostrarNombreEnValor = true)]
        public bool? EnviarRALBETO { get; set; }

        /// <summary>
        /// Both sent dates are nullable and flagged MostrarSoloSiTieneValor, so a channel that was
        /// not used can leave its date null.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 10, MostrarEnLista = true, Filtro = false, NombreColumna = "Enviada Mail", Grupo = "Envío", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true)]
        public DateTime? FechaEnviadaMail { get; set; }

        [WebUtilsListaAtributo(Orden = 11, MostrarEnLista = true, Filtro = false, NombreColumna = "Enviada RALBETO", Grupo = "Envío", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true)]
        public DateTime? FechaEnviadaRALBETO { get; set; }

        /// <summary>
        /// Vista and the counters below are non-nullable, so a new instance starts with Vista false
        /// and CantidadMailsEnviados 0.
        /// </summary>
        public Boolean Vista { get; set; }

        public int CantidadMailsEnviados { get; set; }
        public int? CantidadDiasReiterarMail { get; set; }

        public String IconoFontAwesome { get; set; }
        public String ColorIconoHexadecimal { get; set; }

        public String NombreObjeto { get; set; }
        public String DescripcionObjeto { get; set; }

        public String AsuntoMail { get; set; }
        public String CuerpoMail { get; set; }

        /// <summary>
        /// Whole seconds as int?, while WebUtilsListaBusqueda keeps its time as Double.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 12, MostrarEnLista = true, Filtro = false, NombreColumna = "Segundos", Grupo = "Envío", MostrarSoloSiTieneValor = true, MostrarNombreEnValor = true)]
        public int? TiempoSegundosEnvioMail { get; set; }

        public Boolean AgruparEnvioMailPorUsuario { get; set; }

        /// <summary>
        /// Mail and RALBETO errors are kept in separate strings, while CantidadIntentos is one int
        /// that starts at 0.
        /// </summary>
        public DateTime? FechaIntentoEnvioMailError { get; set; }
        public string ErrorEnvioMail { get; set; }
        public string ErrorEnvioRALBETO { get; set; }
        public int CantidadIntentos { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Destinatarios")]
        public string DestinatariosEncontrados { get; set; }

        public DateTime? FechaProgramada { get; set; }
        public String EmailsEnviar { get; set; }
        public string CodigoUnicoIdentificacionReceptor { get; set; }
        public bool? ConcatenarCuerpoTipo { get; set; }
        public string CuerpoRALBETO { get; set; }

        public int? TiempoSegundosEnvioRALBETO { get; set; }
        public int? CantidadHorasReiterarMail { get; set; }

        /* HORARIO DE ENVIO */
        [WebUtilsListaAtributo(Orden = 13, MostrarEnLista = true, Filtro = true, Grupo = "Horario envio", NombreColumna = "Horario envio Hora")]
        public int? HorarioEnvio_Hora { get; set; }
        /// <summary>
        /// Minutes pair with HorarioEnvio_Hora above; both are nullable, so either can be set
        /// alone.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 14, MostrarEnLista = true, Filtro = true, Grupo = "Horario envio", NombreColumna = "Horario envio Minutos")]
        public int? HorarioEnvio_Minutos { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Minutos espera envio mail")]
        public int? MinutosEsperaEnvioMail { get; set; }

        /// <summary>
        /// Carries Orden 15 although MostrarEnLista is false; only Filtro is on.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 15, MostrarEnLista = false, Filtro = true, NombreColumna = "Frecuencia envio Minutos")]
        public int? FrecuenciaEnvioMinutos { get; set; }

        /// <summary>
        /// Nullable, unlike Habilitado in the type classes, which is a plain Boolean.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 16, MostrarEnLista = true, Filtro = false)]
        public bool? Habilitada { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Telefono encontrado")]
        public string TelefonoEncontrado { get; set; }

        /// <summary>
        /// Set to an empty list by the constructor, so it is not null unless a caller assigns null.
        /// </summary>
        public List<WebUtilsNotificacionAdjunto> ArchivosAdjuntos { get; set; }


        /// <summary>
        /// The delivery status fields start here; only this flag and the price are nullable, so the
        /// int status and error fields read 0 and the permanent flag false until set.
        /// </summary>
        public bool? Infobip_EnvioCorrecto { get; set; }
        
        public string Infobip_MessageID { get; set; }
        public int Infobip_Status_GroupID { get; set; }
        public string Infobip_Status_GroupName { get; set; }
        public int Infobip_Status_ID { get; set; }
        public string Infobip_Status_Name { get; set; }
        public string Infobip_Status_Description { get; set; }


        public int Infobip_Error_GroupId { get; set; }
        public string Infobip_Error_GroupName { get; set; }
        public int Infobip_Error_Id { get; set; }
        public string Infobip_Error_Name { get; set; }
        public string Infobip_Error_Description { get; set; }
        public bool Infobip_Error_Permanent { get; set; }

        public double? Infobip_Price_PricePerMessage { get; set; }
        public string Infobip_Price_Currency { get; set; }


        /// <summary>
        /// Sets only these two values; every other property keeps its type default, such as null
        /// strings and 0 counters.
        /// </summary>
        public WebUtilsNotificacion() {
            this.Fecha = DateTime.Now;
            this.ArchivosAdjuntos = new List<WebUtilsNotificacionAdjunto>();
        }
    }
}
