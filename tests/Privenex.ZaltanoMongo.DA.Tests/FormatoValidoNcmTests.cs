using Privenex.ZaltanoMongo.DA;
using Xunit;

public class FormatoValidoNcmTests
{
	[Fact]
	public void PosicionValida_SeParteEnM001M002M003()
	{
		var (valido, parte1, parte2, parte3) = ZaltanoMongoService.FormatoValidoNCM("8471.30.12.000A");
		Assert.True(valido);
		Assert.Equal(("8471.30.12", "000", "A"), (parte1, parte2, parte3));
	}

	[Theory]
	[InlineData(null)]
	[InlineData("8471.30.12.000")]
	[InlineData("8471.30.12.0001")]
	[InlineData("8471-30.12.000A")]
	[InlineData("8471.3A.12.000A")]
	public void PosicionInvalida(string ncm)
	{
		Assert.False(ZaltanoMongoService.FormatoValidoNCM(ncm).valido);
	}
}
