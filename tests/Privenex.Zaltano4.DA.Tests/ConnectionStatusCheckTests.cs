using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Privenex.Zaltano4.DA.Tests
{
    public class ConnectionStatusCheckTests
    {
        /// <summary>
        /// Un ping cada 10 s: según cuánto tarde la respuesta el puntaje (que empieza en 1) queda igual (menos de 100 ms),
        /// se multiplica por 0,8 (menos de 1 s), 0,4 (menos de 5 s) o 0,2; una falla lo multiplica por 0,01 y una respuesta
        /// que no es 200 no lo cambia.
        /// </summary>
        [Fact]
        public async Task El_primer_ping_ajusta_el_puntaje_segun_la_banda_de_demora()
        {
            var casos = new[]
            {
                (demora: 0, estado: HttpStatusCode.OK, falla: false, puntaje: 1.0),
                (demora: 300, estado: HttpStatusCode.OK, falla: false, puntaje: 0.8),
                (demora: 1500, estado: HttpStatusCode.OK, falla: false, puntaje: 0.4),
                (demora: 5300, estado: HttpStatusCode.OK, falla: false, puntaje: 0.2),
                (demora: 0, estado: HttpStatusCode.InternalServerError, falla: false, puntaje: 1.0),
                (demora: 0, estado: HttpStatusCode.OK, falla: true, puntaje: 0.01),
            };
            // Una llamada previa compila el camino de HttpClient, que si no se mide dentro del primer ping (más de 100 ms con la máquina cargada).
            using (var previo = new HttpClient(new Servidor(0, HttpStatusCode.OK, false)))
                await previo.GetAsync("http://127.0.0.1/api/Ping");
            var controles = casos.Select(c => new ConnectionStatusCheck(new HttpClient(new Servidor(c.demora, c.estado, c.falla)))).ToList();
            try
            {
                // El caso más lento termina unos 15 s después de crear los controles, antes del segundo ping (20 s).
                var reloj = Stopwatch.StartNew();
                while (await controles[3].GetScore() == 1.0 && reloj.Elapsed < TimeSpan.FromSeconds(40))
                    await Task.Delay(200);

                for (int i = 0; i < casos.Length; i++)
                    Assert.Equal(casos[i].puntaje, await controles[i].GetScore(), 6);
            }
            finally
            {
                controles.ForEach(c => c.Dispose());
            }
        }

        /// <summary>Responde al ping con la demora y el estado indicados, o falla la conexión.</summary>
        private class Servidor : HttpMessageHandler
        {
            private readonly int demora;
            private readonly HttpStatusCode estado;
            private readonly bool falla;

            public Servidor(int demora, HttpStatusCode estado, bool falla)
            {
                this.demora = demora;
                this.estado = estado;
                this.falla = falla;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Assert.EndsWith("/api/Ping", request.RequestUri.AbsolutePath);
                if (demora > 0) await Task.Delay(demora);
                if (falla) throw new HttpRequestException("Conexión rechazada");
                return new HttpResponseMessage(estado);
            }
        }
    }
}
