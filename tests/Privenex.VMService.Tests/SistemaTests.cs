using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Dapper;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.VMService.Tests
{
    /// <summary>One cycle of Sistema.Monitorear against the Coordinador database on the SQL Server stand-in, with the
    /// Hyper-V host of the System.Management.Automation stand-in keeping the machines' states in a file.</summary>
    public class SistemaTests
    {
        [Fact]
        public void MonitorearEnciendeDedicadasApagaLasLibresYDejaUnaEnEspera()
        {
            string estados = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllLines(estados, new[] { "127.0.0.1\tVM1\tOff", "127.0.0.1\tVM2\tRunning", "127.0.0.1\tVM3\tRunning", "127.0.0.1\tVM4\tOff" });
            Environment.SetEnvironmentVariable("HYPERV_STANDIN_ESTADO", estados);
            using (var servidor = SqlServerStandIn.Iniciar(new[] { "Coordinador=sql/Coordinador.sql" }))
            using (var db = new SqlConnection(servidor.CadenaConexion("Coordinador")))
            {
                Configuracion.PonerConexion("ServerProduccion", servidor.CadenaConexion("Coordinador"));

                // VM1 dedicated and off; VM2 on with the token of an ended session; VM3 on with a live session; VM4 off.
                foreach (var (id, estado, dedicada, token) in new[] { (1, 2, 1, (string)null), (2, 1, 0, "viejo"), (3, 1, 0, null), (4, 2, 0, null) })
                {
                    db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES (@Nombre, @IP)", new { Nombre = "VM" + id, IP = "10.0.0." + id });
                    db.Execute("INSERT INTO VMS_MaquinasMasterTableEstado (ID_MaquinaRensatix, ID_MaquinaEstado, Dedicada, Token) VALUES (@id, @estado, @dedicada, @token)", new { id, estado, dedicada, token });
                }
                db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('viejo', 1, 1, 2, 600, 0)");
                db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('activo', 1, 1, 3, 600, 1)");

                new Sistema().Monitorear();

                var maquinas = db.Query("SELECT ID_MaquinaRensatix, ID_MaquinaEstado, Token, EnEspera, Apagando FROM VMS_MaquinasMasterTableEstado ORDER BY ID_MaquinaRensatix").ToList();
                Assert.Equal(new[] { 1, 1, 1, 2 }, maquinas.Select(m => (int)m.ID_MaquinaEstado));
                Assert.Equal(new[] { null, null, "activo", null }, maquinas.Select(m => (string)m.Token));
                Assert.Equal(new[] { 0, 1, 0, 0 }, maquinas.Select(m => (int)m.EnEspera));
                Assert.All(maquinas, m => Assert.Equal(0, (int)m.Apagando));
                var hyperV = File.ReadAllLines(estados).Select(l => l.Split('\t')).ToDictionary(p => p[1], p => p[2]);
                Assert.Equal("Running", hyperV["VM1"]);
                Assert.Equal("Running", hyperV["VM2"]);
                Assert.Equal("Off", hyperV["VM4"]);
            }
            File.Delete(estados);
        }
    }
}
