// Stands in for mecon's "audiencias SCI" contact-form site (serviciosw.mecon.gob.ar/audienciasSCI): choice of CUIT
// and company type, the contact form, its validation, the SYDELIA annex upload and the saving of the request under
// a new code (kept in mecon/<code>/ of the save folder). The programs read these pages as UTF-7, so they are plain
// ASCII without '+'.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace AfipSiteStandIn
{
    public partial class SitioAfip
    {
        private static readonly string[] CamposTexto =
        {
            "camaraPerteneceEmpresa", "dni", "direccion", "localidad", "domicilioEspecialCaba", "mailContacto", "telefonoContacto",
            "apellidoContacto", "nombreContacto", "cuitRepresentanteLegal", "dniRepresentanteLegal", "apellidoApoderado",
            "nombreApoderado", "cuitApoderado", "dniApoderado"
        };

        private static Respuesta MeconHtml(string titulo, string cuerpo)
        {
            string html = Pagina(titulo, cuerpo).Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();
            foreach (char c in html)
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c == '+' ? ' ' : c > 127 ? '?' : c);
            return Respuesta.Texto(sb.ToString(), "text/html; charset=us-ascii");
        }

        private static Respuesta ErrorMecon(string mensaje)
        {
            return MeconHtml("Audiencias SCI - Error", "<table><tr><td class=\"errorInterno\">" + H(mensaje) + "</td></tr></table>");
        }

        private static Respuesta ErroresMecon(IEnumerable<string> errores)
        {
            return MeconHtml("Audiencias SCI", "<div class=\"errores\">\r\n" + string.Concat(errores.Select(e => "<span class=\"error\">" + H(e) + "</span><br>\r\n")) + "</div>");
        }

        private XElement Empresa(Sesion s, string cuit)
        {
            return _datos.Usuario(s.Cuit).Elements("empresa").FirstOrDefault(e => DatosSitio.A(e, "cuit") == cuit);
        }

        /// <summary>First page: the CUITs the user may act for and the company types.</summary>
        private Respuesta MeconInicio(Pedido p)
        {
            var s = ObtenerSesion(p, "MECONSESSION");
            if (s == null) return ErrorMecon("Error Interno: no hay una sesion activa");
            var cuits = _datos.Usuario(s.Cuit).Elements("empresa").Select(e => new KeyValuePair<string, string>(DatosSitio.A(e, "cuit"), DatosSitio.A(e, "cuit") + " - " + DatosSitio.A(e, "razonSocial")));
            return MeconHtml("Audiencias SCI - Solicitud de contacto",
                "<h2>FORMULARIO DE CONTACTO</h2>\r\n<form name=\"formularioForm\" method=\"post\" action=\"mostrarFormulariosOrganizacion.do\">\r\n" +
                "<select name=\"cuit\">\r\n" + Opciones(cuits, null) + "</select>\r\n" +
                "<select name=\"tipoEmpresa\">\r\n" + Opciones(_datos.Lista("tipoEmpresa"), null) + "</select>\r\n" +
                "<input type=\"submit\" name=\"continuar\" value=\"Continuar\">\r\n</form>");
        }

        /// <summary>The contact form of the chosen company, filled with what the site knows of it.</summary>
        private Respuesta MeconFormulario(Pedido p)
        {
            var s = ObtenerSesion(p, "MECONSESSION");
            if (s == null) return ErrorMecon("Error Interno: no hay una sesion activa");
            string cuit = p.Form["cuit"] ?? "", tipo = p.Form["tipoEmpresa"] ?? "";
            var empresa = Empresa(s, cuit);
            var errores = new List<string>();
            if (empresa == null) errores.Add("La CUIT " + cuit + " no esta habilitada para el usuario");
            if (!_datos.Lista("tipoEmpresa").Any(t => t.Key == tipo)) errores.Add("Debe seleccionar el tipo de empresa");
            if (errores.Count > 0) return ErroresMecon(errores);
            s.FormCuit = cuit;
            s.FormTipo = tipo;
            s.Paso2 = null;
            s.Validado = false;

            var sb = new StringBuilder("<h2>FORMULARIO DE CONTACTO - " + H(DatosSitio.A(empresa, "razonSocial")) + "</h2>\r\n" +
                                       "<form name=\"formularioForm\" method=\"post\" action=\"mostrarPaso2Formulario.do\">\r\n");
            sb.Append("<select name=\"motivoContacto\">\r\n" + Opciones(_datos.Lista("motivoContacto"), null) + "</select>\r\n");
            bool juridica = DatosSitio.A(empresa, "tipoPersona") != "fisica";
            sb.Append("<input type=\"checkbox\" name=\"personaFisica\" value=\"on\"" + (juridica ? "" : " checked=\"checked\"") + ">\r\n");
            sb.Append("<input type=\"checkbox\" name=\"personaJuridica\" value=\"on\"" + (juridica ? " checked=\"checked\"" : "") + ">\r\n");
            foreach (var campo in CamposTexto)
                sb.Append("<input type=\"text\" name=\"" + campo + "\" value=\"" + H(DatosSitio.A(empresa, campo)) + "\">\r\n");
            sb.Append("<select name=\"idProvincia\">\r\n" + Opciones(_datos.Lista("provincia"), DatosSitio.A(empresa, "idProvincia")) + "</select>\r\n");
            sb.Append("<input type=\"hidden\" name=\"cuit\" value=\"" + H(cuit) + "\">\r\n<input type=\"hidden\" name=\"tipoEmpresa\" value=\"" + H(tipo) + "\">\r\n");
            sb.Append("<input type=\"submit\" name=\"continuar\" value=\"Continuar\">\r\n</form>");
            return MeconHtml("Audiencias SCI - Formulario de contacto", sb.ToString());
        }

        private List<string> ErroresSesionMecon(Sesion s, string cuit, string tipo)
        {
            var errores = new List<string>();
            if (s == null) errores.Add("No hay una sesion activa");
            else if (s.FormCuit == null) errores.Add("Debe seleccionar la CUIT y el tipo de empresa");
            else if (cuit != s.FormCuit || tipo != s.FormTipo) errores.Add("La CUIT o el tipo de empresa no corresponden al formulario en curso");
            return errores;
        }

        /// <summary>Step 2: checks the contact form and shows the SYDELIA annex upload.</summary>
        private Respuesta MeconPaso2(Pedido p)
        {
            var s = ObtenerSesion(p, "MECONSESSION");
            var f = p.Form;
            var errores = ErroresSesionMecon(s, f["cuit"], f["tipoEmpresa"]);
            if (errores.Count == 0)
            {
                if (!_datos.Lista("motivoContacto").Any(m => m.Key.Trim() == (f["motivoContacto"] ?? "").Trim())) errores.Add("Debe seleccionar el motivo de contacto");
                if (string.IsNullOrWhiteSpace(f["personaJuridica"]) && string.IsNullOrWhiteSpace(f["personaFisica"])) errores.Add("Debe indicar si es persona fisica o juridica");
                if (!_datos.Lista("provincia").Any(m => m.Key == f["idProvincia"])) errores.Add("Debe seleccionar la provincia");
                foreach (var campo in new[] { "direccion", "localidad", "telefonoContacto", "apellidoContacto", "nombreContacto" })
                    if (string.IsNullOrWhiteSpace(f[campo])) errores.Add("El campo " + campo + " es obligatorio");
                string mail = f["mailContacto"] ?? "";
                if (mail.IndexOf('@') < 1 || mail.LastIndexOf('.') < mail.IndexOf('@')) errores.Add("El mail de contacto no es valido");
            }
            if (errores.Count > 0) return ErroresMecon(errores);
            s.Paso2 = new NameValueCollection(f);
            s.Validado = false;
            return MeconHtml("Audiencias SCI - Documentacion SYDELIA",
                "<h2>DOCUMENTACION SYDELIA</h2>\r\n<form name=\"sydeliaForm\" method=\"post\" enctype=\"multipart/form-data\" action=\"validarSYDELIA.do\">\r\n" +
                "<input type=\"text\" name=\"djai\" value=\"\">\r\n<input type=\"text\" name=\"observacionesSYDELIA\" value=\"\">\r\n" +
                "<input type=\"file\" name=\"anexoPdf1\" value=\"\">\r\n<input type=\"file\" name=\"anexoPdf2\" value=\"\">\r\n" +
                "<input type=\"hidden\" name=\"cuit\" value=\"" + H(s.FormCuit) + "\">\r\n<input type=\"hidden\" name=\"tipoEmpresa\" value=\"" + H(s.FormTipo) + "\">\r\n" +
                "<input type=\"submit\" name=\"validar\" value=\"Validar\">\r\n</form>");
        }

        /// <summary>Checks the DJAI/SIMI number and the annex PDFs; a valid upload offers "Confirmar Solicitud".</summary>
        private Respuesta MeconValidarSydelia(Pedido p)
        {
            var s = ObtenerSesion(p, "MECONSESSION");
            var errores = ErroresSesionMecon(s, p.Form["cuit"], p.Form["tipoEmpresa"]);
            if (errores.Count == 0 && s.Paso2 == null) errores.Add("Debe completar el formulario de contacto");
            p.Archivos.TryGetValue("anexoPdf1", out var anexo1);
            p.Archivos.TryGetValue("anexoPdf2", out var anexo2);
            if (errores.Count == 0)
            {
                if (string.IsNullOrWhiteSpace(p.Form["djai"])) errores.Add("Debe ingresar el numero de DJAI/SIMI");
                if (anexo1 == null || anexo1.Datos.Length == 0) errores.Add("Debe adjuntar el anexo en formato PDF");
                else if (!EsPdf(anexo1.Datos)) errores.Add("El archivo " + anexo1.Nombre + " no es un PDF valido");
                if (anexo2 != null && anexo2.Datos.Length > 0 && !EsPdf(anexo2.Datos)) errores.Add("El archivo " + anexo2.Nombre + " no es un PDF valido");
            }
            if (errores.Count > 0) return ErroresMecon(errores);
            s.Djai = p.Form["djai"];
            s.Observaciones = p.Form["observacionesSYDELIA"] ?? "";
            s.Anexo1 = anexo1;
            s.Anexo2 = anexo2 != null && anexo2.Datos.Length > 0 ? anexo2 : null;
            s.Validado = true;
            return MeconHtml("Audiencias SCI - Confirmacion",
                "<table>\r\n<tr><td>Anexo</td><td align=\"left\">" + H(anexo1.Nombre) + "</td></tr>\r\n" +
                (s.Anexo2 != null ? "<tr><td>Anexo adicional</td><td align=\"left\">" + H(s.Anexo2.Nombre) + "</td></tr>\r\n" : "") + "</table>\r\n" +
                "<form name=\"confirmarForm\" method=\"post\" action=\"grabarAudiencia.do\">\r\n" +
                "<input type=\"hidden\" name=\"cuit\" value=\"" + H(s.FormCuit) + "\">\r\n<input type=\"hidden\" name=\"tipoEmpresa\" value=\"" + H(s.FormTipo) + "\">\r\n" +
                "<input type=\"submit\" name=\"confirmar\" value=\"Confirmar Solicitud\">\r\n</form>");
        }

        /// <summary>Saves the validated request under the next code and answers that code.</summary>
        private Respuesta MeconGrabar(Pedido p)
        {
            var s = ObtenerSesion(p, "MECONSESSION");
            var errores = ErroresSesionMecon(s, p.Form["cuit"], p.Form["tipoEmpresa"]);
            if (errores.Count == 0 && !s.Validado) errores.Add("No hay una solicitud validada para grabar");
            if (errores.Count > 0) return ErroresMecon(errores);

            int codigo = Siguiente(Path.Combine("mecon", "ultimo-codigo.txt"), 1);
            string carpeta = Path.Combine(_guardado, "mecon", codigo.ToString());
            Directory.CreateDirectory(carpeta);
            var sb = new StringBuilder();
            sb.AppendLine("codigo=" + codigo);
            sb.AppendLine("fecha=" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            sb.AppendLine("usuario=" + s.Cuit);
            foreach (string k in s.Paso2.AllKeys) sb.AppendLine(k + "=" + s.Paso2[k]);
            sb.AppendLine("djai=" + s.Djai);
            sb.AppendLine("observacionesSYDELIA=" + s.Observaciones);
            foreach (var anexo in new[] { s.Anexo1, s.Anexo2 }.Where(a => a != null))
            {
                File.WriteAllBytes(Path.Combine(carpeta, Path.GetFileName(anexo.Nombre)), anexo.Datos);
                sb.AppendLine("anexo=" + Path.GetFileName(anexo.Nombre));
            }
            File.WriteAllText(Path.Combine(carpeta, "solicitud.txt"), sb.ToString());
            s.Validado = false;
            s.Paso2 = null;
            return MeconHtml("Audiencias SCI - Solicitud grabada",
                "<table>\r\n<tr><th colspan=\"2\">FORMULARIO GUARDADO CON CODIGO: " + codigo + "</th></tr>\r\n" +
                "<tr><td>CUIT</td><td>" + H(s.FormCuit) + "</td></tr>\r\n<tr><td>DJAI</td><td>" + H(s.Djai) + "</td></tr>\r\n</table>");
        }
    }
}
