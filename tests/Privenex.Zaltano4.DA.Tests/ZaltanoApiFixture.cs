using System;
using System.Threading.Tasks;
using Privenex.Tests.Shared;
using Xunit;

// Las pruebas cambian la configuración del proceso (UrlBaseMongo); corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privenex.Zaltano4.DA.Tests
{
    /// <summary>
    /// Los stand-ins de MongoDB y de la API "mongo" de Zaltano, con UrlBaseMongo apuntando a ellos.
    /// </summary>
    public sealed class ZaltanoApiFixture : IDisposable
    {
        public Privenex.Tests.Shared.ZaltanoApiStandIn StandIn { get; } = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar();

        public ZaltanoApiFixture()
        {
            Configuracion.Poner("UrlBaseMongo", StandIn.UrlBase);
        }

        public async Task<Usuario> Ingresar(string nombre)
        {
            var (ok, error, usuario) = await Usuario.Login(nombre, nombre, false, new LoggerPrueba(), new Cancelacion());
            Assert.True(ok, error + StandIn.Salida);
            usuario.EmpresaActual = "30712345670";
            return usuario;
        }

        public void Dispose() => StandIn.Dispose();
    }

    [CollectionDefinition("ZaltanoApi")]
    public class ZaltanoApiColeccion : ICollectionFixture<ZaltanoApiFixture> { }

    /// <summary>Logger del DA para las pruebas: escribe en la consola.</summary>
    public class LoggerPrueba : ILogger
    {
        public void Write(LogLevel level, string message, Exception exception) => Console.WriteLine($"{level}: {message} {exception}");
    }
}
