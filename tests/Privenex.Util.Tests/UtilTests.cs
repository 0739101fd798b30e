using System;
using System.IO;
using Privenex.Util;
using Privenex.Util.Log;
using Xunit;

public class UtilTests
{
	[Fact]
	public void Logger_EscribeEnElArchivoDelAppConfig()
	{
		string marca = Guid.NewGuid().ToString();
		Logger.Error("fallo " + marca, new InvalidOperationException("detalle"));
		MyLog.getLog().Info("info " + marca);

		string texto;
		using (var fs = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "privenex-util-tests.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			texto = new StreamReader(fs).ReadToEnd();
		Assert.Contains("ERROR fallo " + marca, texto);
		Assert.Contains("InvalidOperationException: detalle", texto);
		Assert.Contains("INFO info " + marca, texto);
	}

	[Theory]
	[InlineData(1, "Mis Operaciones Aduaneras", "operaciones", false, 5)]
	[InlineData(1, "Mis Operaciones Aduaneras", "operaciones", true, 0)]
	[InlineData(1, "visor.aspx?idReporte=rmoaGarantias&x=1", "visor.aspx", false, 1)]
	[InlineData(3, "DIGI DIGI", "DIGI", true, 6)]
	public void InStr_PosicionBase1(int inicio, string texto, string buscado, bool distingueMayusculas, int esperado)
	{
		Assert.Equal(esperado, HelperString.InStr(inicio, texto, buscado, distingueMayusculas));
	}

	[Fact]
	public void IsFilePdf_MiraLaFirma()
	{
		string pdf = Path.GetTempFileName(), html = Path.GetTempFileName();
		File.WriteAllText(pdf, "%PDF-1.4\n...");
		File.WriteAllText(html, "<html>error</html>");
		Assert.True(HelperString.isFilePdf(pdf));
		Assert.False(HelperString.isFilePdf(html));
	}

	[Fact]
	public void ConfigXml_GuardaYVuelveALeer()
	{
		string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cnf");
		var cfg = new ConfigXml(archivo);
		Assert.Equal("", cfg.GetValue("Login", "Cuit"));
		cfg.SetValue("Login", "Cuit", "20123456786");
		cfg.SetValue("Request", "CuitsImpoExpo", "30000000001");
		cfg.Save();

		var leido = new ConfigXml(archivo);
		Assert.Equal("20123456786", leido.GetValue("Login", "Cuit"));
		Assert.Equal("30000000001", leido.GetValue("Request", "CuitsImpoExpo"));
	}

	[Fact]
	public void GetRangoByDias_PartePorDiasHastaElFinal()
	{
		var rangos = UtilDateTime.getRangoByDias(new DateTime(2024, 1, 1), new DateTime(2024, 3, 1), 28);
		Assert.Equal(3, rangos.Count);
		Assert.Equal(new DateTime(2024, 1, 29), rangos[0].Hasta);
		Assert.Equal(rangos[0].Hasta, rangos[1].Desde);
		Assert.Equal(new DateTime(2024, 3, 1), rangos[2].Hasta);
	}
}
