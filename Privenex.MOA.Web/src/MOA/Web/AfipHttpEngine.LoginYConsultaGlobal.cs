using System;
using System.Collections.Generic;

using Privenex.Util.NetHelpers;
using Privenex.Util.Log;
using System.Drawing;
using Privenex.MOA.Web.HtmlTag;
using HtmlAgilityPack;


namespace Privenex.MOA.Web
{
    /// <summary>
    /// Facade over one portal session: login, then broker tax ID selection, then captcha, then
    /// reports. Each step records its result in respuesta, so callers read respuesta after each
    /// call.
    /// </summary>
    public partial class AfipHttpEngine
    {
#if MOA_WEB_REPETIDO
         /// <summary>
         /// Both helpers hold the session between calls, so one engine instance must drive the
         /// whole sequence in order.
         /// </summary>
         AfipLogin _AfipLogin = new AfipLogin();
         AfipSystemLogin _AfipSystemLogin = new AfipSystemLogin();
         public bool LoginAfip = false;
         public bool CuitSeleccionado = false;
         public bool LoginReportes = false;
         public Respuesta respuesta = new Respuesta();
         EntradaUsuarioExterno _UsuarioDespachantes = null;
         /// <summary>
         /// Set by SelectConsultaGlobal and reused by every captcha submission; submitting before
         /// that call passes null.
         /// </summary>
         Privenex.MOA.Web.HtmlTag.CaptchaReporte captcha = null;
#endif

        public AfipHttpEngine(){
        
        }

        /// <summary>
        /// Returns 0 on success, or the failing step's code: 1 site unreachable, 2 bad credentials,
        /// 3 customs operations system unavailable, 4 global query entry failed, -1 exception.
        /// </summary>
        public int login(string user, string password)
        {
            try
            {
                MyLog.getLog().Debug("AfipHttpEngine.login() INI");
                
                bool resul = false;
                
                resul=_AfipLogin.LoadDefault();
                if (!resul) { respuesta.Code = 1; respuesta.Message = "No se puede acceder al sitio www.afip.gov.ar"; MyLog.getLog().Error("AfipGarantia->LoadDefault()" + respuesta.Message); return respuesta.Code; }
                
                // The user name and the password are posted in two separate steps, and both must
                // succeed; each failure reports code 2.
                resul = _AfipLogin.LoginAfip(user, password);
                if (!resul) { respuesta.Code = 2; respuesta.Message = "Usuario o Password incorrecto"; MyLog.getLog().Error("AfipGarantia->LoginAfip()" + respuesta.Message); return respuesta.Code; }
                
                _AfipLogin.textoMenu = "Mis Operaciones Aduaneras";
                resul = _AfipLogin.loginAfipPassword(user, password);
                if (!resul) { respuesta.Code = 2; respuesta.Message = "Usuario o Password incorrecto"; MyLog.getLog().Error("AfipGarantia->LoginAfip()" + respuesta.Message); return respuesta.Code; }
                
                // A null result means the customs operations system could not be opened for this
                // user.
                Privenex.MOA.Web.HtmlTag.SelectSystem opMision =_AfipLogin.SelectSystemMisOperaciones(user);
                resul = opMision != null;
                if (!resul) { respuesta.Code = 3; respuesta.Message = "No puede ingresar a Mis operaciones aduaneras. Verifique ingresando desde el explorador."; MyLog.getLog().Error("AfipGarantia->SelectSystemMisOperaciones()" + respuesta.Message); return respuesta.Code; }

                
                resul = _AfipSystemLogin.doSystem(opMision);
                if (!resul) { respuesta.Code = 4; respuesta.Message = "No se puede ingresar a la consulta global. "; MyLog.getLog().Error("AfipGarantia->doSystem()" + respuesta.Message); return respuesta.Code; }

                // Set only when every step has succeeded; a failed attempt leaves the earlier
                // value.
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
            finally {

                MyLog.getLog().Debug("AfipHttpEngine.login() FIN");
            }
                
        }

#if MOA_WEB_REPETIDO
        /// <summary>
        /// Returns null when the external user page cannot be loaded; the cause is then in
        /// respuesta.
        /// </summary>
        public List<ItemOptionSelec> getCuitDespachantes()
        {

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

            // Posts the chosen tax ID against the page loaded by getCuitDespachantes, so that
            // method must run first.
            _UsuarioDespachantes = _AfipSystemLogin.PostEntradaUsuarioExterno(_UsuarioDespachantes, cuit);
            if (_UsuarioDespachantes != null)
            {
                bool val = _AfipSystemLogin.PostEntradaTipoDeAgente(_UsuarioDespachantes, cuit);
                respuesta = _AfipSystemLogin.fResponse;
                return val;
            }
            else {
                // When the post returns no page, success is decided by the helper's recorded code
                // rather than treated as a failure.
                respuesta = _AfipSystemLogin.fResponse;
                return respuesta.Code ==0;
            }
        }

        public bool selectTipoDeAgente(string cuit) {
            bool val = _AfipSystemLogin.PostEntradaTipoDeAgente(_UsuarioDespachantes, cuit);
            respuesta = _AfipSystemLogin.fResponse;
            return val; 
        }

        /// <summary>
        /// Reloads the external user page before reading the default broker tax ID. On success the
        /// helper's message carries that tax ID and is copied into both fields of the item.
        /// </summary>
        public ItemOptionSelec getCuitDespachanteDefaultSeleccionado()
        {
            _AfipSystemLogin.LoadPageUsuarioExterno();
            bool resul = _AfipSystemLogin.LoadPageMmoaDecDetGetCuitDespachante();


            if (resul)
            {
                respuesta = _AfipSystemLogin.fResponse;
                if (respuesta.Code == 0) {
                    ItemOptionSelec item = new ItemOptionSelec();
                    item.Value = respuesta.Message;
                    item.Descripcion = respuesta.Message;
                    return item;
                }
               
            }
            // Null when the page fails to load or the recorded code is not 0.
            return null;
        }

#endif
        /// <summary>
        /// Returns the captcha image for the global query, or null. CuitSeleccionado follows
        /// whether a captcha was found.
        /// </summary>
        public Image SelectConsultaGlobal(string fechaDesde, string fechaHasta, string cuitImpoExpo)
        {
            bool resul = _AfipSystemLogin.LoadPageMmoaDecDet();
            if (resul)
            {
                captcha = _AfipSystemLogin.getVisor(fechaDesde, fechaHasta, cuitImpoExpo);
                Image imag = null;
                respuesta = _AfipSystemLogin.fResponse;
                if (captcha != null)
                {
                    imag = _AfipSystemLogin.DownloadImage(captcha);
                    CuitSeleccionado = true;
                }
                else {
                    CuitSeleccionado = false;
                }
                return imag;
            }
            // When the query page fails to load, the response comes from the login helper, not the
            // system helper.
            respuesta = _AfipLogin.fResponse;
            return null;
        }

#if MOA_WEB_REPETIDO
        /// <summary>
        /// Leaves respuesta unchanged, unlike sendCaptcha.
        /// </summary>
        public bool sendCaptchaConsultaGlobla(String value) {
            return _AfipSystemLogin.sendCaptchaResolucion(captcha, value);
        }

        /// <summary>
        /// Returns null when the captcha is rejected; respuesta is not updated either way.
        /// </summary>
        public string getReporteConsultaGlobal(string captchavalue)
        {
            bool resul =  _AfipSystemLogin.sendCaptchaResolucion(captcha, captchavalue);
            if (resul)
            {
                string html = _AfipSystemLogin.getReporteConsultaGlobal();
                
                return html;
            }

            return null;
        }

        /// <summary>
        /// LoginReportes is true only after a captcha is accepted, and is reset to false on
        /// rejection.
        /// </summary>
        public bool sendCaptcha(string captchavalue)
        {
            bool resul = _AfipSystemLogin.sendCaptchaResolucion(captcha, captchavalue);
            if (resul)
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

      
        public String getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde, 
            string fechaHasta, string estado)
        {
            return _AfipSystemLogin.getReporte3rosOrganismos(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta, estado);
        }

        public String getReporte3rosOrganismos(string cuitImpoExpo, string cuitdespachante, string fechaDesde,
            string fechaHasta)
        {
            return _AfipSystemLogin.getReporte3rosOrganismos(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta);
        }

        public String getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde,
            string fechaHasta)
        {
            // Empty estado and subregimen are passed to use the longer overload.
            return _AfipSystemLogin.getReporteConsultaGlobal(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta,"","");
        }

        public String getReporteConsultaGlobal(string cuitImpoExpo, string cuitdespachante, string fechaDesde,
            string fechaHasta, string estado, string subregimen)
        {
            return _AfipSystemLogin.getReporteConsultaGlobal(cuitImpoExpo, cuitdespachante, fechaDesde, fechaHasta,
                estado,subregimen);
        }

        public String getReporteEstadoDjai(string djai, String cuit) {
            return   _AfipSystemLogin.getReporteEstadoDJAI(djai, cuit);

        }
        public String getReporteEstadoDjai(string djai)
        {
            return _AfipSystemLogin.getReporteEstadoDJAI(djai);
        }


        public string getReporteGarantias(string fechaDesde, string fechaHasta)
        {
            string html = _AfipSystemLogin.getReporteGarantias(fechaDesde, fechaHasta);
            respuesta = _AfipSystemLogin.fResponse;
            return html;

        }

        public string getReportesBeneficioExportacion(string cuitimpoexpo, string fechaDesde, string fechaHasta) {

            return _AfipSystemLogin.getReportesBeneficioExportacion(cuitimpoexpo, fechaDesde, fechaHasta);
        }

      


#endif
    }
}
