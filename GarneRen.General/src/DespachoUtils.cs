/*
 * Wraps HTTP calls to the Despachos API and a PDF service, plus local helpers that check and slice
 * despacho numbers. Most service calls build their URL from ObtenerUrlDespachos plus an
 * "api/Despachos/..." path and pass an HMAC from HmacUtils through WebUtils.Get or Post. They then
 * cast RespuestaWeb.Resultado to the expected type, or read ResultadoBytes for binary bodies. The
 * class keeps no state, so the methods can be called in any order. ValidarNroDespacho checks the
 * fixed 16-character layout and a check letter with the help of InStr and isValidNumeric.
 * ObtenerCamposSubregimen merges generic-data rows with an enum to describe header fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace GarneRen.General
{
    public static class DespachoUtils
    {
        /// <summary>
        /// Returns the three characters at positions 2 to 4 of the trimmed number, the same slice
        /// ValidarNroDespacho checks as part2; for "01234ABCD567890L" that is "234". Null or blank
        /// input gives null, and a trimmed value shorter than five characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string ObtenerCodigoAduana(string NroDespacho)
        {
            if (NroDespacho != null)
            {
                if (NroDespacho.Trim() != "")
                {
                    return NroDespacho.Trim().Substring(2, 3);
                }
            }
            return null;
        }
        /// <summary>
        /// Reads the base address configured under "UrlApiDespachos", falling back to a fixed
        /// default. Callers append paths such as "api/Despachos/GetDespacho" with no separator, so
        /// a configured value must end with a slash.
        /// </summary>
        public static string ObtenerUrlDespachos()
        {
            return UrlUtils.ObtenerUrlConfigurada("UrlApiDespachos", "http://registros-aduana.example/");
        }
        /// <summary>
        /// Fetches one despacho by number with an HMAC-signed GET, putting NroDespacho into the
        /// query string exactly as given.
        /// </summary>
        public static Entidades.Despacho.UtilidadesDespacho ObtenerDespacho(string NroDespacho)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<Entidades.Despacho.UtilidadesDespacho>("" + ObtenerUrlDespachos() + "api/Despachos/GetDespacho?NroDespacho=" + NroDespacho + "", null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            // The cast sits inside try, so a null Respuesta or a Resultado of another type is
            // logged and turned into null. A null Resultado casts to null without reaching the
            // catch.
            try
            {
                return (Entidades.Despacho.UtilidadesDespacho)Respuesta.Resultado;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, Entidades.WebService.Enums.TipoLogEnum.EXCEPTION, ex.ToString(), null, null, null, null, null, true, true);
                return null;
            }
        }
        /// <summary>
        /// Posts the filters and a page request as one ParametrosObtenerDespachos body and returns
        /// the deserialized list. As in ObtenerDespacho, a missing response or a result of another
        /// type is logged and gives null.
        /// </summary>
        public static List<Entidades.Despacho.UtilidadesDespacho> ObtenerDespachos(List<string> CuitsDespachantes, List<string> CuitsImpoExpo, string IdentificadorPropio, int Pagina, int TamañoPagina)
        {
            Entidades.Despacho.ParametrosObtenerDespachos Parametros = new Entidades.Despacho.ParametrosObtenerDespachos();
            Parametros.CuitsDespachantes = CuitsDespachantes;
            Parametros.CuitsImpoExpo = CuitsImpoExpo;
            Parametros.IdentificadorPropio = IdentificadorPropio;
            Parametros.Paginador = new Entidades.Grilla.Paginador();
            Parametros.Paginador.Pagina = Pagina;
            Parametros.Paginador.TamañoPagina = TamañoPagina;
            Entidades.RespuestaWeb Respuesta = WebUtils.Post< List<Entidades.Despacho.UtilidadesDespacho>>("" + ObtenerUrlDespachos() + "api/Despachos/PostObtenerDespachos", Parametros, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true);
            try
            {
                return (List<Entidades.Despacho.UtilidadesDespacho>)Respuesta.Resultado;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, Entidades.WebService.Enums.TipoLogEnum.EXCEPTION, ex.ToString(), null, null, null, null, null, true, true);
                return null;
            }
        }

        /// <summary>
        /// Request body for ObtenerPDFProvisorio: a despacho ID, the IsDev flag taken from the Test
        /// argument, and the login sent with it.
        /// </summary>
        public class SolicitudPdfProvisorio
        {
            public int ID { get; set; }
            public bool IsDev { get; set; }
            public LoginSolicitudPdf Login { get; set; }
        }
        /// <summary>
        /// Request body for ObtenerPDF, identifying the document by despacho number.
        /// </summary>
        public class SolicitudPdf
        {
            public string NroDespacho { get; set; }
            public LoginSolicitudPdf Login { get; set; }
        }
        /// <summary>
        /// Credentials embedded in both PDF request bodies; both methods fill it with the same
        /// fixed values.
        /// </summary>
        public class LoginSolicitudPdf
        {
            public string Username { get; set; }
            public string Password { get; set; }
        }
        /// <summary>
        /// Posts a SolicitudPdf to the PDF service and returns ResultadoBytes, the raw body, rather
        /// than Resultado. No HMAC is passed, and Respuesta is read directly, so a null response
        /// throws here instead of giving null.
        /// </summary>
        public static byte[] ObtenerPDF(string NroDespacho)
        {
            SolicitudPdf parametros = new SolicitudPdf()
            {
                NroDespacho = NroDespacho,
                Login = new LoginSolicitudPdf() { Username = "usuario-servicio", Password = "<PASSWORD>" }
            };
            Entidades.RespuestaWeb Respuesta = WebUtils.Post<byte[]>("https://api.zaltano.com.ar/pdfs", parametros, null, null, null, null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true, true);
            return Respuesta.ResultadoBytes;
        }
        /// <summary>
        /// Same flow as ObtenerPDF, but the document is identified by ID; Test defaults to false
        /// and is sent as IsDev.
        /// </summary>
        public static byte[] ObtenerPDFProvisorio(int DespachoID, bool Test = false)
        {
            SolicitudPdfProvisorio parametros = new SolicitudPdfProvisorio()
            {
                ID = DespachoID,
                IsDev = Test,
                Login = new LoginSolicitudPdf() { Username = "usuario-servicio", Password = "<PASSWORD>" }
            };
            Entidades.RespuestaWeb Respuesta = WebUtils.Post<byte[]>("https://api.zaltano.com.ar/pdfs/pdfs/GetFromAutomatizador", parametros, null, null, null, null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true, true);
            return Respuesta.ResultadoBytes;
        }
        /// <summary>
        /// Fetches the digitized PDF for a number, a Familia value and a SIGEA code, all sent as
        /// query parameters, and returns the raw bytes from ResultadoBytes.
        /// </summary>
        public static byte[] ObtenerPDFDigitalizado(string NroDespacho, int Familia, string SIGEA)
        {
            // Null strings become empty, so the query carries empty values, for example
            // "NroDespacho=&Familia=3&SIGEA=".
            if (NroDespacho == null)
            {
                NroDespacho = "";
            }
            if (SIGEA == null)
            {
                SIGEA = "";
            }
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<byte[]>("" + ObtenerUrlDespachos() + "api/Despachos/GetPdfDigitalizado?NroDespacho=" + NroDespacho + "&Familia=" + Familia + "&SIGEA=" + SIGEA + "", null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            return Respuesta.ResultadoBytes;
        }
        /// <summary>
        /// Unlike the PDF methods, this returns the cast Resultado, and it gives null when either
        /// the response or its result is missing.
        /// </summary>
        public static byte[] ObtenerRetCaratula(string NroDespacho)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<byte[]>("" + ObtenerUrlDespachos() + "api/Despachos/GetObtenerRetCaratula?NroDespacho=" + NroDespacho + "", null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Resultado != null)
            {
                return (byte[])Respuesta.Resultado;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Items counterpart of ObtenerRetCaratula, with the same null handling.
        /// </summary>
        public static byte[] ObtenerRetItems(string NroDespacho)
        {
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<byte[]>("" + ObtenerUrlDespachos() + "api/Despachos/GetObtenerRetItems?NroDespacho=" + NroDespacho + "", null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
            if (Respuesta != null && Respuesta.Resultado != null)
            {
                return (byte[])Respuesta.Resultado;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Sends the update as a GET, with the values URL-encoded in the query string. The response
        /// is not checked, so failures are silent to the caller.
        /// </summary>
        public static void ActualizarIdentificadorPropioReferencia(string NroDespacho, string IdentificadorPropio, string Referencia)
        {
            // The ?? fallbacks are needed because Uri.EscapeDataString throws
            // ArgumentNullException on null. Escaping keeps characters such as & or spaces in a
            // value from splitting the query.
            Entidades.RespuestaWeb Respuesta = WebUtils.Get<byte[]>("" + ObtenerUrlDespachos() + "api/Despachos/GetActualizarIdentificadorPropioReferencia?NroDespacho=" + Uri.EscapeDataString(NroDespacho ?? "") + "&IdentificadorPropio=" + Uri.EscapeDataString(IdentificadorPropio ?? "") + "&Referencia=" + Uri.EscapeDataString(Referencia ?? "") + "", null, null, null, null, Entidades.Web.HmacUtils.ObtenerHmacPrivenex2000(), Entidades.Web.TipoResultadoWebEnum.JSON, true);
        }
        /// <summary>
        /// Builds the header-field list for a subregimen from the generic-data rows. Matching
        /// ignores surrounding spaces and letter case, so " abc " matches "ABC", and a null
        /// Subregimen argument throws. Each matching row becomes one entry, a fixed default set is
        /// used when no row matches, and six fixed entries are always appended last.
        /// </summary>
        public static List<Entidades.Rensatix.CampoSubRegimen> ObtenerCamposSubregimen(string Subregimen)
        {
            List<Entidades.DatosGenericos.UtilidadesDatosGenericosCampoSubregimen> Resultado = DatosGenericosUtils.ObtenerCamposSubregimen();
            Resultado = Resultado.Where(C => C.Subregimen.Trim().ToUpper() == Subregimen.Trim().ToUpper()).ToList();
            List<Entidades.Rensatix.CampoSubRegimen> ListaReturn = new List<Entidades.Rensatix.CampoSubRegimen>();
            bool Existe;
            if (Resultado.Count > 0)
            {
                foreach (Entidades.DatosGenericos.UtilidadesDatosGenericosCampoSubregimen RD in Resultado)
                {
                    Existe = false;
                    // Each row's NombreColumnaSIM is compared, case-sensitively, with every enum
                    // member name; a matching row gets that member as Campo.
                    foreach (Entidades.Enums.CampoCaratulaRensatixEnum CCME in Entidades.Enums.CampoCaratulaRensatixEnum.GetValues(typeof(Entidades.Enums.CampoCaratulaRensatixEnum)))
                    {
                        if (CCME.ToString() == RD.NombreColumnaSIM)
                        {
                            Existe = true;
                            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = CCME, Visible = RD.Visible, Modificable = RD.Modificable, Obligatorio = RD.Obligatorio, Nombre = RD.Nombre });
                        }
                    }
                    // A row whose column name matches no member is still kept, with Campo left at
                    // the enum's default value and only the flags and Nombre copied.
                    if (!Existe)
                    {
                        ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Visible = RD.Visible, Modificable = RD.Modificable, Obligatorio = RD.Obligatorio, Nombre = RD.Nombre });
                    }
                }
            }
            else
            {
                // Fallback used when the subregimen has no rows: eleven fields, all visible and
                // none obligatory.
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.TipoOperaciónID, Visible = true, Modificable = false, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.Número, Visible = true, Modificable = true, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.VIA, Visible = true, Modificable = true, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.AduanaID, Visible = true, Modificable = true, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.CONSIGNACIÓN, Visible = true, Modificable = true, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.BOGUNES, Visible = true, Modificable = true, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.ULTIMACONFIRMACION, Visible = true, Modificable = false, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.FOBEstimado, Visible = true, Modificable = false, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.PesoEstimado, Visible = true, Modificable = false, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.TEXTO, Visible = true, Modificable = false, Obligatorio = false });
                ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.RealizacionInspeccion, Visible = true, Modificable = false, Obligatorio = false });
            }
            // Appended for every subregimen, after the rows or the defaults. The list is not
            // deduplicated, so a Campo can appear twice; in the fallback case TipoOperaciónID and
            // TEXTO both do, with identical flags.
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.VIADEPUERTO, Visible = true, Modificable = true, Obligatorio = true });
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.PuertoID, Visible = true, Modificable = true, Obligatorio = true });
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.DespachanteCUIT, Visible = true, Modificable = false, Obligatorio = true });
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.ImportadorCUIT, Visible = true, Modificable = false, Obligatorio = true });
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.TipoOperaciónID, Visible = true, Modificable = false, Obligatorio = false });
            ListaReturn.Add(new Entidades.Rensatix.CampoSubRegimen() { Campo = Entidades.Enums.CampoCaratulaRensatixEnum.TEXTO, Visible = true, Modificable = false, Obligatorio = false });
            return ListaReturn;
        }
        /// <summary>
        /// Posts the number, both CUITs and the optional tracking date, and returns the service's
        /// boolean answer. It goes to a fixed address rather than ObtenerUrlDespachos and passes
        /// null where ObtenerDespachos passes the HMAC.
        /// </summary>
        public static bool ActualizarInformacionDespacho(string NroDespacho, string CuitDespachante, string CuitImpoExpo, DateTime? FechaAltaSeguimiento = null)
        {
            try
            {
                Entidades.WebService.UtilidadesInformacionDespachoWebApi Parametros = new Entidades.WebService.UtilidadesInformacionDespachoWebApi();
                Parametros.NroDespacho = NroDespacho;
                Parametros.CuitDespachante = CuitDespachante;
                Parametros.CuitImpoExpo = CuitImpoExpo;
                Parametros.FechaAltaSeguimiento = FechaAltaSeguimiento;
                Entidades.RespuestaWeb Respuesta = WebUtils.Post<bool>("http://web.registros-aduana.example/api/Despachos/PostActualizarInformacionDespacho", Parametros, null, null, null, null, null, null, Entidades.Web.TipoResultadoWebEnum.JSON, true);
                // Unboxing throws when Respuesta or Resultado is null or is not a bool. The catch
                // logs the message and returns false, so false covers both a negative answer and a
                // failed call.
                return (bool)Respuesta.Resultado;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, Entidades.WebService.Enums.TipoLogEnum.EXCEPTION, null, null, null, null, null, null, true, true);
                return false;
            }
        }
        /// <summary>
        /// Checks a 16-character number laid out as 2 digits, 3 digits, 4 characters, 6 digits and
        /// a check letter. A null argument throws, since Length is read first.
        /// </summary>
        public static bool ValidarNroDespacho(string NroDespacho)
        {
            bool Resultado = false;
            if (NroDespacho.Length != 16)
            {
                Resultado = false;
                return Resultado;
            }
            string part1 = NroDespacho.Substring(0, 2);
            string part2 = NroDespacho.Substring(2, 3);
            string part3 = NroDespacho.Substring(5, 4).ToUpper();
            string part4 = NroDespacho.Substring(9, 6);
            // isValidNumeric accepts whatever decimal.Parse accepts under the current culture, not
            // only plain digits. part3 is checked only through the check letter.
            if (!isValidNumeric(part1) || !isValidNumeric(part2) || !isValidNumeric(part4))
            {
                Resultado = false;
                return Resultado;
            }
            string cadena = NroDespacho.ToUpper();
            bool esmane = false;
            if (InStr(1, cadena, "MANE", false) == 6)
            {
                esmane = true;
                cadena = cadena.Replace("MANE", "MANI");
            }
            int itotal = 0;
            System.Text.Encoding ascii = System.Text.Encoding.ASCII;
            byte[] acadena;
            acadena = ascii.GetBytes(cadena);
            // Sums the ASCII codes of the first 15 characters after upper-casing. For
            // "01234ABCD567890" the digit groups give 250 and 323 and ABCD gives 266, a total of
            // 839. Then 839 % 23 = 11, and 11 + 65 = 76, so the expected last character is L.
            for (int A = 0; A <= 14; A++)
            {
                itotal = itotal + acadena[A];
            }
            int resto = itotal % 23 + 65;
            if (esmane)
            {
                resto = resto + 1;
            }
            // Remaps I, O and Q (73, 79, 81) to X, Y and Z (88, 89, 90), and 91 to A (65).
            switch (resto)
            {
                case 73:
                    resto = 88;
                    break;
                case 79:
                    resto = 89;
                    break;
                case 81:
                    resto = 90;
                    break;
                case 91:
                    resto = 65;
                    break;
            }
            // Compared with the upper-cased sixteenth byte, so a lowercase check letter also
            // passes.
            if (resto != acadena[15])
            {
                Resultado = false;
                return Resultado;
            }
            Resultado = true;
            return Resultado;
        }
        /// <summary>
        /// VB-style search where start and the result are 1-based. It returns 0 when the text is
        /// not found, when either string is null or empty, or when start is past the end. A start
        /// of 0 or less is treated as 1. With binaria false the search ignores case under the
        /// current culture; InStr(1, "01234MANE", "MANE", false) returns 6.
        /// </summary>
        public static int InStr(int start, string cadena1, string cadena2, bool binaria)
        {
            if (string.IsNullOrEmpty(cadena1) || string.IsNullOrEmpty(cadena2) || (start > cadena1.Length))
            {
                return 0;
            }
            else
            {
                if ((start = start - 1) < 0) start = 0;

                if (binaria)
                {
                    return cadena1.IndexOf(cadena2, start) + 1;
                }
                else
                {
                    return cadena1.IndexOf(cadena2, start, StringComparison.CurrentCultureIgnoreCase) + 1;
                }
            }
        }
        /// <summary>
        /// Reports whether decimal.Parse succeeds for the value. Null, empty input, letters or an
        /// overflow make it return false.
        /// </summary>
        public static bool isValidNumeric(string value)
        {
            decimal d = new decimal();
            try
            {
                d = decimal.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
