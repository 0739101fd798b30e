using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.CargarNcmMongoLocal;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.MOA;
using Xunit;

[Collection("Mongo")]
public class MaestrosNcmEInformesTests
{
	static readonly CancellationToken ct = CancellationToken.None;

	[Fact]
	public async Task Maestros_VendedoresImportadoresYDespachantes()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		foreach (var (codigo, nombre) in new[] { ("V01", "Garcia Juan"), ("V02", "Lopez Maria"), ("V01", "García Juan Carlos") })
		{
			Assert.True(await ana.ObtenerLock("E1", codigo, null, TipoLock.Vendedor, ct));
			await ana.InsertVendedor(new Vendedor { EmpresaId = "E1", Codigo = codigo, Nombre = nombre }, ct);
		}
		var (vendedores, cantidad) = await ana.GetVendedorPaginado("E1", "juan", 1, 10, ct);
		Assert.Equal(1, cantidad);
		Assert.Equal("García Juan Carlos", vendedores[0].Nombre);
		await ana.DeleteVendedor("E1", "V02", ct);
		Assert.Equal(new[] { "V01" }, (await ana.GetVendedores("E1", ct)).Select(v => v.Codigo));

		Assert.True((await ana.InsertImportador(new Importador { CUIT = "30-11111111-1", Nombre = "Acme SA" }, "E1", ct)).Item1);
		Assert.True((await ana.InsertImportador(new Importador { CUIT = "30-22222222-2", Nombre = "Beta SRL" }, "E1", ct)).Item1);
		var repetido = await ana.InsertImportador(new Importador { CUIT = "30-11111111-1", Nombre = "Acme otra vez" }, "E1", ct);
		Assert.False(repetido.Item1); // CUIT ya cargado
		var (importadores, total) = await ana.SelectImportadoresPaginado("sa", 1, 10, ct);
		Assert.Equal(new[] { "Acme SA" }, importadores.Select(i => i.Nombre));
		Assert.Equal(1, total);

		foreach (var (cuit, nombre) in new[] { ("20-1", "Perez Despachos"), ("20-2", "Gomez y Asoc") })
		{
			Assert.True(await ana.ObtenerLock("E1", cuit, null, TipoLock.Despachante, ct));
			await ana.InsertDespachante(new Despachante { CUIT = cuit, Nombre = nombre }, "E1", ct);
		}
		Assert.Equal("20-1", Assert.Single(await ana.SelectDespachantes("PEREZ", ct)).CUIT);
	}

	static readonly int[] anchosTarifa = new[] { 10, 3, 1 }.Concat(Enumerable.Repeat(254, 7))
		.Concat(new[] { 1, 2, 1, 1, 5, 5, 5, 5, 5, 10, 5, 5, 5, 5, 5, 5, 1, 1, 3 }).Concat(Enumerable.Repeat(18, 9)).Concat(new[] { 35 })
		.Concat(Enumerable.Repeat(1, 24)).Concat(new[] { 6, 1, 11, 5, 5 }).Concat(Enumerable.Repeat(1, 13)).Concat(new[] { 5 }).ToArray();

	// Registro de ancho fijo del tarifario: campo m001..m082 -> valor.
	static string Registro(params (int campo, string valor)[] valores) =>
		string.Concat(anchosTarifa.Select((ancho, i) => (valores.FirstOrDefault(v => v.campo == i + 1).valor ?? "").PadRight(ancho)));

	[Fact]
	public async Task Ncm_CargaDeArchivosCon002YBusqueda()
	{
		using var mongo = new MongoStandIn();
		var carpeta = Path.Combine(Path.GetTempPath(), "ncm-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(carpeta);
		var anterior = Environment.CurrentDirectory;
		try
		{
			Environment.CurrentDirectory = carpeta; // el cargador lee reglasCorrecionNcm.xml del directorio de trabajo
			File.WriteAllText("reglasCorrecionNcm.xml", @"<reglas>
  <correccionesIva><correccionIva m001=""8471.30.12"" m048=""N"" /></correccionesIva>
  <sufijos><sufijo><codigo>AA</codigo><sim>8471.30.12.000</sim><detalle>MARCA</detalle></sufijo></sufijos>
</reglas>");
			File.WriteAllLines("tarifa.txt", new[]
			{
				Registro((1, "8471.30.12"), (2, "000"), (3, "A"), (4, "MAQUINAS AUTOMATICAS PARA PROCESAMIENTO DE DATOS"), (12, "07"), (48, "S"), (64, "150324")),
				Registro((1, "8473.30.99"), (2, "100"), (3, "B"), (4, "PARTES Y ACCESORIOS"), (12, "01"), (48, "S"), (64, "150324"))
			});
			File.WriteAllLines("sufijos.txt", new[] { "8471.30.12.000" + "CB10" + "NORMA 1".PadRight(13) + "CLASE DE BIEN".PadRight(135) });

			var ncms = (await ArchivoTarifar.CargarNcmDeArchivo("tarifa.txt", ct)).ToList();
			var sufijos = (await ArchivoTarifar.CargarSufijosDeArchivo("sufijos.txt", ct)).ToList();
			Assert.Equal("N", ncms[0].m048); // el IVA que el archivo trae mal lo corrige la regla
			Assert.Equal(2, sufijos.Count); // el sufijo AA que falta lo agrega la regla

			await mongo.Admin.InsertNcmYSufijos(ncms, new Ncm[0], sufijos, ct);
		}
		finally
		{
			Environment.CurrentDirectory = anterior;
			Directory.Delete(carpeta, true);
		}

		var ana = mongo.Servicio(7, "sesion-ana");
		var porDescripcion = await ana.BusquedaNcm("", "PROCESAMIENTO", true, false, ct);
		var ncm = Assert.Single(porDescripcion);
		Assert.Equal("8471.30.12.000A", ncm.Posicion);
		Assert.Equal(new[] { "AA", "CB10" }, ncm.Sufijos.Select(s => s.Codigo.Trim()));
		Assert.Equal(2, (await ana.BusquedaNcm("847", null, false, false, ct)).Count);
		Assert.True(await mongo.Admin.NcmExiste("8473.30.99.100B", ct));

		Assert.True((await mongo.Admin.CopiarNcm("8471.30.12.000A", "8471.30.12.000B", ct)).success); // misma clave de sufijos
		foreach (var posicion in new[] { "8471.30.12.000A", "8471.30.12.000B" })
			Assert.Equal(new[] { "AA", "CB10" }, Assert.Single(await ana.BusquedaNcm(posicion, null, true, false, ct)).Sufijos.Select(s => s.Codigo.Trim()));
	}

	[Fact]
	public async Task Informes_DeclaracionesEstadisticasYDefinitivas()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		await ana.ObtenerLock("E1", "AB-001", null, TipoLock.Caratula, ct);
		await ana.CrearCaratula(new CrearCaratulaModel { EmpresaId = "E1", Carpeta = "AB-001" }, ct);

		var marzo = new DateTime(2024, 3, 5, 0, 0, 0, DateTimeKind.Utc);
		await mongo.Admin.InsertDeclaracionesMOA(MongoStandIn.NroCliente, new[]
		{
			new DeclaracionMOA { NroDespacho = "24001IC04000001X", TipoDestinacion = "I", Destinacion = "IC04", Canal = "V", FechaOficializacion = marzo, IdentificadorPropio = "AB-001", Estado = "CANC" },
			new DeclaracionMOA { NroDespacho = "24001EC01000002Y", TipoDestinacion = "E", Destinacion = "EC01", Canal = "R", FechaOficializacion = marzo.AddDays(10) },
			new DeclaracionMOA { NroDespacho = "24001SIMI000003Z", Destinacion = "SIMI", FechaOficializacion = marzo.AddDays(1) },
			// el mismo despacho dos veces en el lote: queda uno solo, el último
			new DeclaracionMOA { NroDespacho = "24001IC04000001X", TipoDestinacion = "I", Destinacion = "IC04", Canal = "N", FechaOficializacion = marzo, IdentificadorPropio = "AB-001", Estado = "CANC" },
		}.ToList());

		await mongo.Admin.CocinarEstadisticasParaInforme(MongoStandIn.NroCliente);
		var estadisticas = await ana.SelectEstadisticasInforme(2024, 3, ct);
		Assert.Equal((1, 1, 1), (estadisticas.TipoDespacho.Impo, estadisticas.TipoDespacho.Expo, estadisticas.TipoDespacho.SIMI));
		Assert.Equal((0, 1, 1), (estadisticas.Canal.Verde, estadisticas.Canal.Naranja, estadisticas.Canal.Rojo));
		Assert.Equal(1, (await ana.SelectEstadisticasInforme(DateTime.Now.Year, DateTime.Now.Month, ct)).InternosPorUsuario.Valor["usuario7"]);

		var (filas, total) = await ana.SelectInformeDefinitivasPaginado(null, null, null, null, "ab", null, null, null, 1, 10, ct);
		Assert.Equal(1, total);
		Assert.Equal(("AB-001", "N"), (filas[0].NroCarpeta, filas[0].Canal));
	}
}
