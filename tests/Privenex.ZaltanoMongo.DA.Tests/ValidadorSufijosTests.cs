using System.Linq;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using Xunit;

public class ValidadorSufijosTests
{
	static ValidadorSufijos Validador(params string[] codigos) =>
		new ValidadorSufijos(codigos.Select(c => new Sufijo { SIM = "8471.30.12.000", Codigo = c }));

	[Theory]
	[InlineData("AA(MARCA)-CB10-", true)]
	[InlineData("AA(MARCA)-", false)]            // falta la clave CB
	[InlineData("AA(MARCA)-CB10-ZZ(1)-", false)] // clave que el NCM no tiene
	[InlineData("AA()-CB10-", false)]            // A* sin valor
	[InlineData("AA(MARCA)-CB11-", false)]       // codigo de 4 que no esta en el catalogo
	[InlineData("AA(MARCA)-CB00-", true)]        // los terminados en 00 no se buscan en el catalogo
	[InlineData("AA(MARCA)-CB10", false)]        // sin guion final
	public void ValidarSufijos(string sufijos, bool esperado)
	{
		Assert.Equal(esperado, Validador("AA", "CB10").ValidarSufijos(sufijos));
	}

	[Fact]
	public void NcmSinSufijos_AceptaVacio()
	{
		Assert.True(Validador().ValidarSufijos(""));
	}

	[Fact]
	public void OrdenarSufijos_OrdenaPorClave()
	{
		Assert.Equal("AA(X)-ZA(000012)-", ValidadorSufijos.OrdenarSufijos("ZA(000012)-AA(X)-"));
	}

	[Fact]
	public void ObtenerValores_DeDosYCuatroLetras()
	{
		Assert.Equal("X", ValidadorSufijos.ObtenerValorSufijo2Letras("AA", "AA( X )-CB10-"));
		Assert.Equal("CB10", ValidadorSufijos.ObtenerValorSufijo4Letras("CB", "AA(X)-CB10-"));
	}

	[Fact]
	public void IngresarValor_NoPisaUnValorExistente()
	{
		var distintos = new[] { "AA", "AB" };
		Assert.Equal("AA(X)-AB(Y)-", ValidadorSufijos.IngresarValorDeSufijo2LetrasEnSufijos("AB", "Y", "AA(X)-", distintos));
		Assert.Equal("AA(X)-", ValidadorSufijos.IngresarValorDeSufijo2LetrasEnSufijos("AA", "Z", "AA(X)-", distintos));
	}
}
