using System;
using System.Collections.Generic;
using System.IO;
using iText.Forms;
using iText.Kernel.Pdf;
using privenex.simi.entidades;
using Xunit;

public class AnexosTests
{
    private static string Plantilla(Simi anexo)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plantillas", anexo.getArchivo());
    }

    private static byte[] Llenar(Simi anexo)
    {
        var salida = new MemoryStream();
        var pdf = new PdfDocument(new PdfReader(Plantilla(anexo)), new PdfWriter(salida));
        anexo.setCampos(PdfAcroForm.GetAcroForm(pdf, true).GetFormFields());
        pdf.Close();
        return salida.ToArray();
    }

    [Fact]
    public void AnexoII_LlenaLaPlantillaYLosValoresSeLeen()
    {
        var anexo = new anexoII
        {
            Importador = new importador { Domicilio = "Av. Corrientes 1234", Telefono_codigo = "011", Telefono = "4555-1234", Correo = "impo@ejemplo.com" },
            Exportador = new exportador { Apellido_nombre_razonsocial = "Shenzhen Tools Co.", Domcilio = "Nanshan 8", Pais = "China" },
            Descripcion = "Taladro percutor 600 W",
            Norma = "IEC 60745",
            Organismo = "IRAM",
            Certificado = "CERT-0001"
        };

        var campos = new iTextSharp.text.pdf.PdfReader(Llenar(anexo)).AcroFields;

        Assert.Equal("Av. Corrientes 1234\r\n(011) 4555-1234\r\nimpo@ejemplo.com", campos.GetField("1Domicilio Especial  2Teléfono  3Correo Electrónico"));
        Assert.Equal("Shenzhen Tools Co.\r\nNanshan 8\r\nChina", campos.GetField("1 Apellido y Nombre  Razón Social  2Domicilio  3País"));
        Assert.Equal("Taladro percutor 600 W", campos.GetField("fill_7"));
        Assert.Equal("IEC 60745", campos.GetField("fill_9"));
        Assert.Equal("IRAM", campos.GetField("fill_11"));
        Assert.Equal("CERT-0001", campos.GetField("fill_13"));
    }

    [Fact]
    public void AnexoSinImportador_FallaAlLlenar()
    {
        var anexo = new anexoIII { Exportador = new exportador() };
        var salida = new MemoryStream();
        var pdf = new PdfDocument(new PdfReader(Plantilla(anexo)), new PdfWriter(salida));

        Assert.Throws<NullReferenceException>(() => anexo.setCampos(PdfAcroForm.GetAcroForm(pdf, true).GetFormFields()));
    }

    [Fact]
    public void AgregarPaginas_ListaNulaSeRechaza_YAnexosDeDosHojasAgreganAmbas()
    {
        Assert.Throws<ArgumentNullException>(() => new anexoXV().agregarPaginas(null));
        var paginas = new List<int>();
        new anexoIV().agregarPaginas(paginas);
        new anexoXI().agregarPaginas(paginas);
        new anexoXVII().agregarPaginas(paginas);
        Assert.Equal(new[] { 3, 10, 11 }, paginas);
    }
}
