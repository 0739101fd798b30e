using System;
using System.IO;
using Privenex.DamNet;
using Privenex.Persistence.Connection;
using Privenex.Tests.Shared;
using Xunit;

public class DataSourceDamTests
{
	private static string EscribirDataAccessConfig()
	{
		string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		File.WriteAllText(ruta,
			"<DataAccessConfig>" +
			"<Entidad Nombre=\"INTERNOS\" ConnectionString=\"Data Source=127.0.0.1,1433;Initial Catalog=Internos\" />" +
			"<Entidad Nombre=\"HISTORIAL\" ConnectionString=\"Data Source=127.0.0.1,1433;Initial Catalog=Historial\" />" +
			"</DataAccessConfig>");
		return ruta;
	}

	[Fact]
	public void ResuelveLaEntidadDelDataAccessConfig()
	{
		var ds = new DataSourceDam { NombreEntidad = "HISTORIAL", RutaDac = EscribirDataAccessConfig() };
		Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=Historial", ds.getConnectionString());
	}

	[Fact]
	public void SinDataAccessConfigUsaLosConnectionStringsDelPrograma()
	{
		var dc = new DamNetMain().getDatosConexion("HISTORIAL");
		Assert.Equal(Tipos.NET, dc.Tipo);
		Assert.Contains("Initial Catalog=ProcesoXML", dc.ConnectionStringNet);
		Assert.Null(new DamNetMain().getDatosConexion("NCM"));
	}

	[Fact]
	public void CommitYRollbackSinComandosNoFallan()
	{
		using (var sql = SqlServerStandIn.Iniciar(null))
		{
			var ds = new DataSourceDam();
			ds.setConnectionString(sql.CadenaConexion("master"));
			var conexion = new DaoSqlConnection();
			conexion.setDataSource(ds);
			conexion.beginTran();
			conexion.commitTran();
			conexion.beginTran();
			conexion.rollBackTran();
			Assert.False(conexion.isInTransaction());
		}
	}

	[Fact]
	public void EntidadDesconocidaLanzaDAOException()
	{
		var ds = new DataSourceDam { NombreEntidad = "NCM", RutaDac = EscribirDataAccessConfig() };
		Assert.Throws<DAOException>(() => ds.getConnectionString());
	}
}
