using System;
using System.IO;
using System.Text;
using Privenex.SetiUploader.Http;
using Privenex.Tests;
using Xunit;

namespace Privenex.SetiUploader.Http.Tests
{
    public class SetiUploadTests
    {
        private const string Datos =
            "<sitioAfip captcha=\"ABC123\"><usuario cuit=\"20111111112\" clave=\"Clave2024\" token=\"123456\"/></sitioAfip>";

        /// <summary>
        /// Login con token, upload del PDF, captcha (primero uno equivocado, que Seti rechaza y
        /// pide de nuevo) y acuse de recibo en HTML, contra el stand-in del sitio de AFIP.
        /// </summary>
        [Fact]
        public void Login_upload_captcha_y_acuse()
        {
            using (var sitio = new AfipSiteStandIn(Datos))
            {
                string pdf = Path.Combine(sitio.Carpeta, "24001IC04000101A_fam1.pdf");
                File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n", Encoding.ASCII);
                string acuse = Path.Combine(sitio.Carpeta, "24001IC04000101A_fam1.ticket.html");

                var seti = new SetiUpload(64, 0, false, true, sitio.HostDummy);
                Assert.True(ResultadoUpload.OK == seti.login("20111111112", "Clave2024", "123456"), seti.FResponse.Message + "\n" + sitio.Registro);

                Assert.Equal(ResultadoUpload.OK, seti.upload(pdf));
                Assert.NotNull(seti.getDownloadImageCaptcha());

                Assert.Null(seti.sendCaptcha("XYZ999"));
                Assert.Equal(ResultadoUpload.Captcha_Incorretor, seti.FResponse.Code);

                Assert.NotNull(seti.getReDownloadImageCaptcha());
                DatoDJPresenada dj = seti.sendCaptcha("ABC123");
                Assert.NotNull(dj);
                Assert.Equal("20111111112", dj.Cuit);

                Assert.Equal(ResultadoUpload.OK, seti.getTicket(acuse));
                Assert.Contains("Acuse de recibo de DJ", File.ReadAllText(acuse));
            }
        }

        /// <summary>
        /// Una descarga que no se puede escribir (la carpeta de destino no existe) llega al
        /// llamador como error, no como 0 bytes leidos.
        /// </summary>
        [Fact]
        public void DownloadFile_sin_poder_escribir_el_destino_avisa_el_error()
        {
            string origen = Path.GetTempFileName();
            File.WriteAllText(origen, "%PDF-1.4\n%%EOF\n");
            try
            {
                Assert.ThrowsAny<IOException>(() => new HttpSeti().downloadFile(new Uri(origen).AbsoluteUri,
                    Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "ticket.pdf")));
            }
            finally
            {
                File.Delete(origen);
            }
        }
    }
}
