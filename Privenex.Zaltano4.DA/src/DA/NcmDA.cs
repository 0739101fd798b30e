using Flurl;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Consultas de posiciones arancelarias (detalle y sufijos) al servicio, rutas api/Ncm/*.
    /// Usa el HttpClient del usuario y la cancelación de quien lo crea.
    /// </summary>
    public class NcmDA : INcmDA
    {
        private class ResultadoDetalleNcm
        {
            public Ncm Ncm { get; set; }
            public SYDELIA SYDELIA { get; set; }
            public NcmImpuestoInterno ImpuestoInterno { get; set; }
            public List<string> ImpuestosAdicionales { get; set; }
            public NcmImpuestoPais ImpuestoPais { get; set; }
        }

        private class ModeloSufijosArmadoItems
        {
            public IEnumerable<string> ncms { get; set; }
        }

        private readonly HttpClient httpClient;
        private readonly Cancelacion cts;

        public ILogger Logger { get; }

        public NcmDA(HttpClient httpClient, ILogger logger, Cancelacion cts)
        {
            this.httpClient = httpClient;
            Logger = logger;
            this.cts = cts;
        }

        public async Task<(Ncm Ncm, SYDELIA SYDELIA, NcmImpuestoInterno ImpuestoInterno, List<string> ImpuestosAdicionales, NcmImpuestoPais ImpuestoPais)> DetalleNcm(string PosicionArancelaria)
        {
            Logger?.Debug(nameof(DetalleNcm) + " " + PosicionArancelaria);
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "DetalleNcm")
                .SetQueryParam("ncmCompleto", PosicionArancelaria);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();
            var detalle = await response.Content.ReadAsAsync<ResultadoDetalleNcm>(cts.Token);
            return (detalle?.Ncm, detalle?.SYDELIA, detalle?.ImpuestoInterno, detalle?.ImpuestosAdicionales ?? new List<string>(), detalle?.ImpuestoPais);
        }

        public async Task<(Ncm Ncm, SYDELIA SYDELIA, NcmImpuestoInterno ImpuestoInterno, List<string> ImpuestosAdicionales, NcmImpuestoPais ImpuestoPais)> DetalleNcm(string Parte1, string Parte2)
        {
            Logger?.Debug(nameof(DetalleNcm) + " " + Parte1 + " " + Parte2);
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "DetallePorPartes")
                .SetQueryParams(new { parte1 = Parte1, parte2 = Parte2 });
            var response = await httpClient.GetAsync(url, cts.Token);
            if (response.StatusCode == HttpStatusCode.NotFound)
                return (null, null, null, new List<string>(), null);
            response.EnsureSuccessStatusCode();
            var ncm = await response.Content.ReadAsAsync<Ncm>(cts.Token);
            if (ncm?.POSICION_ARANCELARIA == null)
                return (ncm, null, null, new List<string>(), null);
            // El resto del detalle (SYDELIA, impuestos) se pide por la posición completa hallada.
            var detalle = await DetalleNcm(ncm.POSICION_ARANCELARIA);
            return (ncm, detalle.SYDELIA, detalle.ImpuestoInterno, detalle.ImpuestosAdicionales, detalle.ImpuestoPais);
        }

        public async Task<List<Sufijo>> SufijosDeNcm(string PosicionArancelaria)
        {
            Logger?.Debug(nameof(SufijosDeNcm) + " " + PosicionArancelaria);
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "Sufijos")
                .SetQueryParam("ncm", PosicionArancelaria);
            var response = await httpClient.GetAsync(url, cts.Token);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<Sufijo>>(cts.Token);
        }

        public async Task<List<ResultadoSufijos>> GetSufijos(IEnumerable<string> ncms)
        {
            Logger?.Debug(nameof(GetSufijos));
            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Ncm", "SufijosArmadoItems");
            var response = await httpClient.PostAsJsonAsync(url, new ModeloSufijosArmadoItems { ncms = ncms.ToList() }, cts.Token);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsAsync<List<ResultadoSufijos>>(cts.Token);
        }
    }
}
