using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using GarneRen.General;
using GarneRen.General.Controles;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.JSON;
using GarneRen.General.Entidades.Login;
using Xunit;

public class FilaConCodigos
{
    public string Nombre { get; set; }

    public List<string> Codigos { get; set; }
}

public class UtilidadesGeneralesTests
{
    [Fact]
    public void ValidarNroDespacho_AceptaNumeroMane()
    {
        Assert.True(DespachoUtils.ValidarNroDespacho("19001MANE000123L"));
    }

    [Fact]
    public void ObtenerFechaHora_PM_AM_DoceAMEsMedianoche()
    {
        Assert.Equal(new DateTime(2024, 3, 5, 0, 15, 0), FechaUtils.ObtenerFechaHora_PM_AM("05/03/2024 12:15:00 AM"));
    }

    [Fact]
    public void SonIguales_PrimerObjetoNuloNoEsIgualAOtro()
    {
        Assert.False(ObjetoUtils.SonIguales(null, new Fila() { ID = 1 }));
    }

    [Fact]
    public void TieneAutorizacion_AplicacionQueElUsuarioNoTieneDaFalso()
    {
        var Usuario = new UtilidadesUsuario();
        Usuario.Aplicaciones.Add(new UtilidadesAplicacion() { ID = 1 });
        Assert.False(Usuario.TieneAutorizacion("Home", "Index", 2));
    }

    [Fact]
    public void Traducir_MayoYDocumentos()
    {
        Assert.Equal("Mai", IdiomaUtils.Traducir("Mayo", IdiomaEnum.Aleman));
        Assert.Equal("Documentos", IdiomaUtils.Traducir("Documentos", IdiomaEnum.Portugues));
    }

    [Fact]
    public void ConvertirObjetoJson_ListaDeTextos()
    {
        var Objeto = new FilaConCodigos() { Nombre = "Ana", Codigos = new List<string>() { "IC04" } };
        Assert.Contains("\"Codigos\":[", JsonUtils.ConvertirObjetoJson(Objeto, FormatoJsonEnum.Ejemplo));
        Assert.Contains("[\"IC04\"]", JsonUtils.ConvertirObjetoJson(Objeto, FormatoJsonEnum.Completo));
    }

    [Fact]
    public void ctrlLista_DescargarYEliminarLlamanASuFuncionConElObjetoDeLaFila()
    {
        var Llamados = new List<string>();
        var Lista = new ctrlLista();
        Lista.ParametrosLista = new ParametrosLista() { Objetos = new List<object>() { new Fila() { ID = 4, Nombre = "Ana" } }, MostrarBotonDescargar = true, MostrarBotonEliminar = true };
        Lista.ParametrosLista.FuncionClickBotonDescargar = P => Llamados.Add("Descargar " + ((Fila)P[0]).Nombre);
        Lista.ParametrosLista.FuncionClickBotonEliminar = P => Llamados.Add("Eliminar " + ((Fila)P[0]).Nombre);
        Lista.CargarObjetos();

        var Pendientes = new Stack<System.Windows.Forms.Control>(new[] { Lista });
        while (Pendientes.Count > 0)
        {
            foreach (System.Windows.Forms.Control Control in Pendientes.Pop().Controls)
            {
                if (Control is ctrlBotonCirculo) typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Control.Controls[0], new object[] { EventArgs.Empty });
                else Pendientes.Push(Control);
            }
        }
        Assert.Equal(new List<string>() { "Descargar Ana", "Eliminar Ana" }, Llamados);
    }

    // PKCS#12 of a self-signed test certificate (CN=Prueba FirmarXml) with its RSA key, password "prueba".
    const string PfxPrueba = "MIIGEQIBAzCCBdcGCSqGSIb3DQEHAaCCBcgEggXEMIIFwDCCAr8GCSqGSIb3DQEHBqCCArAwggKsAgEAMIICpQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQI/hZgx2RCNEACAggAgIICeDo+wVOVKLCgTrNV2mR1uy4hKEyt4dimDOZLuHSPNxoGUBqG6wsVIiRy4VI95Fdu0xLaQWPh3e9XeOr668o27MfIOe26EgNgLsoRiv4B4/AGLyn0tvJBhfVJae7iT8QSFw7OKyMKs0sPaK7GriIvPxwKIX9o9Gt5D2bHBtxgZ4nk/pnb+BbgS4YyT08vdhDvNG1yf2xEnGiAjQkd6p0vNfJbsIEQ3uhy6ti6qFOwfJT6kWHN7vKs7kWG8VbWHrVcAQ2gHxrU8klr26mS1fm5F0gUVCqQF0kyQUjdDHBfP8sRXHfBX1fv30+vm0DB+DGMfF2MbrqnZC2tz9dBAZVZap/SX/42GB+8FmceiD8nraH0mewDtaX6DS5lqQsfckhJy+ucnFLu7I7W5ak82CxkV6GKMbQmUgr43AdNOH/RuUxDxPGwj3ogw/vyR69zZYigAXSfW0khunOLXq4D8oEoZB631V2BVkhp8e3iD0p8X446mQZuKzjV+ySatS3fWaDFpEwAr5iD/Ba7qVQYhNJM98+F/fCwcrYsTkWcN5un9KhOXjB21m5qJsvx9a0I8J634sZMdrZpEVK4yrs9dTRGY2JkITGd0Q6gKQyMeOaDd9DWWYcHgcF6n7LtrkQmCNC+pcazvv00V1TeVi1k3VGHVj16xZvpNOYAoLVdfHmJzRLvIOEOJBAd+CAGWl3sxXonOW/BvzriqBTlLj1E9gjDGkgqaAc/mUOvWTu0HA9kpAoRmKKkEdswkt/SUjt6X+RlhgtWmnbkhHL0HMMtlPaY0AtLNrLeaAh68e+5+nuCinTuCE5GBAbA4IhEhBoMNU7GDtf38ViAEkzQMIIC+QYJKoZIhvcNAQcBoIIC6gSCAuYwggLiMIIC3gYLKoZIhvcNAQwKAQKgggKmMIICojAcBgoqhkiG9w0BDAEDMA4ECOTfZx4Ihx1tAgIIAASCAoAON4/xNuDVCwpy9O5PzWvKVu5jWz42JDRa6ii2ptTA3BQvfZrFUQLw1Sxt6Xj3CBUEveOAqMpW4TblzGuFyqXg7XJmIiQha6Af1OZX7rLnfLDeX+9+ZfNx6io33/7Fxc/kKDBMhPb34Eq8YNCl8ZwC4bFMNVRbDGOf8sjTz52phLCaPxh0WACbyZllyvlwoq60UXjTaJyQ8BGqIwbMxVUp3+pvz3j9vT+PpLylj2G/XUzT/2C/Mq54FU0ERGBLUE/t3xlKg5ILnbajocn7Rug25U2xIyIDNQBszZRQI5Dxh8dNAy/SSFQ5Kqq1iqP2TH968DYY7HI0f3/PzAt6VFjZUQ11YbI+l3lXZlx/mt3NKdTddVl7oOAwui2tkzHkMXcOquw2Mo7JxTIkFCHTdVSM325uyA6muBgOsUM5VJRL2Gs93Pq0gxuV0rF394PMnqDpaDc7EyiKr67rYXy0AM15monYJuMzmC6ZX+SHi3kSdXOGDq/Fxp5w3gpHPkiaTAjvGFAKuWx/IxVOn63I6sms/+eE5in/pBDwSxaspkjOdXIcYpbxW9v3GtV3ZoRLWu8dOhykcxMBoMnhrOS1/WN57GOG9RHzdFndQz6SeeOZ8ZDXMbRCWMV3lUZG7OCuvfSi4p/G79C7Q6E7j9evJZMebGPQkSTT3cu7qZWA00mevXHc+j5I0mxU+7+X7PB9Fb1gaRQGBormBIBebh5E19Ucmnouqi/6g6MSXoZOECrz01IcWmSP8y6vUyFNqVBcgYrzTTYKXAyHQDdZ0qNKOnrhrwb9SaNf9eJz2F3wg/tzmb+ktWJZDDVM59c0i3prqpfkf1Z3GZp4L1bwXxMBrnGqMSUwIwYJKoZIhvcNAQkVMRYEFCNoi4XiNm2cra7OCBbQbmqREuMdMDEwITAJBgUrDgMCGgUABBStCWuDCCai3WWeJeU2U2F0uELJKQQIKtBXTHweEw8CAggA";

    [Fact]
    public void FirmarXml_LaFirmaGuardadaSeVerifica()
    {
        // Mono keeps the user's certificate store and key pairs under XDG_CONFIG_HOME/.mono.
        string Carpeta = Path.Combine(Path.GetTempPath(), "firma_" + Guid.NewGuid().ToString("N"));
        string Anterior = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Carpeta);
        try
        {
            var Certificado = new X509Certificate2(Convert.FromBase64String(PfxPrueba), "prueba", X509KeyStorageFlags.Exportable);
            var Almacen = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            Almacen.Open(OpenFlags.ReadWrite);
            Almacen.Add(Certificado);
            Almacen.Close();
            // The store reads the key from the container named after Mono's hash of the certificate.
            object CertificadoMono = Activator.CreateInstance(Type.GetType("Mono.Security.X509.X509Certificate, Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756"), Certificado.RawData);
            var Clave = new RSACryptoServiceProvider(new CspParameters() { KeyContainerName = BitConverter.ToString((byte[])CertificadoMono.GetType().GetProperty("Hash").GetValue(CertificadoMono)).Replace("-", "") });
            Clave.ImportParameters(((RSA)Certificado.PrivateKey).ExportParameters(true));
            Clave.PersistKeyInCsp = true;

            File.WriteAllText(Path.Combine(Carpeta, "factura.xml"), "<?xml version=\"1.0\"?><Factura><Cabecera><Datos><Emisor>Ana</Emisor></Datos></Cabecera><Total>10,5</Total></Factura>");
            FirmaDigitalUtils.FirmarXml(Path.Combine(Carpeta, "factura.xml"), Path.Combine(Carpeta, "firmada.xml"), Certificado.SerialNumber);

            var Firmada = new XmlDocument();
            Firmada.Load(Path.Combine(Carpeta, "firmada.xml"));
            var Firma = new SignedXml(Firmada);
            Firma.LoadXml((XmlElement)Firmada.GetElementsByTagName("Signature")[0]);
            Assert.True(Firma.CheckSignature());
            Assert.Equal("10,5", Firmada.DocumentElement["Total"].InnerText);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Anterior);
            Directory.Delete(Carpeta, true);
        }
    }
}
