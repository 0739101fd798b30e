/*
 * Sends email and holds the HTML templates that wrap message bodies. The main path starts at the
 * long Enviar overload, which checks every recipient with EmailValido and builds a MailMessage. It
 * can wrap the body in a template from ObtenerPlantilla, and it sends through the SmtpClient that
 * ObtenerClienteSMTP picks. The static Plantilla_ properties and FechaCachePlantillas act as a
 * cache shared by every caller of ObtenerPlantilla for ten minutes. A second Enviar overload hands
 * the whole message to a remote web service instead.
 */
using GarneRen.General.Entidades.Email;
using GarneRen.General.Entidades.WebService;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace GarneRen.General
{
    public static class EmailsUtils
    {
        #region PROPIEDADES PLANTILLA
        
        /// <summary>
        /// Time of the last template download. ObtenerPlantilla uses this one value for every
        /// template, so a fetch of any template refreshes it for all of them.
        /// </summary>
        public static DateTime? FechaCachePlantillas { get; set; }

        public static string Plantilla_Velvanor { get; set; }

        public static string Plantilla_VelvanorClasifica { get; set; }

        public static string Plantilla_VelvanorSoloEncabezado { get; set; }

        public static string Plantilla_Peltetor { get; set; }

        public static string Plantilla_Organizacion { get; set; }

        public static string Plantilla_Pelratec { get; set; }

        public static string Plantilla_PrivenexDrive { get; set; }

        #endregion

        /// <summary>
        /// Returns false for anything MailAddress cannot parse, including null, because the
        /// resulting exception is caught.
        /// </summary>
        public static bool EsEmailValido(string Email)
        {
            try
            {
                MailAddress mailAddress = new MailAddress(Email.Trim());

                return mailAddress.Address == Email;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delegates sending to a remote service. It returns true only when that service answers
        /// with a boolean true.
        /// </summary>
        public static bool Enviar(EmailWS EmailWS)
        {
            var respuesta = WebUtils.Post<bool>("https://utilidades.proveedor.example/api/EmailEnviar/PostEmail", EmailWS);

            bool emailEnviado = false;

            try
            {
                // Any failure while casting the service result, such as a null or non-boolean
                // Resultado, is swallowed and leaves the result false.
                emailEnviado = (bool)respuesta.Resultado;
            }
            catch (Exception) { }
            
            return emailEnviado;
        }

        /// <summary>
        /// A cheap rule-based check used before sending. Unlike EsEmailValido, it does not parse
        /// the address.
        /// </summary>
        public static bool EmailValido(string Email)
        {
            List<string> valoresConError = new List<string>();
            valoresConError.Add("Ñ");
            valoresConError.Add("Á");
            valoresConError.Add("É");
            valoresConError.Add("Í");
            valoresConError.Add("Ó");
            valoresConError.Add("Ú");
            valoresConError.Add("@GMAIL.COM.AR");
            
            if (Email != null)
            {
                if (Email.Trim() != "")
                {
                    // Rejects addresses with leading or trailing whitespace: trimming must not
                    // change the length.
                    if (Email.Trim().Length == Email.Length)
                    {
                        if (!valoresConError.Any(C => Email.ToUpper().Contains(C)))
                        {
                            // The only structural requirement is an "@" somewhere. "a@" passes
                            // this check, and MailAddress may still refuse it later.
                            if (Email.Contains("@"))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a RespuestaEnvioEmail instead of throwing. Enviado is true only after Send
        /// completes, MailIncorrecto marks bad addresses, and Error holds the exception text. Null
        /// lists for recipients, copies, attachments or images are skipped. The optional arguments
        /// pick the server (ObtenerClienteSMTP) and the body template.
        /// </summary>
        public static RespuestaEnvioEmail Enviar(string EmailRemitente, string NombreRemitente, List<string> EmailsDestinatarios, List<string> EmailsCopia, string Asunto, string Cuerpo, bool CuerpoHTML, List<ArchivoAdjunto> ArchivosAdjuntos, List<ImagenEmail> Imagenes, ProveedorEmailEnum? ProveedorEmail = null, SMTP SMTP = null, Entidades.Enums.PlantillaEstructuraEmailEnum? Plantilla = null, string PlantillaPersonalizada = null, string UrlLogoOrganizacion = null, string ColorHexadecimalEncabezado = null)
        {
            SmtpClient smtpMail = null;

            try
            {
                RespuestaEnvioEmail respuestaEnvioEmail = new RespuestaEnvioEmail();

                // Every To and CC address is checked before anything is built. One failing address
                // stops the whole message, so nothing is sent.
                if (EmailsDestinatarios != null)
                {
                    if (EmailsDestinatarios.Any(E => !EmailValido(E)))
                    {
                        respuestaEnvioEmail.MailIncorrecto = true;
                    }
                }

                if (EmailsCopia != null)
                {
                    if (EmailsCopia.Any(E => !EmailValido(E)))
                    {
                        respuestaEnvioEmail.MailIncorrecto = true;
                    }
                }

                if (!respuestaEnvioEmail.MailIncorrecto)
                {
                    MailMessage email = new MailMessage();
                    email.From = new MailAddress(EmailRemitente, NombreRemitente, Encoding.UTF8);

                    if (EmailsDestinatarios != null)
                    {
                        foreach (string emailDestinatario in EmailsDestinatarios)
                        {
                            email.To.Add(emailDestinatario);
                        }
                    }

                    if (EmailsCopia != null)
                    {
                        foreach (string emailCopia in EmailsCopia)
                        {
                            email.CC.Add(emailCopia);
                        }
                    }

                    if (ArchivosAdjuntos != null)
                    {
                        foreach (ArchivoAdjunto archivoAdjunto in ArchivosAdjuntos)
                        {
                            // Each attachment's name gets ".pdf" appended, whatever the bytes
                            // contain. A name "Factura" becomes "Factura.pdf".
                            Attachment attached = new Attachment(new MemoryStream(archivoAdjunto.Archivo), archivoAdjunto.Nombre + ".pdf");

                            email.Attachments.Add(attached);
                        }
                    }

                    if (Imagenes != null)
                    {
                        foreach (ImagenEmail imagen in Imagenes)
                        {
                            // Images are attached inline under their ContentID, so an HTML body
                            // can reference them by that id.
                            Attachment attached = new Attachment(new MemoryStream(imagen.Imagen), imagen.ContentID);

                            email.Attachments.Add(attached);

                            attached.ContentId = imagen.ContentID;
                            attached.ContentDisposition.Inline = true;
                            attached.ContentDisposition.DispositionType = DispositionTypeNames.Inline;
                        }
                    }

                    // Templates are applied in a fixed order. First the built-in template replaces
                    // its body marker, then a custom template wraps that result, and the header
                    // color is applied last. With body "Hola", a built-in template
                    // "<h>&&Cuerpo&&</h>" and a custom "<div>&&Cuerpo&&</div>", the body becomes
                    // "<div><h>Hola</h></div>".
                    if (Plantilla != null)
                    {
                        string plantilla = ObtenerPlantilla(Plantilla.Value);

                        Cuerpo = plantilla.Replace("&&Cuerpo&&", Cuerpo);

                        if (UrlLogoOrganizacion != null)
                        {
                            // The logo marker is replaced only when a URL is given. Otherwise it
                            // stays in the HTML as literal text.
                            Cuerpo = Cuerpo.Replace("&&UrlLogoOrganizacion&&", UrlLogoOrganizacion);
                        }
                    }

                    if (PlantillaPersonalizada != null)
                    {
                        Cuerpo = PlantillaPersonalizada.Replace("&&Cuerpo&&", Cuerpo);
                    }

                    // The color substitution runs on whatever body exists by now, so it also works
                    // on plain bodies or custom templates that contain the marker.
                    if (ColorHexadecimalEncabezado != null && ColorHexadecimalEncabezado.Trim() != "")
                    {
                        Cuerpo = Cuerpo.Replace("&&ColorHexadecimalEncabezado&&", ColorHexadecimalEncabezado);
                    }

                    email.Subject = Asunto;
                    email.Body = Cuerpo;
                    email.IsBodyHtml = CuerpoHTML;

                    // The client is assigned to the outer variable before sending so the catch
                    // block can add its host, port and SSL setting to the log.
                    smtpMail = ObtenerClienteSMTP(ProveedorEmail, SMTP);
                    smtpMail.Send(email);

                    respuestaEnvioEmail.Enviado = true;
                }
                else
                {
                    respuestaEnvioEmail.Enviado = false;
                }

                return respuestaEnvioEmail;
            }
            catch (Exception ex)
            {
                // A fresh response is built here, so a MailIncorrecto flag set earlier is not
                // carried over and is set again only for the cases below.
                RespuestaEnvioEmail respuestaEnvioEmail = new RespuestaEnvioEmail();
                respuestaEnvioEmail.Enviado = false;
                respuestaEnvioEmail.Error = ex.ToString();

                // Failed recipients, format errors and a server message about ASCII-only local
                // parts are treated as bad addresses, not as transport failures.
                if (ex is System.Net.Mail.SmtpFailedRecipientException || ex is System.FormatException || ex.Message.Contains("El cliente o el servidor sólo está configurado para direcciones de correo electrónico con partes locales ASCII"))
                {
                    respuestaEnvioEmail.MailIncorrecto = true;
                }

                var error = ex.ToString();

                if (smtpMail != null)
                {
                    error += ". Host:" + smtpMail.Host + ". Puerto: " + smtpMail.Port.ToString() + ". SSL: " + smtpMail.EnableSsl.ToString() + "." + smtpMail.Credentials.ToString();
                }

                // Every failure is logged as an error before the response is returned, so callers
                // get no exception.
                LogsUtils.Loguear(error, TipoLogEnum.ERROR);

                return respuestaEnvioEmail;
            }
        }

        /// <summary>
        /// Picks the server and account. A ProveedorEmail value takes precedence and the SMTP
        /// argument is ignored when it is given. When neither applies, including an enum value with
        /// no branch, the default client built first is returned.
        /// </summary>
        private static System.Net.Mail.SmtpClient ObtenerClienteSMTP(ProveedorEmailEnum? ProveedorEmail = null, SMTP SMTP = null)
        {
            System.Net.Mail.SmtpClient smtpMail = new System.Net.Mail.SmtpClient("mail.proveedor.example");

            smtpMail.Credentials = new NetworkCredential("info@proveedor.example", "<CONTRASEÑA>");
            smtpMail.EnableSsl = false;

            // Each provider gets a new client with its own account. Only Velvanor_Hotmail turns
            // SSL on.
            if (ProveedorEmail != null)
            {
                if (ProveedorEmail == ProveedorEmailEnum.Velvanor)
                {
                    smtpMail = new System.Net.Mail.SmtpClient("mail.proveedor.example");
                    smtpMail.Credentials = new NetworkCredential("info@proveedor.example", "<CONTRASEÑA>");
                    smtpMail.EnableSsl = false;
                }
                else if (ProveedorEmail == ProveedorEmailEnum.Peltetor)
                {
                    smtpMail = new System.Net.Mail.SmtpClient("mail.proveedor.example");
                    smtpMail.Credentials = new NetworkCredential("info@otramarca.example", "<CONTRASEÑA>");
                    smtpMail.EnableSsl = false;
                }
                else if (ProveedorEmail == ProveedorEmailEnum.Clasifica)
                {
                    smtpMail = new System.Net.Mail.SmtpClient("mail.proveedor.example");
                    smtpMail.Credentials = new NetworkCredential("clasifica@proveedor.example", "<CONTRASEÑA>");
                    smtpMail.EnableSsl = false;
                }
                else if (ProveedorEmail == ProveedorEmailEnum.NoResponder)
                {
                    smtpMail = new System.Net.Mail.SmtpClient("mail.proveedor.example");
                    smtpMail.Credentials = new NetworkCredential("No_Responder@otramarca.example", "<CONTRASEÑA>");
                    smtpMail.EnableSsl = false;
                }
                else if (ProveedorEmail == ProveedorEmailEnum.Velvanor_Hotmail)
                {
                    smtpMail = new System.Net.Mail.SmtpClient("smtp.office365.com");
                    smtpMail.Credentials = new NetworkCredential("soluciones@correo.example", "<CONTRASEÑA>");
                    smtpMail.EnableSsl = true;
                }
            }
            else
            {
                // Custom servers: three well-known public hosts, matched by exact and
                // case-sensitive name, get port 587 with SSL. Any other host uses SmtpClient's
                // default port without SSL.
                if (SMTP != null)
                {
                    if (SMTP.Servidor == "smtp.gmail.com")
                    {
                        smtpMail = new System.Net.Mail.SmtpClient(SMTP.Servidor, 587);
                        smtpMail.EnableSsl = true;
                    }
                    else if (SMTP.Servidor == "smtp.live.com")
                    {
                        smtpMail = new System.Net.Mail.SmtpClient(SMTP.Servidor, 587);
                        smtpMail.EnableSsl = true;
                    }
                    else if (SMTP.Servidor == "smtp.office365.com")
                    {
                        smtpMail = new System.Net.Mail.SmtpClient(SMTP.Servidor, 587);
                        smtpMail.EnableSsl = true;
                    }
                    else
                    {
                        smtpMail = new System.Net.Mail.SmtpClient(SMTP.Servidor);
                        smtpMail.EnableSsl = false;
                    }

                    // Credentials come from the caller's SMTP entity and replace the default
                    // account for every custom host.
                    smtpMail.Credentials = new NetworkCredential(SMTP.Usuario, SMTP.Contraseña);
                }

            }

            return smtpMail;
        }

        /// <summary>
        /// Returns the HTML of a template, downloaded from UrlUtils.PlantillasEmail. A cached copy
        /// in the matching Plantilla_ property is used when it is set and the shared timestamp is
        /// less than ten minutes old. For example, if the last download was 4 minutes ago and
        /// Plantilla_Peltetor is set, it is returned without a request, while at 12 minutes it is
        /// downloaded again.
        /// </summary>
        public static string ObtenerPlantilla(Entidades.Enums.PlantillaEstructuraEmailEnum Plantilla)
        {
            bool obtenerPlantilla = true;

            string url = "";

            if (FechaCachePlantillas != null && (DateTime.Now - FechaCachePlantillas.Value).TotalMinutes < 10)
            {
                obtenerPlantilla = false;
            }

            if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.Velvanor)
            {
                url = UrlUtils.PlantillasEmail + "Velvanor.htm";

                if (Plantilla_Velvanor != null && !obtenerPlantilla)
                {
                    return Plantilla_Velvanor;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.VelvanorClasifica)
            {
                url = UrlUtils.PlantillasEmail + "Velvanor_Clasifica.htm";

                if (Plantilla_VelvanorClasifica != null && !obtenerPlantilla)
                {
                    return Plantilla_VelvanorClasifica;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.VelvanorSoloEncabezado)
            {
                url = UrlUtils.PlantillasEmail + "Velvanor_SoloEncabezado.htm";

                if (Plantilla_VelvanorSoloEncabezado != null && !obtenerPlantilla)
                {
                    return Plantilla_VelvanorSoloEncabezado;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.Peltetor)
            {
                url = UrlUtils.PlantillasEmail + "Peltetor.htm";

                if (Plantilla_Peltetor != null && !obtenerPlantilla)
                {
                    return Plantilla_Peltetor;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.Organizacion)
            {
                url = UrlUtils.PlantillasEmail + "Organizacion.htm";

                if (Plantilla_Organizacion != null && !obtenerPlantilla)
                {
                    return Plantilla_Organizacion;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.Pelratec)
            {
                url = UrlUtils.PlantillasEmail + "Pelratec.htm";

                if (Plantilla_Pelratec != null && !obtenerPlantilla)
                {
                    return Plantilla_Pelratec;
                }
            }
            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.PrivenexDrive)
            {
                url = UrlUtils.PlantillasEmail + "PrivenexDrive.htm";

                if (Plantilla_PrivenexDrive != null && !obtenerPlantilla)
                {
                    return Plantilla_PrivenexDrive;
                }
            }

            else if (Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.DocumentosWeb || Plantilla == Entidades.Enums.PlantillaEstructuraEmailEnum.Estandar)
            {
                // These two templates are never cached: the file name comes from the enum name,
                // for example "Estandar.htm".
                url = UrlUtils.PlantillasEmail + Plantilla + ".htm";
            }

            var respuesta = WebUtils.Get<string>(url);

            // Refreshes the shared timestamp after any download, which also keeps the other
            // templates' cached copies valid for another ten minutes.
            FechaCachePlantillas = DateTime.Now;

            return respuesta.Resultado.ToString();
        }

        /// <summary>
        /// Selects the account used by ObtenerClienteSMTP. The explicit numbers fix each value's
        /// integer form.
        /// </summary>
        public enum ProveedorEmailEnum
        {
            Velvanor = 1,
            Peltetor = 2,
            Clasifica = 3,
            NoResponder = 4,
            Velvanor_Hotmail = 5
        }
    }
}
