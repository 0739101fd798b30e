/*
 * Runs a web session against the AFIP site in ordered steps. loginV2 signs in through _AfipLogin,
 * then takes either the cloud portal flow or the older direct system selection, and hands the
 * chosen system form to _AfipSystemLogin. The later methods use that same second object to read
 * option lists, post the chosen CUIT and company type, submit captcha answers and return report
 * HTML. Callers read results through the return values, the public respuesta field and the
 * LoginAfip and LoginReportes flags, so the order of calls on one engine instance matters.
 */
using System;
using System.Threading;
using Privenex.Util.Log;
using Privenex.Afip.Upload.Sydelia;
using Privenex.MOA.Web.HtmlTag;
using Privenex.Afip.Upload.Sydelia.HtmlTag;

using System.Collections.Generic;

namespace Privenex.MOA.Web
{
    /// <summary>
    /// Facade over the login and system sessions. Each call copies the last status into respuesta,
    /// which callers should read after a failed or null result.
    /// </summary>
    public partial class AfipHttpEngine
    {
        /// <summary>
        /// Handles the site login and the choice of system. Only loginV2 uses it, and the instance
        /// is kept for the life of the engine.
        /// </summary>
        private AfipLogin _AfipLogin = new AfipLogin();
        /// <summary>
        /// Receives the system form built during login, and every later form, captcha and report
        /// call goes through this same instance. Many methods copy its fResponse into respuesta.
        /// </summary>
        private AfipSystemLogin _AfipSystemLogin = new AfipSystemLogin();
        public Respuesta respuesta = new Respuesta();
        #region "Autenticacion"
        #region "Login V2"

        /// <summary>
        /// Page state from the last external-user entry load or post. It is shared by
        /// getCuitDespachantes, selectCuitDespachante and selectTipoDeAgente, and becomes null when
        /// a post returns no page.
        /// </summary>
        private EntradaUsuarioExterno _UsuarioDespachantes;
        private CaptchaReporte captcha;
        /// <summary>
        /// Set to true on either successful login path and never reset here, so a later failed
        /// login leaves it true.
        /// </summary>
        public bool LoginAfip = false;
        public bool CuitSeleccionado = false;
        public bool LoginReportes = false;

        /// <param name="user">CUIT del solicitante</param>
        /// <param name="password"></param>
        /// <returns>0 correcto</returns>
		public int loginV2(String user, String password)
        {

            // Steps run in a fixed order (site load, user, password, system selection, system
            // entry), and each failure stops the run with its own code: 1 for the site, 2 for
            // credentials, 3 for selection, 4 for system entry, and -1 for any exception.
            try
            {
                MyLog.getLog().Debug("AfipHttpEngine.login() INI");
                if (!_AfipLogin.LoadDefault())
                {

                    respuesta.Code = 1;
                    respuesta.Message = "No se puede acceder al sitio www.afip.gov.ar";
                    MyLog.getLog().Error("_AfipLogin->LoadDefault()" + respuesta.Message);
                    return respuesta.Code;
                }


                // The user step and the password step both report code 2, so a caller cannot tell
                // from the code which one failed.
                if (!_AfipLogin.LoginAfipUsuario(user))
                {
                    respuesta.Code = 2;
                    respuesta.Message = "Usuario o Password incorrecto";
                    MyLog.getLog().Error("_AfipLogin->LoginAfipUsuario()" + respuesta.Message);
                    return respuesta.Code;
                }
                if (!_AfipLogin.loginAfipPassword(user, password))
                {
                    respuesta.Code = 2;
                    respuesta.Message = "Usuario o Password incorrecto";
                    MyLog.getLog().Error("_AfipLogin->loginAfipPassword()" + respuesta.Message);
                    return respuesta.Code;
                }

                // A non-null selectPortal means the new cloud portal flow is used. Otherwise the
                // older direct system selection below is used.
                if (_AfipLogin.selectPortal != null)
                {
                    // The portal login HTML is passed straight to getPortalApp. The portal app and
                    // URL calls return values that are not kept here.
                    string html = _AfipLogin.PostPortalLogin();
                    _AfipLogin.getPortalApp(html);
                    _AfipLogin.getPortalUrl(user);
                    // Short pauses between portal steps pace the requests.
                    Thread.Sleep(100);
                    JsonPortalMisOper jsonSysMisOper = _AfipLogin.SelectSystemContactosSecComercio();
                    Thread.Sleep(100);
                    JsonPortalMisOperCredential jsonSysMisOperCredential = _AfipLogin.getPortalServicioContactosSecComercioAutorizacion();

                    // Both the service entry and its credential are needed: the credential fills
                    // the hidden sign/token fields, and the service URL becomes the form action.
                    if (jsonSysMisOper == null || jsonSysMisOperCredential == null)
                    {
                        respuesta.Code = 3;
                        respuesta.Message = "No puede ingresar a Solicitud de Contacto. Verifique ingresando desde el explorador.";
                        MyLog.getLog().Error("AfipGarantia->SelectSystemMisOperaciones()" + respuesta.Message);
                        return respuesta.Code;
                    }

                    Thread.Sleep(200);
                    SelectSystem selectSysMisOper = new SelectSystem();
                    selectSysMisOper.hiddenSign.Value = jsonSysMisOperCredential.sign;
                    selectSysMisOper.hiddenToken.Value = jsonSysMisOperCredential.token;
                    selectSysMisOper.myform.Action = jsonSysMisOper.servicio.url;
                    selectSysMisOper.myform.Method = "POST";

                    // The system entry posts the built form together with the portal app address.
                    // On failure the message is taken from _AfipSystemLogin rather than fixed
                    // text.
                    if (!_AfipSystemLogin.doSystem(selectSysMisOper,"https://portalcf.cloud.afip.gob.ar/portal/app/"))
                    {
                        respuesta.Code = 4;
                        respuesta.Message = _AfipSystemLogin.fResponse.Message;
                        MyLog.getLog().Error("AfipGarantia->doSystem()" + respuesta.Message);
                        return respuesta.Code;
                    }
                    // Only the portal path clears respuesta on success. The legacy path below
                    // returns 0 and leaves whatever respuesta already held.
                    respuesta.Code = 0;
                    respuesta.Message = "";
                    LoginAfip = true;
                    return 0;

                }
                // Legacy path, used only when no portal selection form was found.
                SelectSystem selectSys = _AfipLogin.SelectSystemContactosSecComercio(user);
                if (selectSys == null)
                {
                    respuesta.Code = 3;
                    respuesta.Message = "No puede ingresar al Formulario de Contacto Secretaria de Comerio. Verifique si puede ingresar usando el navegador.";
                    MyLog.getLog().Error("_AfipLogin->SelectSystemContactosSecComercio()" + respuesta.Message);
                    return respuesta.Code;
                }

                // The selection form from _AfipLogin is posted by the system session, which ties
                // the two objects together on this path.
                if (!_AfipSystemLogin.doSystemAudienciaFormContacto(selectSys))
                {
                    respuesta.Code = 4;
                    respuesta.Message = "No se puede ingresar al sistema de Audiencia. ";
                    MyLog.getLog().Error("_AfipLogin->doSystemAudiencia()" + respuesta.Message);
                    return respuesta.Code;

                }
                LoginAfip = true;
                return 0;
            }
            catch (Exception ex)
            {
                respuesta.Code = -1;
                respuesta.Message = ex.Message;
                MyLog.getLog().Error("AfipHttpEngine->login()," + ex.Message);
                return respuesta.Code;
            }
            finally
            {
                // Runs on every exit, including the early returns and the exception path, so each
                // INI log line has a matching FIN.
                MyLog.getLog().Debug("AfipHttpEngine.login() FIN");
            }
        }
        #endregion Login Afip
        #endregion "Autenticacion"

        public int loginAppContacto(String user, String password)
        {
            // Plain alias, so it has exactly the same return codes and side effects as loginV2.
            return this.loginV2(user, password);
        }

        public List<ItemOptionSelec> getCuitSolicitantes()
        {
            // Each list getter calls getFormAudiencia on its own, so the solicitor CUITs and the
            // company types come from separate calls.
            FormAudiencias formAudiencia = _AfipSystemLogin.getFormAudiencia();
            if (formAudiencia != null)
            {
                return formAudiencia.itemsCuitSolicitantes;
            }
            else
            {
                // This replaces respuesta instead of updating it, and code 100000 marks that the
                // form could not be read.
                respuesta = new Respuesta();
                respuesta.Code = 100000;
                respuesta.Message = "No se pudo recuperar los cuits de los solicitantes";
                return null;
            }

        }

        public List<ItemOptionSelec> getTipoEmpresa()
        {
            // Failure handling is the same as in getCuitSolicitantes, with code 100000 and a new
            // respuesta.
            FormAudiencias formAudiencia = _AfipSystemLogin.getFormAudiencia();
            if (formAudiencia != null)
            {
                return formAudiencia.itemsTipoEmpresa;
            }
            else
            {
                respuesta = new Respuesta();
                respuesta.Code = 100000;
                respuesta.Message = "No se pudo recuperar el tipo de empresas. ";
                return null;
            }
        }

        /// <summary>
        /// Must run before selectCuitDespachante, which reuses the page state stored in
        /// _UsuarioDespachantes.
        /// </summary>
        public List<ItemOptionSelec> getCuitDespachantes()
        {
            // Stores the loaded page so the selection methods can post back against it. respuesta
            // takes fResponse whether or not a page came back.
            _UsuarioDespachantes = _AfipSystemLogin.LoadPageUsuarioExterno();

            if (_UsuarioDespachantes != null)
            {
                respuesta = _AfipSystemLogin.fResponse;
                return _UsuarioDespachantes.itemsCuitDespachantes;
            }
            else
            {
                respuesta = _AfipSystemLogin.fResponse;
                return null;
            }
        }

        public bool selectCuitDespachante(string cuit)
        {

            // The posted page replaces the stored state. The agent-type post below then uses the
            // new state with the same CUIT.
            _UsuarioDespachantes = _AfipSystemLogin.PostEntradaUsuarioExterno(_UsuarioDespachantes, cuit);
            if (_UsuarioDespachantes != null)
            {
                bool postEntradaNuevoSelectCuit = _AfipSystemLogin.PostEntradaTipoDeAgente(_UsuarioDespachantes, cuit);
                respuesta = _AfipSystemLogin.fResponse;
                return postEntradaNuevoSelectCuit;
            }
            else
            {

                // With no page returned, success is judged only by fResponse. A code of 0 yields
                // true even though _UsuarioDespachantes is now null for later calls.
                respuesta = _AfipSystemLogin.fResponse;
                return respuesta.Code == 0;
            }
        }

        public bool selectTipoDeAgente(string cuit)
        {
            // Posts against whatever page state the earlier steps left, which may be null after a
            // failed selectCuitDespachante.
            bool postEntradaNuevoSelectCuit = _AfipSystemLogin.PostEntradaTipoDeAgente(_UsuarioDespachantes, cuit);
            respuesta = _AfipSystemLogin.fResponse;
            return postEntradaNuevoSelectCuit;
        }

        public ItemOptionSelec getCuitDespachanteDefaultSeleccionado()
        {

            // The loaded page is discarded here and does not update _UsuarioDespachantes. It only
            // precedes the default-CUIT read.
            _AfipSystemLogin.LoadPageUsuarioExterno();
            // respuesta is copied only when this read returns true. A false result returns null
            // and leaves respuesta unchanged.
            if (_AfipSystemLogin.LoadPageMmoaDecDetGetCuitDespachante())
            {
                respuesta = _AfipSystemLogin.fResponse;
                if (respuesta.Code == 0)
	            {
                    // On success the CUIT comes back in respuesta.Message and is used as both
                    // value and description.
                    return new ItemOptionSelec() { Value = respuesta.Message, Descripcion = respuesta.Message };
	            } 
            }
            return null;
        }

        public bool sendCaptchaConsultaGlobla(string value)
        {
            // Unlike sendCaptcha, this neither copies fResponse nor changes LoginReportes.
            if (_AfipSystemLogin.sendCaptchaResolucion(captcha, value ))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the captcha value is rejected, without running the query.
        /// </summary>
        public string getReporteConsultaGlobal(string captchavalue)
        {
            // Submits the captcha and then runs the no-argument global report query. respuesta is
            // not updated on either branch.
            if (_AfipSystemLogin.sendCaptchaResolucion(captcha, captchavalue))
            {
                return _AfipSystemLogin.getReporteConsultaGlobal();
            }
            return null;
        }

        /// <summary>
        /// LoginReportes mirrors the result of the last captcha attempt.
        /// </summary>
        public bool sendCaptcha(string captchavalue)
        {
            // The same captcha field is sent on both branches. Only the flag and the returned bool
            // differ.
            if (_AfipSystemLogin.sendCaptchaResolucion(captcha, captchavalue))
            {
                respuesta = _AfipSystemLogin.fResponse;
                LoginReportes = true;
                return true;
            }
            else
            {
                respuesta = _AfipSystemLogin.fResponse;
                LoginReportes = false;
                return false;
            }
        }

        /// <summary>
        /// Pass-through with an estado filter. respuesta is not refreshed, so callers must check
        /// the returned HTML themselves.
        /// </summary>
        public string getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado)
        {
            return _AfipSystemLogin.getReporte3rosOrganismos(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta, estado);

        }

        /// <summary>
        /// Overload without estado, passed through as is.
        /// </summary>
        public string getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {
            return _AfipSystemLogin.getReporte3rosOrganismos(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta);
        }
        
        
        
        /// <summary>
        /// The status comes back as the return value, while the respuesta field stays untouched.
        /// </summary>
        public Respuesta postMostrarPaso2Formulario(Contacto contacto)
        {
            return _AfipSystemLogin.postMostrarPaso2Formulario(contacto);
        }

        /// <summary>
        /// Returns the result string from _AfipSystemLogin for the chosen CUIT and company type.
        /// </summary>
        public string postGabarAudiencia(string cuit, string tipoEmpresa)
        {
            return _AfipSystemLogin.postGabarAudiencia(cuit, tipoEmpresa);
        }

        /// <summary>
        /// Both file paths, the DJAI and the remarks go through unchanged, and the status is
        /// returned directly rather than stored in respuesta.
        /// </summary>
        public Respuesta postFileValidarSydelia(string fullPath, string fullpath2, string djai, string observacionesSYDELIA, string cuit, string idEmpresa)
        {
            return _AfipSystemLogin.postFileValidarSydelia(fullPath, fullpath2, djai, observacionesSYDELIA, cuit, idEmpresa);
        }

        public FormularioDeContacto postCuitYEmpresaSeleccionada(string cuit,string tipoEmpresa)
        {
            // Returns the contact form built after the CUIT and company type were posted.
            return _AfipSystemLogin.postCuitYEmpresaSeleccionada(cuit, tipoEmpresa);
        }
        public string getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta)
        {
            // Passes empty estado and subregimen to the full query.
            return _AfipSystemLogin.getReporteConsultaGlobal(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta, "", "");
        }

        /// <summary>
        /// Full global query. The four-argument overload reaches it with empty estado and
        /// subregimen.
        /// </summary>
        public string getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde, string fechaHasta, string estado, string subregimen)
        {
            return _AfipSystemLogin.getReporteConsultaGlobal(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta, estado, subregimen);
        }

        /// <summary>
        /// Overloads differ only in whether a CUIT goes with the DJAI number.
        /// </summary>
        public string getReporteEstadoDjai(string djai, string cuit)
        {
            return _AfipSystemLogin.getReporteEstadoDJAI(djai, cuit);
        }

        public string getReporteEstadoDjai(string djai)
        {
            return _AfipSystemLogin.getReporteEstadoDJAI(djai);
        }

        

        public string getReporteGarantias(string fechaDesde, string fechaHasta)
        {
            // One of the few report calls that refreshes respuesta, so a null or empty HTML can be
            // explained from it.
            string html = _AfipSystemLogin.getReporteGarantias(fechaDesde, fechaHasta);
            respuesta = _AfipSystemLogin.fResponse;
            return html;
        }

        public string getReportesBeneficioExportacion(string cuitimpoexpo, string fechaDesde, string fechaHasta)
        {
            // Pass-through. respuesta keeps its previous value.
            return _AfipSystemLogin.getReportesBeneficioExportacion(cuitimpoexpo, fechaDesde, fechaHasta);
        }

    }
}
