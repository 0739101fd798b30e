using System.IO;
using System.Linq;
using System.Text;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Clauses;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.ClauseBuilders;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Executers;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.QueryBuilders;
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.StatementBuilders;
using Privenex.JaldeMex.GeneralLIb.Util;
using Privenex.Tests.Shared;
using Xunit;

public class GeneralLIbTests
{
	const string Conexion = "Data Source=127.0.0.1,1433;Initial Catalog=Coordinador;User ID=sa;Password=x";

	[Fact]
	public void QueryCreators_ArmanSelectConJoinWhereYParametros()
	{
		var consulta = new QueryBuilder(Conexion)
			.Select("Id", "Nombre")
			.From("Usuario")
			.LeftJoin("UsuarioId", "Perfil", "Id")
			.Where("Activo", SqlComparision.Equal, true)
			.And("Nombre", "ana", SqlComparision.Like, Parentheses.Both);

		Assert.Equal("SELECT [Id], [Nombre] FROM [Coordinador].[dbo].[Usuario] LEFT JOIN [Coordinador].[dbo].[Perfil]"
			+ " ON [Coordinador].[dbo].[Usuario].[Id]=[Coordinador].[dbo].[Perfil].[UsuarioId]"
			+ " WHERE [Activo] = @ConditionValue AND ([Nombre] LIKE @ConditionValue1)", consulta.Query.QueryString);
		Assert.Equal(new[] { "ConditionValue", "ConditionValue1" }, consulta.Parameters.Select(p => p.ParameterName));
		Assert.Equal("ana", consulta.Parameters[1].Value);

		var sinBaja = new QueryBuilder(Conexion).Select().From("Usuario").Where("Activo", SqlComparision.Equal, true).And("FechaBaja", null);
		Assert.Equal(System.DBNull.Value, sinBaja.Parameters[1].Value);
	}

	class Filtro : DbParam { public override object Value { get; set; } }

	[Fact]
	public void QueryCreators_WhereConParametroFiltraSuColumna()
	{
		var consulta = new QueryBuilder(Conexion).Select().From("Sesion").Where(new Filtro { Name = "UserId", Value = 7 });

		Assert.Equal("SELECT * FROM [Coordinador].[dbo].[Sesion] WHERE [UserId] = @ConditionValue", consulta.Query.QueryString);
		Assert.Equal("ConditionValue", consulta.Parameters.Single().ParameterName);
	}

	[Fact]
	public void QueryCreators_ArmanUpdateConSetYOrderBy()
	{
		var update = new QueryBuilder(Conexion).Update("Sesion").Set("Activa", false);
		Assert.Equal("UPDATE [Coordinador].[dbo].[Sesion] SET [Activa]=@Activa", update.Query.QueryString);

		var orden = new QueryBuilder(Conexion).Select().From("Sesion").OrderBy(OrderByDirection.DESC, "Id");
		Assert.Equal("SELECT * FROM [Coordinador].[dbo].[Sesion] ORDER BY [Id] DESC", orden.Query.QueryString);

		var ordenVarias = new QueryBuilder(Conexion).Select().From("Sesion").OrderBy(OrderByDirection.DESC, "Inicio", "Id");
		Assert.Equal("SELECT * FROM [Coordinador].[dbo].[Sesion] ORDER BY [Inicio] DESC, [Id] DESC", ordenVarias.Query.QueryString);
	}

	[Fact]
	public void ExNonQuery_EnviaLosParametrosDelSet()
	{
		using (var sql = SqlServerStandIn.Iniciar(new[] { "Coordinador=sql/Coordinador.sql" }))
		{
			string cs = sql.CadenaConexion("Coordinador");
			Assert.Equal(4, new QueryBuilder(cs).Update("Coordinador_Services").Set("ServiceLifeSpanSeconds", 60).ExNonQuery(cs));
		}
	}

	[Fact]
	public void FileUtil_ReconoceElTipoPorLosBytes()
	{
		string Archivo(byte[] b) { var p = Path.GetTempFileName(); File.WriteAllBytes(p, b); return p; }
		string exe = Archivo(new byte[] { 0x4D, 0x5A, 0x90, 0x00 });
		string pdf = Archivo(Encoding.ASCII.GetBytes("%PDF-1.7"));
		string txt = Archivo(Encoding.UTF8.GetBytes("[DDT]\r\nlinea\tcon tab"));

		Assert.True(FileUtil.IsExeFile(exe));
		Assert.False(FileUtil.IsExeFile(pdf));
		Assert.True(FileUtil.IsPdf(pdf));
		Assert.True(FileUtil.IsValidTextFile(txt));
		Assert.False(FileUtil.IsValidTextFile(exe));
		Assert.True(FileUtil.IsImage(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00 }));
		Assert.False(FileUtil.IsImage(Encoding.ASCII.GetBytes("%PDF")));
	}
}
