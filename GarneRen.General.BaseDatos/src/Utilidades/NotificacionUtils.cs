/*
 * Stores and serves user notifications in the principal SQL Server database through Dapper, with
 * an optional mail body, an optional RALBETO body and attachments. Most public methods first check
 * that SesionUtilidades.ConnectionStringPrincipal is non-blank and return an empty, zero or null
 * result when it is not. Most also call Inicializar, which creates the five tables once per
 * process and records that in the shared static FechaInicializacion. Crear merges type defaults
 * and per-user settings into a notification before inserting it. A sender reads due rows with
 * ObtenerPendientesEnvioMail and reports back through MarcarEnviosMail or MarcarEnviosMailError,
 * whose dates and counters are the values the pending query filters on.
 */
using Dapper;
using GarneRen.General.Entidades.WebUtils.Notificaciones;
using GarneRen.General.Sesion;
using GarneRen.General.BaseDatos.SQL;

using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using GarneRen.General.Entidades;

namespace GarneRen.General.BaseDatos.Utilidades
{
    public static class NotificacionUtils
    {
        /// <summary>
        /// Stays null until all five tables have been created. Because it is only set on success
        /// and has a public setter, setting it back to null makes the next Inicializar call run
        /// table creation again.
        /// </summary>
        public static DateTime? FechaInicializacion { get; set; }
        public static void Inicializar()
        {
            if (FechaInicializacion == null)
            {
                    // With a blank connection string nothing is created and the timestamp stays
                    // null, so a later call retries once a connection string is set.
                    if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
                    {
                        SqlUtils.CrearTabla(new WebUtilsNotificacion(), SesionUtilidades.ConnectionStringPrincipal);
                        SqlUtils.CrearTabla(new WebUtilsTipoNotificacion(), SesionUtilidades.ConnectionStringPrincipal);
                        SqlUtils.CrearTabla(new WebUtilsUsuarioTipoNotificacion(), SesionUtilidades.ConnectionStringPrincipal);
                        SqlUtils.CrearTabla(new WebUtilsNotificacionConfiguracionUsuarioEmails(), SesionUtilidades.ConnectionStringPrincipal);
                        SqlUtils.CrearTabla(new WebUtilsNotificacionAdjunto(), SesionUtilidades.ConnectionStringPrincipal);
                        // Set only after all five CrearTabla calls return; if one throws, the
                        // timestamp stays null and every table is attempted again on the next
                        // call.
                        FechaInicializacion = DateTime.Now;
                    }
            }
        }
        /// <summary>
        /// Crea una nueva Notificacion.
        /// </summary>
        public static int Crear(WebUtilsNotificacion Notificacion, List<UtilidadesTextoReemplazo> ReemplazosCuerpoTipo = null)
        {
            // Without a connection string nothing is stored and 0 is returned as the ID.
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();

                // The optional callback is looked up by ObjetoID. Name, description, emitter and
                // configuration user are always overwritten with its values, even nulls. Subject
                // and body are kept unless it returns non-null ones. The UserIdConfiguracion it
                // sets is what later decides whether per-user settings apply.
                if(SesionUtilidades.MetodoInformacionNotificacion != null)
                {
                    var info = SesionUtilidades.MetodoInformacionNotificacion(Notificacion.ObjetoID);
                    Notificacion.NombreObjeto = info.Nombre;
                    Notificacion.DescripcionObjeto = info.Descripcion;
                    if (info.AsuntoMail != null) { Notificacion.AsuntoMail = info.AsuntoMail; }
                    if (info.CuerpoMail != null) { Notificacion.CuerpoMail = info.CuerpoMail; }
                    Notificacion.UserIdEmisor = info.UserIdEmisor;
                    Notificacion.UserIdConfiguracion = info.UserIdConfiguracion;
                }

                WebUtilsTipoNotificacion tipo;
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    string sQuery = "Select * from WebUtilsTipoNotificacion where ID = @TipoID";
                    // When TipoNotificacionID is null or matches no row, tipo is null, no defaults
                    // are applied and the notification is saved with the caller's values only.
                    tipo = Db.Query<WebUtilsTipoNotificacion>(sQuery, new { TipoID = Notificacion.TipoNotificacionID }).FirstOrDefault();
                    if (tipo != null)
                    {
                        // The type fills only fields the caller left null. A caller value of 0 is
                        // kept, and 0 turns day reiteration off in ObtenerPendientesEnvioMail.
                        // Example: caller null with type 3 gives 3, while caller 0 with type 3
                        // stays 0.
                        if (Notificacion.CantidadDiasReiterarMail == null)
                        {
                            Notificacion.CantidadDiasReiterarMail = tipo.CantidadDiasReiterarMail;
                        }
                        if (Notificacion.CantidadHorasReiterarMail == null)
                        {
                            Notificacion.CantidadHorasReiterarMail = tipo.CantidadHorasReiterarMail;
                        }
                        if (Notificacion.EnviarMail == null)
                        {
                            Notificacion.EnviarMail = tipo.EnviarMail;
                        }
                        if (Notificacion.EnviarRALBETO == null)
                        {
                            Notificacion.EnviarRALBETO = tipo.EnviarRALBETO;
                        }
                        // Unlike the other settings, this one always comes from the type and
                        // ignores any caller value.
                        Notificacion.AgruparEnvioMailPorUsuario = tipo.AgruparEnvioMailPorUsuario;
                        // Hour and minutes are copied as a pair, and only when the caller's hour
                        // is null. A caller who set the hour keeps their own minutes, even if
                        // those are null.
                        if (Notificacion.HorarioEnvio_Hora == null)
                        {
                            Notificacion.HorarioEnvio_Hora = tipo.HorarioEnvio_Hora;
                            Notificacion.HorarioEnvio_Minutos = tipo.HorarioEnvio_Minutos;
                        }
                        if (Notificacion.MinutosEsperaEnvioMail == null)
                        {
                            Notificacion.MinutosEsperaEnvioMail = tipo.MinutosEsperaEnvioMail;
                        }
                        // A non-empty replacement list makes the type's mail and RALBETO bodies
                        // replace whatever the caller set, and turns off concatenation. Each pair
                        // is applied in list order, so a later replacement can act on text
                        // inserted by an earlier one.
                        if (ReemplazosCuerpoTipo != null && ReemplazosCuerpoTipo.Count > 0)
                        {
                            Notificacion.CuerpoMail = tipo.CuerpoMail;
                            Notificacion.CuerpoRALBETO = tipo.CuerpoRALBETO;
                            Notificacion.ConcatenarCuerpoTipo = false;
                            foreach (var item in ReemplazosCuerpoTipo)
                            {
                                if (Notificacion.CuerpoMail != null)
                                {
                                    Notificacion.CuerpoMail = Notificacion.CuerpoMail.Replace(item.Texto, item.TextoReemplazar);
                                }
                                if (Notificacion.CuerpoRALBETO != null)
                                {
                                    Notificacion.CuerpoRALBETO = Notificacion.CuerpoRALBETO.Replace(item.Texto, item.TextoReemplazar);
                                }
                            }
                        }
                    }
                }

                // Per-user settings run after the type defaults, so they take precedence. The row
                // is found by configuration user and type, and missing rows change nothing.
                if (Notificacion.UserIdConfiguracion != null)
                {
                    WebUtilsUsuarioTipoNotificacion TipoUsuario;
                    using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                    {
                        string sQuery = "Select * from WebUtilsUsuarioTipoNotificacion where UserId = @UserId and WebUtilsTipoNotificacionID = @TipoID";
                        TipoUsuario = Db.Query<WebUtilsUsuarioTipoNotificacion>(sQuery, new { UserId = Notificacion.UserIdConfiguracion, TipoID = Notificacion.TipoNotificacionID }).FirstOrDefault();
                        if (TipoUsuario != null)
                        {
                            // These two are copied even when null in the user row. The schedule,
                            // wait, subject and body below only replace earlier values when the
                            // user row has them.
                            Notificacion.CantidadDiasReiterarMail = TipoUsuario.CantidadDiasReiterarMail;
                            Notificacion.EnviarMail = TipoUsuario.EnviarMail;
                            // The per-user address list applies only when the notification goes to
                            // the same user whose configuration is used. A notification for
                            // another receptor keeps its own EmailsEnviar.
                            if (Notificacion.UserIdReceptor == Notificacion.UserIdConfiguracion)
                            {
                                Notificacion.EmailsEnviar = TipoUsuario.EmailsEnviar;
                            }
                            if (TipoUsuario.HorarioEnvio_Hora != null)
                            {
                                Notificacion.HorarioEnvio_Hora = TipoUsuario.HorarioEnvio_Hora;
                                Notificacion.HorarioEnvio_Minutos = TipoUsuario.HorarioEnvio_Minutos;
                            }
                            if (TipoUsuario.MinutosEsperaEnvioMail != null)
                            {
                                Notificacion.MinutosEsperaEnvioMail = TipoUsuario.MinutosEsperaEnvioMail;
                            }
                            if (TipoUsuario.AsuntoMail != null && TipoUsuario.AsuntoMail.Trim() != "")
                            {
                                Notificacion.AsuntoMail = TipoUsuario.AsuntoMail;
                            }
                            // A non-blank per-user mail body takes precedence over the type body
                            // chosen above. Replacements run again here, so an RALBETO body already
                            // replaced in the type step is processed twice.
                            if (TipoUsuario.CuerpoMail != null && TipoUsuario.CuerpoMail.Trim() != "")
                            {
                                Notificacion.CuerpoMail = TipoUsuario.CuerpoMail;
                                Notificacion.ConcatenarCuerpoTipo = false;
                                if (ReemplazosCuerpoTipo != null)
                                {
                                    foreach (var item in ReemplazosCuerpoTipo)
                                    {
                                        if (Notificacion.CuerpoMail != null)
                                        {
                                            Notificacion.CuerpoMail = Notificacion.CuerpoMail.Replace(item.Texto, item.TextoReemplazar);
                                        }
                                        if (Notificacion.CuerpoRALBETO != null)
                                        {
                                            Notificacion.CuerpoRALBETO = Notificacion.CuerpoRALBETO.Replace(item.Texto, item.TextoReemplazar);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The returned identity is the notification's ID, which Crear returns and which
                // links each attachment row.
                var id = SqlUtils.Insertar(Notificacion, SesionUtilidades.ConnectionStringPrincipal, null, null, null, true);

                // ArchivosAdjuntos is enumerated directly, so it must be a non-null list; it may
                // be empty. Each attachment is inserted separately after the parent row. If one
                // insert throws, the notification and any earlier attachments stay stored.
                foreach (var adjunto in Notificacion.ArchivosAdjuntos)
                {
                    adjunto.WebUtilsNotificacionID = id;
                    // The hash is computed over the Base64 text, not the decoded bytes, and its
                    // method name is stored beside it.
                    adjunto.HashArchivo = SeguridadUtils.ObtenerHashString(adjunto.ArchivoBase64, MetodoHashEnum.SHA256);
                    adjunto.MetodoHashArchivo = "SHA256";
                    SqlUtils.Insertar(adjunto, SesionUtilidades.ConnectionStringPrincipal);
                }

                return id;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns at most 80 rows, newest Fecha first. Broadcast rows with a null UserIdReceptor
        /// are included, and rows whose FechaProgramada is still in the future are left out.
        /// Habilitada is not checked here, so disabled rows still appear.
        /// </summary>
        public static List<WebUtilsNotificacion> Obtener(int UserId, bool MarcarVistas = true)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    string sQuery = "Select top 80 * from WebUtilsNotificacion where (UserIdReceptor = @UserId or UserIdReceptor is null) and (FechaProgramada is null or getdate() > FechaProgramada) order by Fecha desc";
                    List<WebUtilsNotificacion> results = Db.Query<WebUtilsNotificacion>(sQuery, new { UserId = UserId }).ToList();
                    foreach (var item in results)
                    {
                        // Each row with a type gets its own lookup query on the open connection. A
                        // page of 80 typed rows therefore costs 80 extra queries.
                        if (item.TipoNotificacionID != null)
                        {
                            item.TipoNotificacion = Db.Query<WebUtilsTipoNotificacion>("Select * from WebUtilsTipoNotificacion where ID = @TipoNotificacionID", new { TipoNotificacionID = item.TipoNotificacionID }).FirstOrDefault();
                        }
                    }

                    // Runs after the rows were read, so the returned objects still carry their
                    // previous Vista value. The update marks every row addressed to UserId,
                    // including those beyond the 80 returned and those scheduled later. Broadcast
                    // rows are never marked.
                    if (MarcarVistas)
                    {
                        Db.Query("Update WebUtilsNotificacion set Vista = 1 where UserIdReceptor = @UserId", new { UserId = UserId });
                    }

                    return results;
                }
            }
            else
            {
                return new List<WebUtilsNotificacion>();
            }
        }

        public static int ObtenerCantidadNoVistas(int UserId)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    // Counts only rows addressed to the user with Vista exactly 0. Rows with a
                    // null Vista and broadcast rows are not counted. count(*) always yields one
                    // row, so the result is never the FirstOrDefault default.
                    return Db.Query<int>("Select count(*) from WebUtilsNotificacion where UserIdReceptor = @UserId and Vista = 0", new { UserId = UserId }).FirstOrDefault();
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Permite cambiar el valor de EnvioMail y EnvioRALBETO por usuario, sobreescribiendo la configuración por defecto
        /// </summary>
        public static void ConfigurarTipoNotificacionUsuario(WebUtilsUsuarioTipoNotificacion TipoUsuario)
        {
            // Unlike most methods this does not call Inicializar, so it depends on an earlier call
            // having created WebUtilsUsuarioTipoNotificacion.
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                // Stores the per-user override of EnviarMail and EnviarRALBETO for one type.
                SqlUtils.Insertar(TipoUsuario, SesionUtilidades.ConnectionStringPrincipal, null, null, true);
            }
        }

        /// <summary>
        /// Null filter arguments disable their filter. Reiteracion true keeps rows already mailed
        /// at least once; false keeps rows never mailed. Rows come back oldest ID first.
        /// </summary>
        public static List<WebUtilsNotificacion> ObtenerPendientesEnvioMail(int? UserIdReceptor = null, int? UserIdConfiguracion = null, int? CantidadMailsEnviados = null, int? Top = 2000, bool? Reiteracion = null, int? TipoNotificacionID = null)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                string TopS = "";
                // A null Top omits the clause and returns every matching row; the default is 2000.
                if (Top != null)
                    TopS = " top " + Top.ToString() + " ";
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    // Reiteration example: a row mailed on day D with CantidadDiasReiterarMail 2
                    // is due again from day D+2. datediff counts calendar boundaries, so 23:59 to
                    // 00:01 already counts as one day. Retry example: a failed row with
                    // CantidadIntentos 2 and its last error 20 minutes ago is eligible. At 3 it is
                    // excluded. MarcarEnviosMail never clears ErrorEnvioMail, so a row that failed
                    // once keeps needing that check. A null CantidadMailsEnviados or
                    // CantidadIntentos makes its comparison unknown and excludes the row.
                    string sQuery = "Select " + TopS + " * from WebUtilsNotificacion " +
                                    " where " + 
                                        " WebUtilsNotificacion.EnviarMail = 1 and " +
                                        " ( " +
                                            "WebUtilsNotificacion.FechaEnviadaMail is null  " +
                                            " or " +
                                            "(WebUtilsNotificacion.CantidadDiasReiterarMail is not null and WebUtilsNotificacion.CantidadDiasReiterarMail <> 0 and datediff(day,FechaEnviadaMail,getdate()) >= WebUtilsNotificacion.CantidadDiasReiterarMail) " +
                                            " or " +
                                            "(WebUtilsNotificacion.CantidadHorasReiterarMail is not null and WebUtilsNotificacion.CantidadHorasReiterarMail <> 0 and datediff(hour,FechaEnviadaMail,getdate()) >= WebUtilsNotificacion.CantidadHorasReiterarMail) " +
                                        " ) and " +
                                        " (WebUtilsNotificacion.ErrorEnvioMail is null or (CantidadIntentos < 3 and DATEDIFF(minute, FechaIntentoEnvioMailError, getdate()) > 15)) " + // Hasta 3 intentos, y si hay error de hace mas de 15 minutos
                                        " and (@TipoNotificacionID is null or TipoNotificacionID = @TipoNotificacionID) " +
                                        " and (@UserIdReceptor is null or UserIdReceptor = @UserIdReceptor) " +
                                        " and (@UserIdConfiguracion is null or UserIdConfiguracion = @UserIdConfiguracion) " +
                                        " and (CantidadMailsEnviados < 6) " + // No esta en urgencia maxima
                                    " and (Habilitada is null or Habilitada = 1) " +
                                    " and (FechaProgramada is null or getdate() >= FechaProgramada) " +
                                    " and (@CantidadMailsEnviados is null or CantidadMailsEnviados = @CantidadMailsEnviados) " +
                                    " and (@Reiteracion is null or (@Reiteracion = 1 and CantidadMailsEnviados > 0) or (@Reiteracion = 0 and CantidadMailsEnviados = 0)) " +
                                    // Ya es el horario de envío o no tiene horario para envío
                                    " and ( HorarioEnvio_Hora is null or ( " +
                                        "(datepart(hour,getdate()) > HorarioEnvio_Hora or (datepart(hour,getdate()) = HorarioEnvio_Hora " +
                                        " and " +
                                        "datepart(minute,getdate()) >= HorarioEnvio_Minutos)) " +
                                        " and " +
                                        " (select count(*) from WebUtilsUsuarioTipoNotificacion where UserId = WebUtilsNotificacion.UserIdConfiguracion and WebUtilsTipoNotificacionID = WebUtilsNotificacion.TipoNotificacionID and cast(FechaUltimoEnvioMail as date) = cast(getdate() as date)) = 0 " + // Si no se envió un mail de este tipo hoy
                                        " and " +
                                        " (select count(*) from WebUtilsTipoNotificacion where ID = WebUtilsNotificacion.TipoNotificacionID and cast(FechaUltimoEnvioMail as date) = cast(getdate() as date)) = 0 " + // Si no se envió un mail de este tipo hoy
                                    " ) ) " +
                                    " and (MinutosEsperaEnvioMail is null or ( datediff(mi, Fecha, getdate()) >= MinutosEsperaEnvioMail ) ) " + // Ya se puede enviar, si se configuró tiempo de espera de envío
                                    " order by ID asc";
                    return Db.Query<WebUtilsNotificacion>(sQuery, new { UserIdReceptor = UserIdReceptor, UserIdConfiguracion = UserIdConfiguracion, CantidadMailsEnviados = CantidadMailsEnviados, Reiteracion = Reiteracion, TipoNotificacionID = TipoNotificacionID }).ToList();
                }
            }
            else
            {
                return new List<WebUtilsNotificacion>();
            }
        }

        public static List<WebUtilsNotificacion> ObtenerPendientesEnvioRALBETO(int? UserIdReceptor = null, int? UserIdConfiguracion = null, int? CantidadMailsEnviados = null, int? Top = 2000, bool? Reiteracion = null)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                string TopS = "";
                // A null Top returns every matching row, as in the mail query.
                if (Top != null)
                    TopS = " top " + Top.ToString() + " ";
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    // RALBETO is sent once: a sent date or any error excludes the row for good, with
                    // no retry or reiteration. CantidadMailsEnviados and Reiteracion are passed as
                    // parameters but are not referenced by this query.
                    string sQuery = "Select " + TopS + " * from WebUtilsNotificacion " +
                                    " where " + 
                                        " WebUtilsNotificacion.EnviarRALBETO = 1 " +
                                        " and WebUtilsNotificacion.FechaEnviadaRALBETO is null " +
                                        " and WebUtilsNotificacion.ErrorEnvioRALBETO is null " +
                                        " and (@UserIdReceptor is null or UserIdReceptor = @UserIdReceptor) " +
                                        " and (@UserIdConfiguracion is null or UserIdConfiguracion = @UserIdConfiguracion) " +
                                     " and (Habilitada is null or Habilitada = 1) " +
                                     " and (FechaProgramada is null or getdate() >= FechaProgramada) " +
                                     " order by ID asc";
                    return Db.Query<WebUtilsNotificacion>(sQuery, new { UserIdReceptor = UserIdReceptor, UserIdConfiguracion = UserIdConfiguracion, CantidadMailsEnviados = CantidadMailsEnviados, Reiteracion = Reiteracion }).ToList();
                }

            }
            else
            {
                return new List<WebUtilsNotificacion>();
            }
        }

        /// <summary>
        /// Returns null when the ID matches no row or the connection string is blank.
        /// </summary>
        public static WebUtilsTipoNotificacion ObtenerTipoNotificacion(int WebUtilsTipoNotificacionID)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return Db.Query<WebUtilsTipoNotificacion>("Select * from WebUtilsTipoNotificacion " +
                                                              " where ID = @WebUtilsTipoNotificacionID " +
                                    "", new { WebUtilsTipoNotificacionID = WebUtilsTipoNotificacionID }).FirstOrDefault();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// With a blank connection string this returns null rather than an empty list, so callers
        /// must check for null.
        /// </summary>
        public static List<WebUtilsTipoNotificacion> ObtenerTiposNotificacion()
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return Db.Query<WebUtilsTipoNotificacion>("Select * from WebUtilsTipoNotificacion" +
                                    "").ToList();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same null-on-blank rule as ObtenerTiposNotificacion; otherwise returns every type
        /// override stored for the user, possibly none.
        /// </summary>
        public static List<WebUtilsUsuarioTipoNotificacion> ObtenerTiposNotificacionUsuario(int UserId)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return Db.Query<WebUtilsUsuarioTipoNotificacion>("Select * from WebUtilsUsuarioTipoNotificacion where UserId = @UserId" +
                                    "", new { UserId = UserId }).ToList();
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each row gets a send date, an incremented counter, the elapsed seconds and its
        /// DestinatariosEncontrados. Only the first row's configuration user and type decide which
        /// daily FechaUltimoEnvioMail is stamped. A batch is therefore expected to share one type
        /// and one configuration user.
        /// </summary>
        public static void MarcarEnviosMail(List<WebUtilsNotificacion> Notificaciones, int TiempoSegundosEnvioMail)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    foreach (var item in Notificaciones)
                    {
                        // A null CantidadMailsEnviados stays null, since null + 1 is null in SQL,
                        // and such a row then fails the pending query's counter check.
                        Db.Query("update WebUtilsNotificacion set FechaEnviadaMail = getdate(), CantidadMailsEnviados = CantidadMailsEnviados + 1, TiempoSegundosEnvioMail = @TiempoSegundosEnvioMail,DestinatariosEncontrados = @DestinatariosEncontrados where ID = @ID", new { ID = item.ID, TiempoSegundosEnvioMail = TiempoSegundosEnvioMail, DestinatariosEncontrados = item.DestinatariosEncontrados});
                    }
                    var it = Notificaciones.FirstOrDefault();
                    if (it != null)
                    {
                        // When the first row has no configuration user, no daily stamp is written,
                        // so scheduled rows of that type remain eligible again the same day.
                        if (it.UserIdConfiguracion != null)
                        {
                            var TipoUsuario = Db.Query<WebUtilsUsuarioTipoNotificacion>("Select * from WebUtilsUsuarioTipoNotificacion where UserId = @UserId and WebUtilsTipoNotificacionID = @TipoID", new { UserId = it.UserIdConfiguracion, TipoID = it.TipoNotificacionID }).FirstOrDefault();
                            // The user's override row is stamped when it exists; otherwise the
                            // type row is. Either stamp blocks scheduled rows for the rest of the
                            // day. The date comes from the application clock and is compared with
                            // the database's getdate(), so both must agree on the date.
                            if (TipoUsuario != null)
                            {
                                TipoUsuario.FechaUltimoEnvioMail = DateTime.Now;
                                SqlUtils.Modificar(TipoUsuario, SesionUtilidades.ConnectionStringPrincipal);
                            }
                            else
                            {
                                var Tipo = Db.Query<WebUtilsTipoNotificacion>("Select * from WebUtilsTipoNotificacion where ID = @ID", new { ID = it.TipoNotificacionID }).FirstOrDefault();
                                if (Tipo != null)
                                {
                                    Tipo.FechaUltimoEnvioMail = DateTime.Now;
                                    SqlUtils.Modificar(Tipo, SesionUtilidades.ConnectionStringPrincipal);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the failure on each row and raises CantidadIntentos, which the pending query
        /// uses to allow up to three attempts with a 15-minute gap. A null CantidadIntentos stays
        /// null, and that row is not retried.
        /// </summary>
        public static void MarcarEnviosMailError(List<WebUtilsNotificacion> Notificaciones, string Error)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    foreach (var item in Notificaciones)
                    {
                        Db.Query("update WebUtilsNotificacion set FechaIntentoEnvioMailError = getdate(), ErrorEnvioMail = @Error, CantidadIntentos = (CantidadIntentos + 1), DestinatariosEncontrados = @DestinatariosEncontrados where ID = @ID", new { ID = item.ID, Error = Error, DestinatariosEncontrados = item.DestinatariosEncontrados });
                    }
                }
            }
        }

        /// <summary>
        /// Returns every configuration row with no filter, or an empty list without a connection
        /// string.
        /// </summary>
        public static List<WebUtilsNotificacionConfiguracionUsuarioEmails> ObtenerConfiguracionesUsuarioEmails()
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();

                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return Db.Query<WebUtilsNotificacionConfiguracionUsuarioEmails>("Select * from WebUtilsNotificacionConfiguracionUsuarioEmails").ToList();
                }
            }
            else return new List<WebUtilsNotificacionConfiguracionUsuarioEmails>();
        }

        /// <summary>
        /// Inserts the configuration through SqlUtils.Insertar. Nothing here checks for an existing
        /// row for the same user.
        /// </summary>
        public static void CargarConfiguracionUsuarioEmails(WebUtilsNotificacionConfiguracionUsuarioEmails Configuracion)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                SqlUtils.Insertar(Configuracion, SesionUtilidades.ConnectionStringPrincipal, null, null, true);
            }
        }

        /// <summary>
        /// Deletion needs either ObjetoID together with a receptor, or a type. A type alone deletes
        /// that type's notifications for every user, and ObjetoID alone is refused. There is no
        /// connection-string check and no Inicializar call. Attachment rows are not deleted here.
        /// </summary>
        public static void EliminarNotificaciones(string ObjetoID = null, int? UserIdReceptor = null, int? TipoNotificacionID = null)
        {
            if ((ObjetoID != null && ObjetoID.Trim() != "" && UserIdReceptor != null) || TipoNotificacionID != null)
            {
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    Db.Query("delete from WebUtilsNotificacion " +
                             " where (@ObjetoID is null or (ObjetoID is not null and ObjetoID = @ObjetoID)) " +
                             " and (@UserIdReceptor is null or UserIdReceptor = @UserIdReceptor) " +
                             " and (@TipoNotificacionID is null or TipoNotificacionID = @TipoNotificacionID)", new { ObjetoID = ObjetoID, UserIdReceptor = UserIdReceptor, TipoNotificacionID = TipoNotificacionID });
                }
            }
        }

        /// <summary>
        /// Any one of ObjetoID, receptor or type passes the guard, and the filters combine with
        /// AND. CodigoUnicoIdentificacion only narrows the set and cannot pass the guard alone.
        /// Habilitada 0 removes rows from both pending queries, but Obtener still returns them.
        /// </summary>
        public static void DeshabilitarNotificaciones(string ObjetoID = null, int? UserIdReceptor = null, int? TipoNotificacionID = null, string CodigoUnicoIdentificacion = null)
        {
            if ((ObjetoID != null && ObjetoID.Trim() != "") || UserIdReceptor != null || TipoNotificacionID != null)
            {
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    Db.Query("update WebUtilsNotificacion set Habilitada = 0" +
                             " where (@ObjetoID is null or (ObjetoID is not null and ObjetoID = @ObjetoID)) " +
                             " and (@UserIdReceptor is null or UserIdReceptor = @UserIdReceptor) " +
                             " and (@TipoNotificacionID is null or TipoNotificacionID = @TipoNotificacionID)"
                             + " and (@CodigoUnicoIdentificacion is null or CodigoUnicoIdentificacionReceptor = @CodigoUnicoIdentificacion)", new { ObjetoID = ObjetoID, UserIdReceptor = UserIdReceptor, TipoNotificacionID = TipoNotificacionID, CodigoUnicoIdentificacion = CodigoUnicoIdentificacion });
                }
            }
        }

        /// <summary>
        /// Returns the new type's ID, or 0 without a connection string.
        /// </summary>
        public static int CrearTipoNotificacion(WebUtilsTipoNotificacion Tipo)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                return SqlUtils.Insertar(Tipo, SesionUtilidades.ConnectionStringPrincipal, null, true);
            }
            else return 0;
        }

        /// <summary>
        /// Returns the attachments of one notification, including their Base64 content unless it
        /// has been cleared.
        /// </summary>
        public static List<WebUtilsNotificacionAdjunto> ObtenerAdjuntos(int WebUtilsNotificacionID)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return Db.Query<WebUtilsNotificacionAdjunto>("Select * from WebUtilsNotificacionAdjunto where WebUtilsNotificacionID = @WebUtilsNotificacionID", new { WebUtilsNotificacionID = WebUtilsNotificacionID }).ToList();
                }
            }
            else return new List<WebUtilsNotificacionAdjunto>();
        }

        /// <summary>
        /// Opens one connection per notification. Clearing ArchivoBase64 keeps each attachment row,
        /// its hash and its hash method, and only drops the content.
        /// </summary>
        public static void EliminarContenidoAdjuntoNotificaciones(List<WebUtilsNotificacion> Notificaciones)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                foreach (var item in Notificaciones)
                {
                    using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                    {
                        Db.Query("update WebUtilsNotificacionAdjunto set ArchivoBase64 = null where WebUtilsNotificacionID = @WebUtilsNotificacionID", new { WebUtilsNotificacionID = item.ID });
                    }
                }
            }
        }

        /// <summary>
        /// Clears the content of one attachment by its own ID. An unknown ID updates nothing.
        /// </summary>
        public static void EliminarContenidoAdjunto(int WebUtilsNotificacionAdjuntoID)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection Db = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    Db.Query("update WebUtilsNotificacionAdjunto set ArchivoBase64 = null where ID = @ID", new { ID = WebUtilsNotificacionAdjuntoID });
                }
            }
        }
    }
}
