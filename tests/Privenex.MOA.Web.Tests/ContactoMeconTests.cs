using System.IO;
using System.Linq;
using Privenex.Afip.Upload.Sydelia.HtmlTag;
using Privenex.MOA.Web;
using Privenex.Tests;
using Xunit;

namespace Privenex.MOA.Web.Tests
{
    [CollectionDefinition("SitioAfip", DisableParallelization = true)]
    public class SitioAfipCollection
    {
    }

    /// <summary>mecon contact form (020's engine): login through the portal, form, SYDELIA annex, saved code.</summary>
    [Collection("SitioAfip")]
    public class ContactoMeconTests
    {
        [Fact]
        public void SolicitudDeContactoHastaSuCodigo()
        {
            using (var sitio = new AfipSiteStandIn())
            {
                Configuracion.setDoAfipDummy(true);
                Configuracion.setHostDummy(sitio.HostDummy);
                var engine = new AfipHttpEngine();

                Assert.True(engine.loginAppContacto("20111111112", "Clave2024") == 0, engine.respuesta.Message + "\n" + sitio.Registro);
                Assert.Contains("30712345671", engine.getCuitSolicitantes().Select(i => i.Value));
                Assert.Contains("1", engine.getTipoEmpresa().Select(i => i.Value));

                FormularioDeContacto form = engine.postCuitYEmpresaSeleccionada("30712345671", "1");
                var contacto = new Contacto
                {
                    MotivoContacto = form.ListMotivoContacto.First().Value, CamaraPerteneceEmpresa = form.camaraPerteneceEmpresa.Value,
                    PersonaJuridica = "on", PersonaFisica = "", Dni = form.dni.Value, Direccion = form.direccion.Value,
                    Localidad = form.localidad.Value, IdProvincia = "1", DomicilioEspecialCaba = form.domicilioEspecialCaba.Value,
                    MailContacto = "contacto-sin-arroba", TelefonoContacto = form.telefonoContacto.Value,
                    ApellidoContacto = form.apellidoContacto.Value, NombreContacto = form.nombreContacto.Value,
                    CuitRepresentanteLegal = form.cuitRepresentanteLegal.Value, DniRepresentanteLegal = form.dniRepresentanteLegal.Value,
                    ApellidoApoderado = "", NombreApoderado = "", CuitApoderado = "", DniApoderado = "",
                    Cuit = form.cuit.Value, TipoEmpresa = form.tipoEmpresa.Value
                };
                var paso2 = engine.postMostrarPaso2Formulario(contacto);
                Assert.Equal(1, paso2.Code);
                Assert.Contains("mail", paso2.Message);

                contacto.MailContacto = form.mailContacto.Value;
                paso2 = engine.postMostrarPaso2Formulario(contacto);
                Assert.True(paso2.Code == 0, paso2.Message);

                string pdf = Path.Combine(sitio.Carpeta, "anexo.pdf");
                File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");
                var validacion = engine.postFileValidarSydelia(pdf, "", "24001DJAI000202C", "Anexo de importación", "30712345671", "1");
                Assert.True(validacion.Code == 0, validacion.Message);

                Assert.Equal("1", engine.postGabarAudiencia("30712345671", "1"));
                string solicitud = File.ReadAllText(Path.Combine(sitio.CarpetaGuardado, "mecon", "1", "solicitud.txt"));
                Assert.Contains("djai=24001DJAI000202C", solicitud);
                Assert.Contains("observacionesSYDELIA=Anexo de importación", solicitud);
            }
        }
    }
}
