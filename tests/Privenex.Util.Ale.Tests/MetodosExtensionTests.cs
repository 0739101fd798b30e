using System.Linq;
using Privenex.Util.Ale;
using Xunit;

public class MetodosExtensionTests
{
	[Theory]
	[InlineData(4, "IV")]
	[InlineData(1994, "MCMXCIV")]
	public void RomanNumeral_EscribeNotacionSustractiva(int valor, string esperado)
	{
		Assert.Equal(esperado, new RomanNumeral(valor).ToString());
	}

	[Fact]
	public void RomanNumeral_NotacionAditiva()
	{
		Assert.Equal("IIII", new RomanNumeral(4, RomanNumeralNotation.Additive).ToString());
	}

	[Theory]
	[InlineData("20123456786", true)]
	[InlineData("20123456781", false)]
	[InlineData("20-12345678-6", false)]
	[InlineData(null, false)]
	public void ValidarCuit(string cuit, bool valido)
	{
		Assert.Equal(valido, cuit.ValidarCuit());
	}

	[Fact]
	public void DistinctBy_ConservaElPrimeroDeCadaClave()
	{
		var r = new[] { "ana", "Beto", "alba", "bruno" }.DistinctBy(s => char.ToLower(s[0])).ToArray();
		Assert.Equal(new[] { "ana", "Beto" }, r);
	}
}
