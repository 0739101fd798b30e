// Test helper: starts the MongoDB stand-in (stubs/MongoDb, MongoDb.exe copied into the test output by the
// ProjectReference) as a child process (../Shared/ProcesoStandIn.cs) on a free 127.0.0.1 port, and builds 012's
// services on it the way the Zaltano API host does (MongoServiceDatabase from OpcionesMongoDb, one ZaltanoMongoService
// per request principal).
using System;
using System.IO;
using System.Security.Claims;
using AutoMapper;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Privenex.Tests.Shared;
using Privenex.ZaltanoMongo.DA;
using Xunit;

[CollectionDefinition("Mongo", DisableParallelization = true)]
public class ColeccionMongo { }

public sealed class MongoStandIn : IDisposable
{
	public const int NroCliente = 42;
	readonly ProcesoStandIn proceso;
	static readonly IMapper mapper = new MapperConfiguration(c => c.AddProfile<MapperProfile>()).CreateMapper();

	public MongoStandIn()
	{
		var puerto = ProcesoStandIn.PuertoLibre();
		proceso = new ProcesoStandIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MongoDb.exe"), puerto.ToString(), "escuchando");
		if (!proceso.Esperar(60))
		{
			Dispose();
			throw new InvalidOperationException("El stand-in de MongoDB no arrancó");
		}

		Db = new MongoServiceDatabase(Options.Create(new OpcionesMongoDb
		{
			ConnectionString = $"mongodb://127.0.0.1:{puerto}/?replicaSet=rs0",
			NombreDb = "Zaltano"
		}), NullLogger<MongoServiceDatabase>.Instance);
		Admin = new ZaltanoAdminService(NullLogger<ZaltanoAdminService>.Instance, Db);
	}

	public MongoServiceDatabase Db { get; }
	public ZaltanoAdminService Admin { get; }

	/// <summary>El servicio de un pedido: usuario y sesión vienen en los claims del token.</summary>
	public ZaltanoMongoService Servicio(int usuarioId, string sesion)
	{
		var identidad = new ClaimsIdentity(new[]
		{
			new Claim(CustomClaimTypes.NroClientePrivenex, NroCliente.ToString()),
			new Claim(ClaimTypes.NameIdentifier, usuarioId.ToString()),
			new Claim(CustomClaimTypes.SessionId, sesion),
			new Claim(ClaimTypes.Name, "usuario" + usuarioId)
		}, "Bearer");
		return new ZaltanoMongoService(NullLogger<ZaltanoMongoService>.Instance, mapper, new ClaimsPrincipal(identidad), Db, Admin);
	}

	public void Dispose()
	{
		proceso.Dispose();
	}
}
