/*
 * Serves HTTP GET endpoints that manage user sessions on virtual machines through Shared.Db,
 * Shared.VmService and Shared.TokenService. Clients holding a token ask for a session URL,
 * remaining seconds, readiness, a reset or an end. The machine itself calls in by IP to report it
 * has started, log messages, learn its service and time left, or end its session. VmReady is set
 * true only by VmStart and is read by Ready. Ending a session clears Active, runs a per-service
 * step and then saves. Every action logs any exception and answers 500.
 */
using Privenex.Coordinador.Interfaces;
using Privenex.Coordinador.Interfaces.Models;
using GarneRen.General.Entidades.WebService.Enums;
using Privenex.JaldeMex.GeneralLIb.Util;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using static Privenex.JaldeMex.GeneralLIb.Util.LogUtil;

namespace Privenex.Coordinador.Api.Controllers
{
    [CoordinadorActionFilter]
    public class SessionController : CoordinadorApiBaseController
    {
        [HttpGet]
        [ActionName("LifeSpan")]
        public HttpResponseMessage GetSessionLifeSpan(string Token)
        {
            try
            {
                Session session = Shared.Db.GetSessionByToken(Token, true);
                // An unknown token gets 200 with "0", the same body as a session with no time
                // left, so callers read it as expired.
                if (session == null)
                {
                    Log("Token " + Token + " not found.", TipoLogEnum.Info);
                    return Ok("0");
                }

                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(session.TimeLeftSeconds.ToString(), Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        // Seconds a machine that was just started is given before its session is reached.
        const int FreshlyStartedDelaySeconds = 60;

        /// <summary>
        /// Returns the URL, token and access delay for a user's session on a machine. It reuses the
        /// caller's session when the token belongs to this machine; otherwise it creates a new
        /// session after the service and occupancy checks. A token whose session is on another
        /// machine is ignored, and a new token is issued.
        /// </summary>
        [HttpGet]
        [ActionName("Url")]
        public HttpResponseMessage GetUrl(int UserId, int VmId, int ServiceId, int? DurationSeconds = null, string Token = null)
        {
            try
            {
                // With the token of an active session on this machine, that session is answered again.
                Session session = string.IsNullOrWhiteSpace(Token) ? null : Shared.Db.GetSessionByToken(Token);
                // Reuse skips the service and occupancy checks and always reports a zero delay.
                if (session != null && session.VirtualMachineId == VmId)
                    return UrlResponseMessage(session, 0);

                // Only the first service returned for the id is used; none found gives 400.
                Service service = Shared.Db.GetServices(ServiceId).FirstOrDefault();
                if (service == null)
                    return BadRequestResponse("Service " + ServiceId + " not found.");

                // A machine in use is shared only when both its session's service and this one are multi-user.
                Session activeSession = Shared.Db.GetSessionByMachineId(VmId);
                // Example: a multi-user request on a machine whose active session has a
                // single-user service is rejected. So is any request where the active session's
                // service id returns no service, because Any is then false.
                if (activeSession != null && !(service.Multiuser && Shared.Db.GetServices(activeSession.ServiceId).Any(s => s.Multiuser)))
                    return BadRequestResponse("The Vm " + VmId + " already has an active session.");

                VirtualMachine vm = Shared.VmService.GetVm(VmId);
                // A null machine is answered as a failed start with 500, and no session is
                // created.
                if (vm == null)
                {
                    Log("The Vm " + VmId + " could not be started.", TipoLogEnum.Info);
                    return InternalServerError("The Vm " + VmId + " could not be started.");
                }

                // The duration falls back to the service's life span only when none is given, so
                // an explicit 0 is kept. Url is the http root of the machine's IP, with the
                // trailing slash that AbsoluteUri adds.
                session = new Session
                {
                    Token = Shared.TokenService.GetToken(),
                    ServiceId = service.Id,
                    UserId = UserId,
                    VirtualMachineId = vm.ID,
                    DurationSeconds = DurationSeconds ?? service.ServiceLifeSpanSeconds,
                    Active = true,
                    Url = new UriBuilder(Uri.UriSchemeHttp, vm.IP).Uri.AbsoluteUri
                };
                // The id returned by the database is stored on the object so that the logged
                // session carries it.
                session.Id = Shared.Db.CreateSession(session);
                Log("Session created: " + session, TipoLogEnum.Info);

                // A machine reported as freshly started gets the 60-second access delay so the
                // client waits before opening the URL; any other machine gets 0.
                return UrlResponseMessage(session, vm.FreshlyStarted ? FreshlyStartedDelaySeconds : 0);
            }
            catch (Exception ex)
            {
                Log(ex);
                return InternalServerError("Internal Server Error");
            }
        }

        /// <summary>
        /// Serializes Url, Token and AccessDelaySeconds as JSON. new Uri throws for a stored Url
        /// that is not absolute, and the caller's catch turns that into a 500.
        /// </summary>
        HttpResponseMessage UrlResponseMessage(Session TheSession, int AccessDelaySeconds)
        {
            var response = new UrlResponse { Url = new Uri(TheSession.Url), Token = TheSession.Token, AccessDelaySeconds = AccessDelaySeconds };
            return Ok(new StringContent(response.ToJson(), Encoding.UTF8, "application/json"));
        }

        /// <summary>
        /// Looks up the session by the machine's IP and answers its remaining seconds as plain
        /// text, or "0" when none is found.
        /// </summary>
        [HttpGet]
        [ActionName("VmLifeSpan")]
        public HttpResponseMessage GetSessionLifeSpanByIp(string Ip)
        {
            try
            {
                Session session = Shared.Db.GetSessionByIpAddress(Ip);
                if (session == null)
                {
                    Log("No active session found for the IP " + Ip + ".", TipoLogEnum.Info);
                    return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("0", Encoding.UTF8, "text/plain") };
                }

                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(session.TimeLeftSeconds.ToString(), Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Called by the machine to end its session: it marks the session inactive, runs the
        /// per-service step and saves it. An unknown IP gets 400 with no body. No check is made for
        /// a session that is already inactive.
        /// </summary>
        [HttpGet]
        [ActionName("VmEnd")]
        public HttpResponseMessage TerminateSessionByIp(string Ip)
        {
            try
            {
                Session session = Shared.Db.GetSessionByIpAddress(Ip);
                if (session == null)
                {
                    string msg = "No active session found for the IP " + Ip + ".";
                    Log(msg, TipoLogEnum.Info);
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                session.Active = false;
                // HandleServiceBehavior runs before UpdateSession, so if turning the machine off
                // throws, the catch answers 500 and the inactive flag is never stored.
                HandleServiceBehavior(session);
                Shared.Db.UpdateSession(session);
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("OK", Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Called by the machine once it is up. It sets VmReady, which Ready later reports to the
        /// client, and returns the session token as the body.
        /// </summary>
        [HttpGet]
        [ActionName("VmStart")]
        public HttpResponseMessage SetSessionReady(string Ip)
        {
            try
            {
                Session session = Shared.Db.GetSessionByIpAddress(Ip);
                if (session == null)
                {
                    Log("No session found for the IP " + Ip + ".", TipoLogEnum.Info);
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                session.VmReady = true;
                Shared.Db.UpdateSession(session);
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(session.Token, Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Stores a message from the machine. The machine must be known by its IP, but the session
        /// is optional, and its id is stored as null when none is found.
        /// </summary>
        [HttpGet]
        [ActionName("VmLog")]
        public HttpResponseMessage VirtualMachineLog(string Ip, string Message)
        {
            try
            {
                Session session = Shared.Db.GetSessionByIpAddress(Ip);
                VirtualMachine vm = Shared.Db.GetVirtualMachineByIp(Ip);

                if (vm == null)
                {
                    Log("No VM found for the IP " + Ip + ".", TipoLogEnum.Info);
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                Shared.Db.CreateVmLog(new VmLog
                {
                    LogSessionId = session?.Id,
                    LogString = Message,
                    LogVmId = vm.ID
                });
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("OK", Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Tells the machine which service id its session belongs to, as plain text; an unknown IP
        /// gets 400.
        /// </summary>
        [HttpGet]
        [ActionName("VmService")]
        public HttpResponseMessage GetSessionService(string Ip)
        {
            try
            {
                Session session = Shared.Db.GetSessionByIpAddress(Ip);
                if (session == null)
                {
                    Log("No session found for the IP " + Ip + ".", TipoLogEnum.Info);
                    return new HttpResponseMessage(HttpStatusCode.BadRequest);
                }

                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(session.ServiceId.ToString(), Encoding.UTF8, "text/plain") };
            }
            catch (Exception ex)
            {
                Log(ex);
                return new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Ends a session by token. A session that is already inactive gets 200 with an explanatory
        /// message and is left unchanged.
        /// </summary>
        [HttpGet]
        [ActionName("End")]
        public HttpResponseMessage TerminateSession(string Token)
        {
            try
            {
                string result = null;
                Session session = Shared.Db.GetSessionByToken(Token, true);
                if (session == null)
                {
                    result = "Token " + Token + " not found.";
                    Log(result, TipoLogEnum.Info);
                    return BadRequestResponse(result);
                }

                if (!session.Active)
                {
                    result = "Session for token " + Token + " was already inactive.";
                    Log(result, TipoLogEnum.Info);
                    return Ok(result);
                }

                session.Active = false;
                HandleServiceBehavior(session);
                Shared.Db.UpdateSession(session);
                return Ok("OK");
            }
            catch (Exception ex)
            {
                Log(ex);
                return InternalServerError("Internal Server Error");
            }
        }

        /// <summary>
        /// Only the Cabina and Capacitación services have an end step; any other service id matches
        /// no case and does nothing.
        /// </summary>
        void HandleServiceBehavior(Session TheSession)
        {
            switch(TheSession.ServiceId)
            {
                case (int)CoordinadorServices.Cabina:
                    HandleCabinas(TheSession);
                    break;
                case (int)CoordinadorServices.Capacitación:
                    HandleCapacitacion(TheSession);
                    break;
            }
        }

        /// <summary>
        /// Cabina machines are turned off through the VM service when their session ends, keyed by
        /// the session's machine id.
        /// </summary>
        void HandleCabinas(Session TheSession)
        {
            Log(string.Format("Turning the Vm {0} off.", TheSession.VirtualMachineId));
            Shared.VmService.ApagarVm(TheSession.VirtualMachineId);
        }

        void HandleCapacitacion(Session TheSession)
        {
        }

        /// <summary>
        /// Restarts a session's life span by setting CreatedAt to now and saving it; unknown or
        /// inactive sessions get 400.
        /// </summary>
        [HttpGet]
        [ActionName("Reset")]
        public HttpResponseMessage ResetSession(string Token)
        {
            try
            {
                string result = null;
                Session session = Shared.Db.GetSessionByToken(Token, true);
                if (session == null)
                {
                    result = "Token " + Token + " not found.";
                    Log(result, TipoLogEnum.Info);
                    return BadRequestResponse(result);
                }

                if (!session.Active)
                {
                    result = "The session for token " + Token + " is currently inactive. Try creating a new session.";
                    Log(result, TipoLogEnum.Info);
                    return BadRequestResponse(result);
                }

                session.CreatedAt = DateTime.Now;
                Shared.Db.UpdateSession(session);
                // The reply shows DurationSeconds, the full configured span, as the time left.
                return Ok(String.Format("The session's life span was restarted. Time left: {0}", session.DurationSeconds));
            }
            catch (Exception ex)
            {
                Log(ex);
                return InternalServerError("Internal Server Error");
            }
        }

        [HttpGet]
        [ActionName("Ready")]
        public HttpResponseMessage IsSessionReady(string Token)
        {
            try
            {
                string result = null;
                Session session = Shared.Db.GetSessionByToken(Token);
                if (session == null)
                {
                    result = "IsSessionReady for token: " + Token + ". Result: Token not found.";
                    Log(result, TipoLogEnum.Info);
                    return BadRequestResponse(result);
                }

                // VmReady is answered as "True" or "False", the forms bool.ToString produces, and
                // stays False until the machine calls VmStart.
                Log(string.Format("IsSessionReady for token: {0}. Result: {1}", Token, session.VmReady), TipoLogEnum.Info);
				return Ok(session.VmReady.ToString());
			}
            catch (Exception ex)
            {
                Log(ex);
                return InternalServerError("Internal Server Error");
            }
        }
    }
}
