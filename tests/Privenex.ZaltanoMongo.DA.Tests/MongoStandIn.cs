// Test helper: starts the MongoDB stand-in (stubs/MongoDb, MongoDb.exe copied into the test output by the
// ProjectReference) as a child process on a free 127.0.0.1 port, and builds 012's services on it the way the
// Zaltano API host does (MongoServiceDatabase from OpcionesMongoDb, one ZaltanoMongoService per request principal).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Threading;
using AutoMapper;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Privenex.ZaltanoMongo.DA;
using Xunit;

[CollectionDefinition("Mongo", DisableParallelization = true)]
public class ColeccionMongo { }

public sealed class MongoStandIn : IDisposable
{
	public const int NroCliente = 42;
	readonly Process proceso;
	static readonly IMapper mapper = new MapperConfiguration(c => c.AddProfile<MapperProfile>()).CreateMapper();

	public MongoStandIn()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();

		var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MongoDb.exe");
		var mono = Environment.OSVersion.Platform == PlatformID.Unix;
		proceso = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + puerto)
		{
			UseShellExecute = false,
			RedirectStandardOutput = true,
			CreateNoWindow = true
		});
		var listo = new ManualResetEventSlim();
		proceso.OutputDataReceived += (o, e) => listo.Set();
		proceso.BeginOutputReadLine();
		if (!listo.Wait(TimeSpan.FromSeconds(60)) || proceso.HasExited)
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
		if (!proceso.HasExited) proceso.Kill();
		proceso.WaitForExit(10000);
		proceso.Dispose();
	}
}
