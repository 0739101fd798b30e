/*
 * Wraps a single HttpSeti instance with operations for signing in, checking the session, uploading
 * a file, fetching and answering a captcha, and downloading a ticket. Each public method calls one
 * or more HttpSeti steps in a fixed order. It then records the outcome in _fResponse, either by
 * taking httpSeti.MsgResponse or by writing its own code and message, so callers read FResponse
 * after a call for details. The retry loops allow at most three attempts per step and log every
 * failed attempt. Packet size, upload delay and the related settings are written through static
 * Configuracion calls, so they are shared process-wide rather than held per instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Privenex.Util;
using Privenex.Util.Log;
using Privenex.SetiUploader;
using Privenex.SetiUploader.ParseHtml;

namespace Privenex.SetiUploader.Http
{
    public class SetiUpload
    {
        /// <summary>
        /// Latest outcome recorded by whichever method ran last. It is read and written as the same
        /// object the methods update, so read it right after the call of interest.
        /// </summary>
        public SetiResponse FResponse
        {
            get { return _fResponse; }
            set { _fResponse = value; }
        }

        /// <summary>
        /// The one HttpSeti that every method drives. It is created in the constructor, and all
        /// login, upload, captcha and ticket steps go through it.
        /// </summary>
        HttpSeti httpSeti = null;
        /// <summary>
        /// Starts as a fresh SetiResponse (code OK, empty message). Several methods later replace
        /// it with httpSeti.MsgResponse instead of copying fields into it.
        /// </summary>
        private SetiResponse _fResponse = new SetiResponse();

        /// <summary>
        /// The settings are pushed into Configuracion before the HttpSeti is built, so any values
        /// HttpSeti reads there on construction are already in place.
        /// </summary>
        public SetiUpload(int packetSize, int delayUpload, bool keepAlive, bool doAfipDummy, string hostDummy)
        {
            Configuracion.setPacketSize(packetSize);
            Configuracion.setDelayUpload(delayUpload);
            Configuracion.setKeepAlive(keepAlive);
            Configuracion.setDoAfipDummy(doAfipDummy);
            Configuracion.setHostDummy(hostDummy);

            httpSeti = new HttpSeti();
        }

        /// <summary>
        /// Changes the static Configuracion value, so the new packet size applies to every
        /// SetiUpload, not only this one. setDelayUpload below behaves the same way.
        /// </summary>
        public void setPacketSize(int packetSize)
        {
            Configuracion.setPacketSize(packetSize);
        }

        public void setDelayUpload(int delayUpload)
        {
            Configuracion.setDelayUpload(delayUpload);
        }

        /// <summary>
        /// Uploads one file with up to three attempts. Each attempt first calls nopUpload on
        /// HttpSeti, then uploadFileF3101, and stops early on success or on a failure that
        /// Error.esReprocesable rejects.
        /// </summary>
        public ResultadoUpload upload(string FilePathF3101)
        {
            int intentos = 0;
            bool listo = false;
            MyLog.getLog().Debug("F3101Upload->Upload() INICIO");

            // listo is set on success, and intentos grows only on a failed upload, so the loop
            // runs at most three upload attempts.
            while (intentos < 3 && listo == false)
            {
                // The code and message are reset before each attempt, but the next lines replace
                // _fResponse with httpSeti.MsgResponse anyway.
                _fResponse.Code = ResultadoUpload.OK;
                _fResponse.Message = "";

                // The nop request runs before every attempt, including the first. A lost session
                // or a network error here ends the whole upload without retrying.
                ResultadoUpload ok = httpSeti.nopUpload();
                _fResponse = httpSeti.MsgResponse;

                // A lost session is reported to the caller as AccesoDenegado, not as
                // SesionVencida, together with a fixed user-facing message.
                if (ok == ResultadoUpload.SesionVencida)
                {
                    _fResponse.Code = ResultadoUpload.AccesoDenegado;
                    _fResponse.Message = "La aplicacion perdio la conexion con www.afip.gov.ar, durante el Upload.\n Verifique que funcione correctamente y vuelva a intentar mas tarde.";
                    MyLog.getLog().Error("F3101Upload->upload() Durante fallo del upload y luego se perdio la session por nopUpload(). ");
                    return _fResponse.Code;
                }
                else if (ok == ResultadoUpload.ErrorHttp)
                {
                    // Returns the code that httpSeti.MsgResponse carried after the failed nop,
                    // without overwriting it.
                    MyLog.getLog().Error("F3101Upload->upload() Durante fallo el upload y Enviando el nop hubo un error de red, no se pudo actualizar la pagina). ");
                    return _fResponse.Code;
                }

                MyLog.getLog().Debug("F3101Upload->Upload() Intento " + intentos.ToString());
                // Pumps the Windows Forms message queue so a UI thread calling this method keeps
                // repainting between attempts.
                System.Windows.Forms.Application.DoEvents();
                // Any result other than OK counts as a failed attempt, and the detailed code comes
                // from httpSeti.MsgResponse.
                if (httpSeti.uploadFileF3101(FilePathF3101)!=ResultadoUpload.OK)
                {
                    _fResponse = httpSeti.MsgResponse;
                    intentos++;

                    MyLog.getLog().Error("F3101Upload->upload() " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    // The code is turned into its name and parsed back into ResultadoUpload,
                    // falling back to Exception if parsing fails. Only codes that esReprocesable
                    // accepts lead to another attempt.
                    if (Error.esReprocesable(EnumHelper.Parse<ResultadoUpload>(Convert.ToString(_fResponse.Code), ResultadoUpload.Exception))==false)
                    {
                        MyLog.getLog().Error("F3101Upload->upload() No reintentara.");
                        listo = true;
                        return _fResponse.Code;
                    }
                        
                    
                   
                    MyLog.getLog().Debug("Volvemos a seleccionar el formulario de upload. LLamamos a huf.Presentacion()");
                }
                else
                {
                    // Success leaves _fResponse as OK with an empty message, whatever MsgResponse
                    // said.
                    listo = true;
                    _fResponse.Code = ResultadoUpload.OK;
                    _fResponse.Message = "";
                }

               
            }

            MyLog.getLog().Debug("F3101Upload->Upload() FIN");
            // Reached either after a success or after three retryable failures. For example,
            // failures at intentos 0, 1 and 2 raise it to 3, the loop exits, and the third
            // failure's code is returned.
            return _fResponse.Code;
        }

        /// <summary>
        /// Fetches the ticket via getTicket3ToPdf with its second argument set to true, trying up
        /// to three times. It reports the outcome through _fResponse and the returned code.
        /// </summary>
        public ResultadoUpload getReTryTicket(string FilePathTicket)
        {
            int intentos = 0;
            bool listo = false;

            while (intentos < 3 && listo == false)
            {
                MyLog.getLog().Debug("F3101Upload->getTicket->GetTicket3ToPdf() Intento: " + intentos.ToString());
                if (httpSeti.getTicket3ToPdf(FilePathTicket, true) ==false)
                {
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() Error Intento: " + intentos.ToString());
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() " + httpSeti.MsgResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    intentos++;

                }
                else
                {
                    listo = true;
                }
            }
            // intentos reaches 3 only when all three attempts failed, because any success sets
            // listo and leaves intentos at 0, 1 or 2.
            if ((intentos == 3))
            {
                _fResponse.Code = httpSeti.MsgResponse.Code;
                _fResponse.Message = ("El Sitio www.afip.gov.ar no responde al obtener el ticket(3),  " + _fResponse.Message);
                MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3() " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                return _fResponse.Code;
            }
            else
            {
                _fResponse.Code = ResultadoUpload.OK;
                _fResponse.Message = "Se ha bajado correctamente el ticket";

                return _fResponse.Code;
            }
        }

        /// <summary>
        /// Downloads the ticket through getTicketHtml with up to three attempts. On success it sets
        /// OK and a fixed success message; after three failures it takes the code from
        /// httpSeti.MsgResponse.
        /// </summary>
        public ResultadoUpload getTicket(string FilePathTicket)
        {
            //Parte del Ticket---------
            int intentos = 0;
            bool listo = false;

            intentos = 0;
            listo = false;

            intentos = 0;
            listo = false;
            // A success on the second try leaves intentos at 1 and sets listo, so the code after
            // the loop takes the success branch.
            while (intentos < 3 && listo == false)
            {
                MyLog.getLog().Debug("F3101Upload->getTicket->GetTicket3ToPdf() Intento: " + intentos.ToString());
                if (httpSeti.getTicketHtml(FilePathTicket) == false)
                 {
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() Error Intento: " + intentos.ToString());
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() " + httpSeti.MsgResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    intentos++;

                }
                else
                {
                    listo = true;
                }
            }
            if ((intentos == 3))
            {
                _fResponse.Code = httpSeti.MsgResponse.Code;
                // The failure message is a fixed prefix followed by httpSeti's own message, so the
                // caller sees both texts.
                _fResponse.Message = ("El Sitio www.afip.gov.ar no responde al obtener el ticket(3),  " + httpSeti.MsgResponse.Message);
                MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3() " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                return _fResponse.Code;
            }
            else
            {
                _fResponse.Code = ResultadoUpload.OK;
                _fResponse.Message = "Se ha bajado correctamente el ticket";

                return _fResponse.Code;
            }
        }

        /// <summary>
        /// Runs three ticket steps in sequence, getTicket1, getTicket2 and then getTicket3ToPdf,
        /// each with up to three attempts. A step that fails three times returns at once, and the
        /// later steps are skipped.
        /// </summary>
        public ResultadoUpload getTicket_old(string FilePathTicket)
        {
            //Parte del Ticket---------
            int intentos = 0;
            bool listo = false;

            intentos = 0;
            listo = false;
            // Step one counts as done only when getTicket1 returns OK.
            while (intentos < 3 && listo == false)
            {
                MyLog.getLog().Debug("F3101Upload->getTicket->GetTicket1() Intento: " + intentos.ToString());
                if (httpSeti.getTicket1() != ResultadoUpload.OK)
                {
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket1() Error Intento: " + intentos.ToString());
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket1 " + httpSeti.MsgResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    intentos++;
                }
                else
                {
                    listo = true;
                }
            }
            if ((intentos == 3))
            {
                _fResponse.Code = httpSeti.MsgResponse.Code;
                _fResponse.Message = ("El Sitio www.afip.gov.ar no responde al obtener el ticket(1), \n " + httpSeti.MsgResponse.Message);
                MyLog.getLog().Error("F3101Upload->getTicket->GetTicket1 " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                return _fResponse.Code;
            }


            intentos = 0;
            listo = false;
            // Step two has a different success value: it needs OK_GetTicket2, and a plain OK
            // counts as a failed attempt.
            while (intentos < 3 && listo == false)
            {
                MyLog.getLog().Debug("F3101Upload->getTicket->GetTicket2() Intento: " + intentos.ToString());
                if (httpSeti.getTicket2() != ResultadoUpload.OK_GetTicket2)
                {
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket2() Error Intento: " + intentos.ToString());
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket2(), " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    intentos++;

                }
                else
                {
                    listo = true;
                }
            }
            if ((intentos == 3))
            {
                _fResponse.Code = httpSeti.MsgResponse.Code;
                _fResponse.Message = ("El Sitio www.afip.gov.ar no responde al obtener el ticket(2),  " + httpSeti.MsgResponse.Message);
                MyLog.getLog().Error("F3101Upload->getTicket->GetTicket2() " + httpSeti.MsgResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                return _fResponse.Code;
            }



            intentos = 0;
            listo = false;
            // The last step writes the ticket to FilePathTicket. Only this step decides between
            // the failure code and the OK success message.
            while (intentos < 3 && listo == false)
            {
                MyLog.getLog().Debug("F3101Upload->getTicket->GetTicket3ToPdf() Intento: " + intentos.ToString());
                if (httpSeti.getTicket3ToPdf(FilePathTicket) == false)
                 {
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() Error Intento: " + intentos.ToString());
                    MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3ToPdf() " + httpSeti.MsgResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                    intentos++;

                }
                else
                {
                    listo = true;
                }
            }
            if ((intentos == 3))
            {
                _fResponse.Code = httpSeti.MsgResponse.Code;
                _fResponse.Message = ("El Sitio www.afip.gov.ar no responde al obtener el ticket(3),  " + _fResponse.Message);
                MyLog.getLog().Error("F3101Upload->getTicket->GetTicket3() " + _fResponse.Code.ToString() + " - " + httpSeti.MsgResponse.Message);
                return _fResponse.Code;
            }
            else
            {
                _fResponse.Code = ResultadoUpload.OK;
                _fResponse.Message = "Se ha bajado correctamente el ticket";

                return _fResponse.Code;
            }
        }



        /// <summary>
        /// Sends a nop request through HttpSeti and maps its failures onto codes with descriptions
        /// from Error.getDescripcionError. Any exception is reported as ErrorParser.
        /// </summary>
        public ResultadoUpload nopUpload()
        {
            try
            {
                MyLog.getLog().Debug("F3101Upload->nopUpload() Inicio");

                ResultadoUpload okNopUpload = httpSeti.nopUpload();
                // A parser failure is reported as ErrorAlSeleccionarSetiAduanaNivel4, so the
                // caller sees it as a system-selection problem.
                if (okNopUpload == ResultadoUpload.ErrorParser)
                {
                    _fResponse.Code = ResultadoUpload.ErrorAlSeleccionarSetiAduanaNivel4;
                    _fResponse.Message = Error.getDescripcionError(ResultadoUpload.ErrorAlSeleccionarSetiAduanaNivel4);
                    MyLog.getLog().Error(_fResponse.Message);
                    MyLog.getLog().Error("F3101Upload->nopUpload() Fin " + _fResponse.Message);
                    return _fResponse.Code;
                }
                else if (okNopUpload == ResultadoUpload.ErrorHttp)
                {
                    // A network failure during the nop becomes ErrorTransferenciaHttpSeti.
                    _fResponse.Code = ResultadoUpload.ErrorTransferenciaHttpSeti;
                    _fResponse.Message = Error.getDescripcionError(ResultadoUpload.ErrorTransferenciaHttpSeti);
                    MyLog.getLog().Error(_fResponse.Message);
                    MyLog.getLog().Error("F3101Upload->nopUpload() Fin " + _fResponse.Message);
                    return _fResponse.Code;
                }
                else if (okNopUpload == ResultadoUpload.SesionVencida)
                {
                    // SesionVencida passes through unchanged, with a fixed log-style message.
                    _fResponse.Code = ResultadoUpload.SesionVencida;
                    _fResponse.Message = "F3101Upload->nopUpload() Sesion Vencida. ";
                    MyLog.getLog().Error(_fResponse.Message);
                    MyLog.getLog().Error("F3101Upload->nopUpload() Fin " + _fResponse.Message);
                    return _fResponse.Code;
                }

                // Every result not matched above, OK or otherwise, ends here and returns OK, and
                // _fResponse is left as it was.
                MyLog.getLog().Debug("F3101Upload->nopUpload() Fin");
                return ResultadoUpload.OK;
            }
            catch (Exception exc)
            {
                // The exception text becomes the message and the code is forced to ErrorParser.
                _fResponse.Message = exc.Message;
                _fResponse.Code = ResultadoUpload.ErrorParser;
                MyLog.getLog().Error("F3101Upload->nopUpload() - Exception - " + exc.ToString());
                return _fResponse.Code;
            }
        }

        /// <summary>
        /// Reports whether the session still answers, using nopUpload as the probe.
        /// </summary>
        public bool isLoged()
        {
            try
            {
                MyLog.getLog().Info("F3101Upload->isLoged() Inicio");
                // Every non-OK result from nopUpload, such as ErrorTransferenciaHttpSeti, is
                // overwritten with SesionVencida before false is returned.
                if (nopUpload() != ResultadoUpload.OK)
                {
                    _fResponse.Code = ResultadoUpload.SesionVencida;
                    _fResponse.Message = Error.getDescripcionError(_fResponse.Code);
                    MyLog.getLog().Error("F3101Upload->isLoged()" + _fResponse.Message);

                    return false;
                }
                MyLog.getLog().Info("F3101Upload->isLoged() Esta logeado");
                MyLog.getLog().Info("F3101Upload->isLoged() Fin");
                return true;

            }
            catch (Exception exis)
            {
                // On an exception, false is returned and _fResponse keeps whatever was last
                // written to it.
                MyLog.getLog().Error("F3101Upload->isLoged() Error" + exis.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fetches a captcha image by calling downloadImageCaptcha with true, and returns null if
        /// an exception is thrown.
        /// </summary>
        public System.Drawing.Image getReDownloadImageCaptcha()
        {

            try
            {
                MyLog.getLog().Debug("SetiUpload.getReDownloadImageCaptcha() INI");

                System.Drawing.Image rta = httpSeti.downloadImageCaptcha(true);
                // The outcome of the download, including a failure without an exception, is taken
                // from httpSeti.MsgResponse.
                _fResponse = httpSeti.MsgResponse;
                MyLog.getLog().Debug("SetiUpload.getReDownloadImageCaptcha() FIN");
                return rta;
            }
            catch (Exception exc)
            {
                // Exceptions are reported as captcha_Error_Recuperando with the exception text as
                // the message.
                _fResponse.Code = ResultadoUpload.captcha_Error_Recuperando;
                _fResponse.Message = exc.Message;

                MyLog.getLog().Error("SetiUpload.getReDownloadImageCaptcha()," + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as getReDownloadImageCaptcha except that downloadImageCaptcha receives false. It
        /// also returns null and sets captcha_Error_Recuperando on an exception.
        /// </summary>
        public System.Drawing.Image getDownloadImageCaptcha()
        {

            try
            {
                MyLog.getLog().Debug("SetiUpload.getDownloadImageCaptcha() INI");

                System.Drawing.Image rta = httpSeti.downloadImageCaptcha(false);
                _fResponse = httpSeti.MsgResponse;
                MyLog.getLog().Debug("SetiUpload.getDownloadImageCaptcha() FIN");
                return rta;
            }
            catch (Exception exc)
            {
                _fResponse.Code = ResultadoUpload.captcha_Error_Recuperando;
                _fResponse.Message = exc.Message;

                MyLog.getLog().Error("SetiUpload->getDownloadImageCaptcha()," + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends the captcha text typed by the user and returns the DatoDJPresenada built by
        /// HttpSeti. It returns null on an exception, and _fResponse then holds
        /// captcha_Error_Recuperando.
        /// </summary>
        public DatoDJPresenada sendCaptcha(string captcha)
        {
            try
            {
                MyLog.getLog().Debug("SetiUpload.sendCaptcha() INI");
                DatoDJPresenada rta = httpSeti.sendCodigoCaptcha(captcha);
                _fResponse = httpSeti.MsgResponse;
                MyLog.getLog().Debug("SetiUpload.sendCaptcha() FIN");
                return rta;

            }
            catch (Exception exc)
            {
                _fResponse.Code = ResultadoUpload.captcha_Error_Recuperando;
                _fResponse.Message = exc.Message;

                MyLog.getLog().Error("SetiUpload->sendCaptcha()," + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Asks HttpSeti for the confirmation check and copies its MsgResponse, without catching
        /// exceptions.
        /// </summary>
        public bool getConfirmacionSuccessNotDuplicate()
        {
            bool rta = httpSeti.getConfirmacionSuccessNotDuplicate();
            _fResponse = httpSeti.MsgResponse;
            return rta;
        }
        /// <summary>
        /// Signs in with an existing token and sign instead of a user and password. It posts them
        /// to url through doSystemPortal and then opens the presentation page.
        /// </summary>
        public ResultadoUpload loginByToken(string token, string sign, string url)
        {
           
            try
            {
                MyLog.getLog().Debug("F3101Upload.login() INI");
            
                // The hidden sign and token fields plus the form action make up the request that
                // doSystemPortal posts.
                SelectSystem misOperaciones = new SelectSystem(); ;
                misOperaciones.hiddenSign.Value = sign;
                misOperaciones.hiddenToken.Value = token;
                misOperaciones.myform.Action = url;
              

                string cas = null;
                // doSystemPortal may return a further URL in cas through the ref argument, and cas
                // stays null when none comes back.
                if (!httpSeti.doSystemPortal(misOperaciones, "https://portalcf.cloud.afip.gob.ar/", ref cas))
                {
                    _fResponse.Code = ResultadoUpload.ErrorLogin2;
                    _fResponse.Message = "No se puede ingresar a la consulta global. ";
                    MyLog.getLog().Error("AfipGarantia->doSystem()" + _fResponse.Message);
                    return _fResponse.Code;
                }
                // The cas presentation step runs only when doSystemPortal returned a URL.
                if (cas != null) httpSeti.presentacion(cas);
                // The presentation page at the fixed address is requested on every successful
                // portal post, whether or not cas was set.
                httpSeti.presentacion2("https://seti.afip.gob.ar/setiweb/presentacion/presentacion.jsp?menuId=menu_presentacion");

               
                _fResponse.Code = ResultadoUpload.OK;
                _fResponse.Message = "";
                return ResultadoUpload.OK;
            }
            catch (Exception exeogin)
            {
                // Any exception during token login is reported as LoginErrorFaltal with the
                // exception text.
                _fResponse.Code = ResultadoUpload.LoginErrorFaltal;
                _fResponse.Message = exeogin.Message;

                MyLog.getLog().Error("F3101Upload->login()," + exeogin.Message);
                return _fResponse.Code;
            }
        }

        /// <summary>
        /// Signs in with a user and password, plus a token passed to loginAfipPassword. After the
        /// three login steps it takes one of two routes: the portal route when
        /// httpSeti.selectPortal is set, otherwise the classic system-selection route.
        /// </summary>
        public ResultadoUpload login(string user, string password, string token)
        {
            try
            {
                MyLog.getLog().Debug("F3101Upload.login() INI");

                //Carga la pagina de afip.gob.ar
                if (!httpSeti.loadDefault())
                {
                    // The first step loads the default page, and a failure here is reported as
                    // LoginNoSepuedeCargarLaPagina.
                    _fResponse.Code = ResultadoUpload.LoginNoSepuedeCargarLaPagina;
                    _fResponse.Message = "No se puede acceder al sitio www.afip.gov.ar";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }
                //Envia al login afipoper
                if (!httpSeti.loginAfip(user, password))
                {
                    // The user step and the password step both report a failure as
                    // LoginUsuarioPasswordIncorrecto with the same message.
                    _fResponse.Code = ResultadoUpload.LoginUsuarioPasswordIncorrecto;
                    _fResponse.Message = "Usuario o Password incorrecto";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }
                //envia el password.

                if (!httpSeti.loginAfipPassword(user, password, token))
                {
                    _fResponse.Code = ResultadoUpload.LoginUsuarioPasswordIncorrecto;
                    _fResponse.Message = "Usuario o Password incorrecto";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                // selectPortal is non-null when the earlier login steps left a portal selection in
                // httpSeti, and in that case the classic steps below are skipped.
                if (httpSeti.selectPortal != null)
                {
                    // PostPortalLogin returns a value that getPortalApp then uses, so these calls
                    // must keep this order before the two service queries.
                    string cas1 = httpSeti.PostPortalLogin();
                    httpSeti.getPortalApp(cas1);
                    httpSeti.getPortalUrl(user);
                    // The 100 ms pauses space out the portal requests. The service lookup and its
                    // authorization are the only two results that get checked.
                    System.Threading.Thread.Sleep(100);
                    JsonPortalMisOper res1 =httpSeti.getPortalServicioMisOperacionesAduaneras();
                    System.Threading.Thread.Sleep(100); 
                    JsonPortalMisOperCredential res = httpSeti.getPortalServicioMisOperacionesAduanerasAutorizacion();

                    // If either JSON result is missing, login stops with ErrorLogin2, because both
                    // the target URL and the credentials are needed.
                    if (res1==null || res == null)
                    {
                        _fResponse.Code = ResultadoUpload.ErrorLogin2;
                        _fResponse.Message = "No puede ingresar a Seti Aduana Nivel 4. Verifique ingresando desde el explorador.";
                        MyLog.getLog().Error("AfipGarantia->SelectSystemMisOperaciones()" + _fResponse.Message);
                        return _fResponse.Code;
                    }


                    System.Threading.Thread.Sleep(200);
                    SelectSystem misOperaciones1 = new SelectSystem(); 


                    // Sign and token come from the authorization result, while the form action is
                    // the service URL from the first query.
                    misOperaciones1.hiddenSign.Value = res.sign;
                    misOperaciones1.hiddenToken.Value = res.token;
                    misOperaciones1.myform.Action = res1.servicio.url;
                  

                    // This call uses the overload without the ref cas argument, so no follow-up
                    // presentation request is made on this route.
                    if (!httpSeti.doSystemPortal(misOperaciones1, "https://portalcf.cloud.afip.gob.ar/portal/app/"))
                    {
                        _fResponse.Code = ResultadoUpload.ErrorLogin2;
                        _fResponse.Message = "No se puede ingresar a la consulta global. ";
                        MyLog.getLog().Error("AfipGarantia->doSystem()" + _fResponse.Message);
                        return _fResponse.Code;
                    }

                    _fResponse.Code = ResultadoUpload.OK;
                    _fResponse.Message = "";
                    return ResultadoUpload.OK;
                }   

                //seleccionamos el sistema
                if (!httpSeti.selectSystemSeti(user))
                {
                    // Classic route: select the system, load the page handled by doSystem, then
                    // call presentacion. Each failure has its own code.
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedeIngresarAlSetiAduanaNivel4;
                    _fResponse.Message = "No puede ingresar a Seti Aduana Nivel 4. Verifique ingresando desde el explorador.";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                // The message for this failure comes from Error.getDescripcionError for the code,
                // not from a fixed string.
                if (!httpSeti.doSystem())
                {
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedenCargarLasCondicionesDeUso;
                    _fResponse.Message = Error.getDescripcionError(_fResponse.Code);


                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                // The last classic step. Only when presentacion succeeds does the method return
                // OK.
                if (!httpSeti.presentacion())
                {
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedeAceptarLasCondicionesDeUso;
                    _fResponse.Message = "Error no se pudo aceptar las condiciones de uso";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }


                

                MyLog.getLog().Debug("F3101Upload.login() FIN");

                // On the classic route _fResponse is not reset here, so it keeps whatever it held
                // before this call.
                return ResultadoUpload.OK;
            }
            catch (Exception exeogin)
            {
                // Any exception during login is reported as LoginErrorFaltal with the exception
                // text.
                _fResponse.Code = ResultadoUpload.LoginErrorFaltal;
                _fResponse.Message = exeogin.Message;

                MyLog.getLog().Error("F3101Upload->login()," + exeogin.Message);
                return _fResponse.Code;
            }

        }



        /// <summary>
        /// Repeats the classic system-selection steps of login (selectSystemSeti, doSystem,
        /// presentacion) for the given user, with the same codes but fixed messages.
        /// </summary>
        public ResultadoUpload setSeti(string usuario)
        {
            try
            {
                
                //seleccionamos el sistema
                if (!httpSeti.selectSystemSeti(usuario))
                {
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedeIngresarAlSetiAduanaNivel4;
                    _fResponse.Message = "Error al seleccionar el sistema en particular (setiaduana)";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                if (!httpSeti.doSystem())
                {     
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedenCargarLasCondicionesDeUso;
                    _fResponse.Message = "No se puede cargar las condiciones de uso";

                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                if (!httpSeti.presentacion())
                {
                    _fResponse.Code = ResultadoUpload.LoginNoSePuedeAceptarLasCondicionesDeUso;
                    _fResponse.Message = "Error no se pudo aceptar las condiciones de uso";
                    MyLog.getLog().Error("F3101Upload->login()" + _fResponse.Message);
                    return _fResponse.Code;
                }

                // Success returns OK and leaves _fResponse untouched.
                return ResultadoUpload.OK;
            }
            catch (Exception exeogin)
            {
                _fResponse.Code = ResultadoUpload.LoginErrorFaltal;
                _fResponse.Message = exeogin.Message;

                MyLog.getLog().Error("F3101Upload->login()" + exeogin.Message);
                return _fResponse.Code;
            }

        }
    }
}
