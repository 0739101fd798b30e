using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Xunit;

[Collection("Mongo")]
public class LocksYCaratulasTests
{
	static readonly CancellationToken ct = CancellationToken.None;

	[Fact]
	public async Task Locks_OtraSesionNoObtieneElCandadoHastaQueSeLibera()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		var beto = mongo.Servicio(8, "sesion-beto");

		Assert.True(await ana.ObtenerLock("E1", "C1", null, TipoLock.Caratula, ct));
		Assert.True(await ana.ObtenerLock("E1", "C2", null, TipoLock.Caratula, ct));
		Assert.False(await beto.ObtenerLock("E1", "C1", null, TipoLock.Caratula, ct)); // lo tiene otra sesión
		Assert.True(await beto.ObtenerLock("E2", "C1", null, TipoLock.Caratula, ct));  // otra empresa, otro candado
		Assert.True(await ana.ObtenerLock("E1", "C1", null, TipoLock.Caratula, ct));   // renueva el propio

		await ana.EliminarLock("E1", "C1", null, TipoLock.Caratula, ct);
		Assert.True(await beto.ObtenerLock("E1", "C1", null, TipoLock.Caratula, ct));
		Assert.False(await ana.ObtenerLock("E1", "C1", null, TipoLock.Caratula, ct));
	}

	[Fact]
	public async Task Caratulas_BuscarCrearModificarEliminarYRecuperar()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		foreach (var carpeta in new[] { "AB-001", "AB-002", "XY-003" })
		{
			Assert.True(await ana.ObtenerLock("E1", carpeta, null, TipoLock.Caratula, ct));
			Assert.True((await ana.CrearCaratula(new CrearCaratulaModel { EmpresaId = "E1", Carpeta = carpeta }, ct)).success);
		}
		var repetida = await ana.CrearCaratula(new CrearCaratulaModel { EmpresaId = "E1", Carpeta = "ab-001" }, ct);
		Assert.False(repetida.success); // la colección compara sin mayúsculas: ab-001 ya existe

		var encontradas = await ana.BusquedaCaratula("E1", null, null, null, null, "ab", false, ct);
		Assert.Equal(new[] { "AB-002", "AB-001" }, encontradas.Select(c => c.Carpeta));

		var (ok, _, modificada) = await ana.UpdateCaratula(new UpdateCaratulaModel { EmpresaId = "E1", Carpeta = "AB-001", TotalFob = 150.5m, CodigoAduana = "001" }, ct);
		Assert.True(ok);
		Assert.Equal(150.5m, (await ana.GetCaratula("E1", "AB-001", ct)).TotalFob);
		await ana.InsertSubitems("E1", "AB-001", new[] { new Subitem { Ncm = "8471.30.12.000A", TotalFob = 100 }, new Subitem { Ncm = "8471.30.12.000A", TotalFob = 50.5m } }, ct);

		await ana.DeleteCaratula("E1", "AB-001", ct);
		Assert.Null(await ana.GetCaratula("E1", "AB-001", ct));
		var papelera = await ana.BusquedaCaratulasEliminadas("E1", "001", null, null, null, null, ct);
		Assert.Equal("AB-001", Assert.Single(papelera).Carpeta);

		Assert.True(await ana.ObtenerLock("E1", "AB-001", null, TipoLock.Caratula, ct));
		await ana.RecuperarCaratulaEliminada(papelera[0].Id, ct);
		Assert.Equal(150.5m, (await ana.GetCaratula("E1", "AB-001", ct)).TotalFob);
		Assert.Equal(2, await ana.SelectCantidadSubitems("E1", "AB-001", ct));
		Assert.Empty(await ana.BusquedaCaratulasEliminadas("E1", null, null, null, null, null, ct));

		await ana.DeleteCaratula("E1", "AB-002", ct); // sin subitems: también va a la papelera
		Assert.Equal("AB-002", Assert.Single(await ana.BusquedaCaratulasEliminadas("E1", null, null, null, null, null, ct)).Carpeta);
	}

	[Fact]
	public async Task CarpetaAutonumerica_MascaraConTipoSinTipoDeOperacionGrabado()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		await (await mongo.Db.GetCollectionClientePrivenex<MascaraCarpeta>(MongoStandIn.NroCliente)).InsertOneAsync(new MascaraCarpeta
		{
			EmpresaId = "E1", Codigo = "M1", LongitudContador = 4,
			CodigosTipo = new List<MascaraCarpeta.CodigoTipoMascara> { new MascaraCarpeta.CodigoTipoMascara { Nombre = "IMP" } },
			Secciones = new List<MascaraCarpeta.SeccionMascara>
			{
				new MascaraCarpeta.SeccionMascara { Tipo = TipoSeccionMascara.TIPO },
				new MascaraCarpeta.SeccionMascara { Tipo = TipoSeccionMascara.SEPARADORES, Formato = "-" },
				new MascaraCarpeta.SeccionMascara { Tipo = TipoSeccionMascara.CONTADOR }
			}
		});

		Assert.Equal("IMP-0001", (await ana.CrearCaratulaAutonumerico("E1", "IMP", ct)).nombreCarpeta);
		Assert.Equal("IMP-0002", (await ana.CrearCaratulaAutonumerico("E1", "IMP", ct)).nombreCarpeta);
	}

	[Fact]
	public async Task PackingList_TrasResetearElContadorA0VuelveAlNumero1()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		Assert.True(await ana.ObtenerLock("E1", "PL-001", null, TipoLock.Caratula, ct));
		Assert.True((await ana.CrearCaratula(new CrearCaratulaModel { EmpresaId = "E1", Carpeta = "PL-001" }, ct)).success);
		Assert.Equal(1, (await ana.GenerarNumeroPackingList("E1", "PL-001", ct)).numeroPackingList);
		Assert.Equal(2, (await ana.GenerarNumeroPackingList("E1", "PL-001", ct)).numeroPackingList);

		await ana.ResetearNumeracionAutonumerico("E1", "PKGLST", 0, ct);
		Assert.Equal(1, (await ana.GenerarNumeroPackingList("E1", "PL-001", ct)).numeroPackingList);
		Assert.Equal(1, (await ana.GetCaratula("E1", "PL-001", ct)).numeroPackingList);
	}

	[Fact]
	public async Task Sesiones_AlRenovarLosTokensConservaElProyecto()
	{
		using var mongo = new MongoStandIn();
		await mongo.Admin.AgregarAccessToken(7, "ana", "127.0.0.1", MongoStandIn.NroCliente, "sesion-ana", "at1", "rt1", TimeSpan.FromHours(1), Proyecto.Escritorio, ct);
		await mongo.Admin.ReemplazarTokens(7, "ana", "127.0.0.1", MongoStandIn.NroCliente, "at1", "rt1", "at2", "rt2", ct);

		var (sesiones, _) = await mongo.Admin.ObtenerSesiones(null, MongoStandIn.NroCliente, 1, 10, false, ct);
		Assert.Equal("at2", Assert.Single(sesiones).AccessToken);
	}
}
