// Stands in for AFIP's SETI site (seti.afip.gob.ar/setiweb): the presentation page that keeps the session alive,
// the F3101 upload (the PDF is kept; success, duplicate and error answers), the sticky captcha and its check, the
// filed-declaration page and the receipt as HTML and as PDF. Error texts go in div#divError as "title:detail" pairs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace AfipSiteStandIn
{
    public partial class SitioAfip
    {
        private const string SinSesion = "Error:Acceso denegado por no tener sesion activa";
        private const string Titulo = "<h1 class=\"mb-0 ml-0 mt-0 app-title\">Declaraciones Juradas Aduaneras</h1>\r\n";

        private static Respuesta SetiError(string mensaje)
        {
            return Respuesta.Html(Pagina("SETI - Error", Titulo + "<div id=\"divError\">" + mensaje + "</div>"));
        }

        private Respuesta SetiPresentacion(Pedido p)
        {
            if (ObtenerSesion(p, "SETISESSION") == null)
                return Respuesta.Html(Pagina("SETI", "<h1 class=\"mb-0 ml-0 mt-0 app-title\">Sesión vencida</h1>\r\n<div id=\"divError\">" + SinSesion + "</div>"));
            return Respuesta.Html(Pagina("SETI - Presentación", Titulo +
                "<form name=\"uploadForm\" method=\"post\" enctype=\"multipart/form-data\" action=\"" + p.Base + "/setiweb/UploaderStep.do?dispatch=executeFromArchivo\">\r\n" +
                "<input type=\"file\" name=\"file\" value=\"\">\r\n<input type=\"submit\" name=\"subir\" value=\"Presentar\">\r\n</form>"));
        }

        private Respuesta SetiConfirmacionPagina(Pedido p, Sesion s)
        {
            return Respuesta.Html(Pagina("SETI - Confirmación", Titulo +
                "<p>Confirmación de la presentación de Declaraciones Juradas Aduaneras</p>\r\n<p>Archivo: " + H(s.PendienteNombre) + "</p>\r\n" +
                "<img src=\"" + p.Base + "/setiweb/captcha/stickyCaptcha.png\" alt=\"captcha\">\r\n" +
                "<form name=\"processForm\" method=\"post\" action=\"" + p.Base + "/setiweb/ProcessStep.do?dispatch=process\">\r\n" +
                "<input type=\"text\" name=\"answer\" value=\"\">\r\n<input type=\"submit\" name=\"enviar\" value=\"Confirmar\">\r\n</form>"));
        }

        /// <summary>Upload of the F3101 PDF (multipart field "file"): kept under seti/&lt;cuit&gt;/ until the captcha confirms it.</summary>
        private Respuesta SetiUpload(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            if (s == null) return SetiError(SinSesion);
            p.Archivos.TryGetValue("file", out var archivo);
            if (archivo == null || archivo.Datos.Length == 0)
                return SetiError("Error detectado por el SIM:Debe seleccionar el archivo a presentar");
            if (!archivo.Nombre.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                return SetiError("Error detectado por el SIM:Existen archivos adjuntos  con extensión no permitida para el formulario F3101");
            if (!EsPdf(archivo.Datos))
                return SetiError("Error detectado por el SIM:No se pudo obtener la fecha de destinación del legajo");
            string hash;
            using (var sha = SHA1.Create()) hash = BitConverter.ToString(sha.ComputeHash(archivo.Datos)).Replace("-", "");
            if (_presentadas.Any(x => x.Cuit == s.Cuit && x.Hash == hash))
                return SetiError("Código error:324\r\nError detectado por el SIM:No puede ingresar archivos duplicados");

            string carpeta = Path.Combine(_guardado, "seti", s.Cuit);
            Directory.CreateDirectory(carpeta);
            string nombre = Path.GetFileName(archivo.Nombre);
            s.PendienteRuta = Path.Combine(carpeta, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + nombre);
            File.WriteAllBytes(s.PendienteRuta, archivo.Datos);
            s.PendienteNombre = nombre;
            s.PendienteHash = hash;
            s.Captcha = null;
            return SetiConfirmacionPagina(p, s);
        }

        private Respuesta SetiConfirmacion(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            if (s == null) return SetiError(SinSesion);
            if (s.PendienteRuta == null) return SetiError("Error:No hay una presentación pendiente de confirmar");
            return SetiConfirmacionPagina(p, s);
        }

        /// <summary>Captcha answer: files the pending declaration or sends to the error page.</summary>
        private Respuesta SetiProcessStep(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            string errores = p.Base + "/setiweb/errormessagesexception.jsp";
            if (s == null) return Respuesta.Redireccion(errores);
            string respuesta = (p.Form["answer"] ?? "").Trim();
            if (s.PendienteRuta == null)
            {
                s.UltimoError = "Error:No hay una presentación pendiente de confirmar";
                return Respuesta.Redireccion(errores);
            }
            bool correcto = s.Captcha != null && string.Equals(respuesta, s.Captcha, StringComparison.OrdinalIgnoreCase);
            s.Captcha = null;
            if (!correcto)
            {
                s.UltimoError = "Error:El Código Visual ingresado es incorrecto";
                return Respuesta.Redireccion(errores);
            }
            var ahora = DateTime.Now;
            var pr = new Presentacion
            {
                Cuit = s.Cuit, Nombre = s.PendienteNombre, Archivo = s.PendienteRuta, Hash = s.PendienteHash,
                Transaccion = Siguiente(Path.Combine("seti", "ultima-transaccion.txt"), 100001).ToString(),
                Periodo = ahora.ToString("yyyyMM"), Fecha = ahora.ToString("dd/MM/yyyy HH:mm:ss")
            };
            AgregarPresentada(pr);
            s.UltimaPresentada = pr;
            s.PendienteRuta = s.PendienteNombre = s.PendienteHash = null;
            return Respuesta.Redireccion(p.Base + "/setiweb/presentacion/djpresentada.jsp");
        }

        private Respuesta SetiErrores(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            return SetiError(s == null ? SinSesion : s.UltimoError ?? "Error:Error no especificado");
        }

        private Respuesta SetiDjPresentada(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            if (s == null) return SetiError(SinSesion);
            var pr = s.UltimaPresentada;
            if (pr == null) return SetiError("Error:No hay declaraciones presentadas en la sesión");
            const string st = " style=\"text-align:center\"";
            return Respuesta.Html(Pagina("SETI - DJ presentada", Titulo +
                "<table class=\"tabla\">\r\n<tr><th>Nro</th><th>Archivo</th><th>CUIT</th><th>Formulario</th><th>Período</th><th>Transacción</th><th>Fecha</th></tr>\r\n" +
                "<tr class=\"odd\"><td" + st + ">1</td><td" + st + ">" + H(pr.Nombre) + "</td><td" + st + ">" + pr.Cuit + "</td><td" + st + ">3101</td><td" + st + ">" +
                pr.Periodo + "</td><td" + st + ">" + pr.Transaccion + "</td><td" + st + ">" + pr.Fecha + "</td></tr>\r\n</table>"));
        }

        private Respuesta SetiTicketHtml(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            if (s == null) return SetiError(SinSesion);
            var pr = s.UltimaPresentada;
            if (pr == null) return SetiError("Error:No hay declaraciones presentadas en la sesión");
            return Respuesta.Html(Pagina("Acuse de recibo", "<h2>Acuse de recibo de DJ</h2>\r\n<table>\r\n" +
                string.Concat(LineasAcuse(pr).Select(l => "<tr><td>" + H(l.Key) + "</td><td>" + H(l.Value) + "</td></tr>\r\n")) + "</table>"));
        }

        /// <summary>Receipt as PDF: of the session's filing, or (retry collection) of the user's latest filing.</summary>
        private Respuesta SetiTicketPdf(Pedido p)
        {
            var s = ObtenerSesion(p, "SETISESSION");
            if (s == null) return SetiError(SinSesion);
            var pr = p.Query["collection"] == "framedCollectionDjPresentacion"
                ? _presentadas.LastOrDefault(x => x.Cuit == s.Cuit)
                : s.UltimaPresentada;
            if (pr == null) return SetiError("Error:No hay declaraciones presentadas");
            var lineas = LineasAcuse(pr).Select(l => l.Key + ": " + l.Value).ToList();
            lineas.Insert(0, "Acuse de recibo de DJ");
            return Respuesta.Bytes(Documentos.Pdf(lineas), "application/pdf");
        }

        private static IEnumerable<KeyValuePair<string, string>> LineasAcuse(Presentacion pr)
        {
            yield return new KeyValuePair<string, string>("CUIT", pr.Cuit);
            yield return new KeyValuePair<string, string>("Formulario", "3101");
            yield return new KeyValuePair<string, string>("Periodo", pr.Periodo);
            yield return new KeyValuePair<string, string>("Transaccion", pr.Transaccion);
            yield return new KeyValuePair<string, string>("Fecha de presentacion", pr.Fecha);
            yield return new KeyValuePair<string, string>("Archivo", pr.Nombre);
        }

        private static bool EsPdf(byte[] datos)
        {
            return datos.Length >= 4 && datos[0] == '%' && datos[1] == 'P' && datos[2] == 'D' && datos[3] == 'F';
        }
    }
}
