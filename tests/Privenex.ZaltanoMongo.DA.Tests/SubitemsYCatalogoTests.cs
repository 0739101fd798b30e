using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Xunit;

[Collection("Mongo")]
public class SubitemsYCatalogoTests
{
	static readonly CancellationToken ct = CancellationToken.None;

	[Fact]
	public async Task Subitems_AltaEnLoteYSueltaTotalesYBaja()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		foreach (var carpeta in new[] { "C1", "C2" })
		{
			await ana.ObtenerLock("E1", carpeta, null, TipoLock.Caratula, ct);
			await ana.CrearCaratula(new CrearCaratulaModel { EmpresaId = "E1", Carpeta = carpeta }, ct);
		}

		var lote = await ana.InsertSubitems("E1", "C1", new[]
		{
			new Subitem { Ncm = "8471.30.12.000A", Descripcion = "Notebook", TotalFob = 100.456m, Sufijos = "aa(x)-" },
			new Subitem { Ncm = "8471.30.12.000A", Descripcion = " ", TotalFob = 50m }
		}, ct);
		var suelto = await ana.InsertSubitem(new Subitem { EmpresaId = "E1", Carpeta = "C1", Ncm = "8473.30.99.100B", Descripcion = "Mouse", TotalFob = 10m }, false, ct);
		var ajeno = await ana.InsertSubitem(new Subitem { EmpresaId = "E1", Carpeta = "C2", Ncm = "8473.30.99.100B", Descripcion = "Teclado", TotalFob = 5m }, false, ct);

		Assert.Equal(new[] { 1, 2, 3 }, lote.Select(s => s.Orden).Append(suelto.Orden));
		Assert.Equal("AA(X)-", lote[0].Sufijos);
		Assert.Equal(160.46m, await ana.SelectTotalFobSubitems("E1", "C1", ct));
		Assert.Equal(1, await ana.CantidadSubitemsSinDescripcion("E1", "C1", ct));

		await ana.DeleteSubitem("E1", "C1", ajeno.Id, ct); // subitem de otra carpeta: no se borra
		Assert.Equal(3, await ana.SelectCantidadSubitems("E1", "C1", ct));
		Assert.Equal(1, await ana.SelectCantidadSubitems("E1", "C2", ct));

		await ana.DeleteSubitem("E1", "C1", lote[1].Id, ct);
		Assert.Equal(2, await ana.SelectCantidadSubitems("E1", "C1", ct));
		Assert.Equal(EstadoCaratula.Ninguno, (await ana.GetCaratula("E1", "C1", ct)).Estado);

		Assert.Single(await ana.InsertSubitems("E1", "C2", new[] { new Subitem { Descripcion = "Sin NCM todavía", TotalFob = 1m } }, ct));
		Assert.Equal(await ana.SelectCantidadSubitems("E1", "C2", ct), (await ana.SelectSubitemsIntervenciones("E1", "C2", ct)).Count);
	}

	[Fact]
	public async Task Catalogo_ArticulosConIntervencionesBusquedaBitacoraYBaja()
	{
		using var mongo = new MongoStandIn();
		var ana = mongo.Servicio(7, "sesion-ana");
		Assert.True(await ana.ObtenerLock(null, "CAT1", null, TipoLock.Catalogo, ct));
		var senasa = await ana.InsertIntervencion(new Intervencion { Descripcion = "SENASA" }, ct);

		await ana.InsertArticuloCatalogo(new ArticuloCatalogo
		{
			CodigoCatalogo = "CAT1", CodigoArticulo = "ART-1", Descripcion = "Tornillo de acero", Ncm = "7318.15.00.900X",
			IdsIntervencion = new List<string> { senasa.Id, "5f0000000000000000000099" } // la segunda no existe: se descarta
		}, ct);
		await ana.InsertArticuloCatalogo(new ArticuloCatalogo { CodigoCatalogo = "CAT1", CodigoArticulo = "ART-2", Descripcion = "Tuerca", Ncm = "7318.16.00.100Y" }, ct);
		await ana.InsertArticuloCatalogo(new ArticuloCatalogo { CodigoCatalogo = "CAT1", CodigoArticulo = "ART-1", Descripcion = "Tornillo inoxidable", Ncm = "7318.15.00.900X", IdsIntervencion = new List<string> { senasa.Id } }, ct);

		var tornillos = await ana.BusquedaArticulosCatalogo(new[] { "CAT1" }, null, "tornillo", null, null, null, false, ct);
		Assert.Equal("Tornillo inoxidable", Assert.Single(tornillos).Descripcion);
		Assert.Equal(2, (await ana.BusquedaArticulosCatalogo(null, null, null, "7318", null, null, false, ct)).Count);

		var (articulo, intervenciones) = await ana.SelectArticuloCatalogo("CAT1", "ART-1", ct);
		Assert.Equal(new[] { senasa.Id }, articulo.IdsIntervencion);
		Assert.Equal("SENASA", Assert.Single(intervenciones).Descripcion);

		var (bitacora, total) = await ana.BusquedaBitacoraArticulosCatalogoPaginado(1, 10, "cat1", null, null, null, null, ct);
		Assert.Equal(3, total);
		Assert.Equal("Alta Alta Modificacion", string.Join(" ", bitacora.Select(b => b.Tipo).OrderBy(t => t)));

		await ana.DeleteArticuloCatalogo("CAT1", "ART-2", ct);
		Assert.Equal(new[] { "ART-1" }, await ana.BusquedaCodigosArticulosCatalogo("CAT1", "", ct));
	}
}
