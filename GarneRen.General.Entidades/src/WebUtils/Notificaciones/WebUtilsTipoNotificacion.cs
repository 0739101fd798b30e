/*
 * Defines a kind of notification: its name, message, icon, enabled state, default mail and RALBETO
 * switches, subject and body texts, send schedule and last mail date. WebUtilsNotificacion joins
 * to it through TipoNotificacionID and WebUtilsUsuarioTipoNotificacion through
 * WebUtilsTipoNotificacionID, both against ID. Many of these settings repeat on those two classes.
 */
namespace GarneRen.General.Entidades.WebUtils.Notificaciones {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;
    
    public class WebUtilsTipoNotificacion {

        /// <summary>
        /// Identity key marked EsAutonumerico; it is the ID named in PropiedadJoinDestino by both
        /// joining classes.
        /// </summary>
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, EsAutonumerico = true, MostrarEnLista = true, Filtro = true, NombreColumna = "ID")]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true)]
        public String Nombre { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = true)]
        public String Mensaje { get; set; }

        /// <summary>
        /// Detalle, the icon, the color and Habilitado carry no list attribute.
        /// </summary>
        public String Detalle { get; set; }

        public String IconoFontAwesome { get; set; }

        public String ColorIconoHexadecimal { get; set; }

        public Boolean Habilitado { get; set; }

        /// <summary>
        /// Plain Boolean, so unlike WebUtilsNotificacion.EnviarMail it cannot be null; the
        /// constructor sets it true.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Grupo = "Envío", MostrarNombreEnValor = true)]
        public Boolean EnviarMail { get; set; }
        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, Grupo = "Envío", MostrarNombreEnValor = true)]
        public Boolean EnviarRALBETO { get; set; }
        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Grupo = "Envío", MostrarNombreEnValor = true)]
        public int? CantidadDiasReiterarMail { get; set; }

        /// <summary>
        /// Subject and body are hidden from the list but flagged ModificarPredeterminado.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false, ModificarPredeterminado = true)]
        public String AsuntoMail { get; set; }
        [WebUtilsListaAtributo(MostrarEnLista = false, ModificarPredeterminado = true)]
        public String CuerpoMail { get; set; }
        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Grupo = "Envío", MostrarNombreEnValor = true)]
        public Boolean AgruparEnvioMailPorUsuario { get; set; }
        [WebUtilsListaAtributo(Orden = 8, MostrarEnLista = true, Grupo = "Envío", MostrarNombreEnValor = true)]
        public Boolean EnvioMailConfigurable { get; set; }
        /// <summary>
        /// AsuntoRALBETO has no attribute, while CuerpoRALBETO below is flagged like the mail
        /// texts.
        /// </summary>
        public String AsuntoRALBETO { get; set; }
        [WebUtilsListaAtributo(MostrarEnLista = false, ModificarPredeterminado = true)]
        public String CuerpoRALBETO { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = true, NombreColumna = "Minutos espera envio mail")]
        public int? MinutosEsperaEnvioMail { get; set; }

        /// <summary>
        /// Has no attribute, unlike CantidadDiasReiterarMail, which is shown in Grupo "Envío".
        /// </summary>
        public int? CantidadHorasReiterarMail { get; set; }
        [WebUtilsListaAtributo(Orden = 9, MostrarEnLista = true, Filtro = true, NombreColumna = "Horario envio Hora", Grupo = "Horario envio")]
        public int? HorarioEnvio_Hora { get; set; }
        [WebUtilsListaAtributo(Orden = 10, MostrarEnLista = true, Filtro = true, NombreColumna = "Horario envio Minutos", Grupo = "Horario envio")]
        public int? HorarioEnvio_Minutos { get; set; }
        [WebUtilsListaAtributo(Orden = 11, MostrarEnLista = true, Filtro = true, NombreColumna = "Frecuencia envio Minutos")]
        public int? FrecuenciaEnvioMinutos { get; set; }

        /// <summary>
        /// Nullable date, shown and filterable as the last column, Orden 12.
        /// </summary>
        [WebUtilsListaAtributo(Orden = 12, MostrarEnLista = true, Filtro = true, NombreColumna = "Ultimo Envio Mail")]
        public DateTime? FechaUltimoEnvioMail { get; set; }

        /// <summary>
        /// Defaults for a new type: enabled, mail on, RALBETO off, no grouping, and mail not
        /// configurable per user.
        /// </summary>
        public WebUtilsTipoNotificacion() {
            this.Habilitado = true;
            this.EnviarMail = true;
            this.EnviarRALBETO = false;
            this.AgruparEnvioMailPorUsuario = false;
            this.EnvioMailConfigurable = false;
        }
        /// <summary>
        /// Returns Nombre unchanged, so a type with no name yields null.
        /// </summary>
        public override string ToString() {
            return this.Nombre;
        }
    }
}
