using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Privenex.GenerarTxtRensatix;
using Xunit;

public class TXTRensatixTests
{
	[Fact]
	public async Task GenerarTxt_EscribeSeccionesEnOrdenYCampos()
	{
		var path = Path.GetTempFileName();
		var items = new[] {
			new Item { NroItem = "0002", PosicionArancelaria = "8471.30.12", KgNeto = 1.5m, MontoFob = 100m, TieneSubitem = true },
			new Item { NroItem = "0001", PosicionArancelaria = "Cañería=1", MontoFob = 0m },
		};
		var subitems = new[] {
			new Subitem { NroItem = "0001", NroSubitem = "0001", MontoFOB = 10m, PrecioUnitario = 2.5m },
			new Subitem { NroItem = "0002", NroSubitem = "0001", MontoFOB = 100m },
		};
		await TXTRensatix.GenerarTxt(path, new DeclaracionDetallada { CuitImportador = "20123456786", MontoFob = 110m, MarcaBultos = "SIN MARCA\r\nCAJA 1/3" }, null,
			null, items, subitems, null, null, null, new[] { new Ventaja { Codigo = "X1", NroItem = "0002" } }, null, null);

		var lineas = File.ReadAllLines(path);
		File.Delete(path);
		var tablas = lineas.Where(l => l.StartsWith("[")).ToArray();
		Assert.Equal(new[] { "[DDT]", "[ART]", "[SBT]", "[ART]", "[SRG]", "[SBT]" }, tablas);
		Assert.Contains("NDDTIMMIOE=20123456786", lineas);
		Assert.Contains("MDDTFOB=110.00", lineas);
		Assert.Contains("QARTKGRNET=1.5000", lineas);
		Assert.Contains("CARTSBITEM=S", lineas);
		Assert.Contains("CARTSBITEM=N", lineas);
		Assert.Contains("IESPNCE=Caneria 1", lineas);
		Assert.Contains("CDDTMRQNUM=SIN MARCA CAJA 1/3", lineas);
		Assert.Contains("MSBTUNITAR=2.50000", lineas);
		Assert.DoesNotContain(lineas, l => l.StartsWith("MARTFOB=0"));
	}

	[Fact]
	public async Task GenerarTxt_SinSubitemsFalla()
	{
		await Assert.ThrowsAsync<ArgumentNullException>(() => TXTRensatix.GenerarTxt(new MemoryStream(), new DeclaracionDetallada(),
			null, null, new[] { new Item { NroItem = "0001" } }, new Subitem[0], null, null, null, null, null, null));
	}
}
