/*
 * Client for a remote HTTP service covering Excel-file processing, bulk catalog loading, and
 * Zaltano caratula and item operations. Each method logs its own name, joins the base address from
 * AppConfiguration.UrlMongo with "api", a controller segment and an action segment, then either
 * sends a GET with query parameters or POSTs a JSON request model. The shared fields empresaActual
 * and nroClientePrivenex put the caller's company into most requests, and cts.Token goes to most
 * calls so pending requests can be cancelled together. Some methods turn one status (404, 400 or
 * 403) into null or a (false, message) result, and any other non-2xx status throws
 * HttpRequestException through EnsureSuccessStatusCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using AutoMapper;
using System.Net.Http.Headers;
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using Flurl;
using Privenex.Zaltano4.DA.Entidades;
using Newtonsoft.Json;
using System.Net.Http.Formatting;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        #region Procesar archivo Excel
        public async Task DeleteModeloProcesoExcel(string Nombre)
        {
            // nameof keeps the logged name in step with the method name if the method is renamed.
            LogNombreFuncion(nameof(DeleteModeloProcesoExcel));

			// Url.Combine inserts exactly one slash between segments, so the configured base works
			// with or without a trailing slash.
			var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "DeleteModeloProcesoExcel");

			// The deletion is scoped by the current company plus the model name, so the same
			// Nombre in another company is not part of this request.
			var modelo = new ModeloDeleteModeloProcesoExcel()
			{
				EmpresaId = empresaActual,
				Nombre = Nombre,
			};

			// The model goes in a POST body rather than the query string, and only a non-success
			// status is checked because no response body is read.
			var respuesta = await httpClient.PostAsJsonAsync(url, modelo, cts.Token);
			respuesta.EnsureSuccessStatusCode();
		}
		/// <summary>
		/// Returns null when the service answers 404, so callers can tell "no saved model with this
		/// name" apart from a failure, which still throws.
		/// </summary>
		public async Task<ModeloProcesoExcel> SelectModeloProcesoExcel(string Nombre)
		{
            LogNombreFuncion(nameof(SelectModeloProcesoExcel));

			// Flurl URL-encodes each query value, so a Nombre with spaces or '&' reaches the
			// service as one parameter.
			var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "SelectModeloProcesoExcel")
				.SetQueryParam("EmpresaId", empresaActual)
				.SetQueryParam("Nombre", Nombre);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			// The 404 check must come before EnsureSuccessStatusCode, because that call would
			// otherwise throw for 404 too.
			if (respuesta.StatusCode == HttpStatusCode.NotFound)
				return null;

			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<ModeloProcesoExcel>(cts.Token);
		}
        /// <summary>
        /// Unlike the ProcesoExcel endpoints, no EmpresaId is sent; only the search text Valor goes
        /// out as Busqueda, and it defaults to an empty string.
        /// </summary>
        public async Task<List<MapeoPaisCargaMasiva>> SelectMapeosPais(string Valor = "")
        {
            LogNombreFuncion(nameof(SelectMapeosPais));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "BusquedaMapeosPais")
                .SetQueryParam("Busqueda", Valor);

            var respuesta = await httpClient.GetAsync(url, cts.Token);
            respuesta.EnsureSuccessStatusCode();


            return await respuesta.Content.ReadAsAsync<List<MapeoPaisCargaMasiva>>(cts.Token);
        }
        /// <summary>
        /// Same request shape as SelectMapeosPais, but it targets the unit mappings endpoint and
        /// deserializes MapeoUnidadCargaMasiva items.
        /// </summary>
        public async Task<List<MapeoUnidadCargaMasiva>> SelectMapeosUnidad(string Valor = "")
        {
            LogNombreFuncion(nameof(SelectMapeosUnidad));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "BusquedaMapeosUnidad")
                .SetQueryParam("Busqueda", Valor);

            var respuesta = await httpClient.GetAsync(url, cts.Token);
            respuesta.EnsureSuccessStatusCode();

            return await respuesta.Content.ReadAsAsync<List<MapeoUnidadCargaMasiva>>(cts.Token);
        }
        /// <summary>
        /// Same request shape as the other mapping searches, for goods-state mappings.
        /// </summary>
        public async Task<List<MapeoEstadoMercaderiaCargaMasiva>> SelectMapeosEstadoMercaderia(string Valor = "")
        {
            LogNombreFuncion(nameof(SelectMapeosEstadoMercaderia));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "BusquedaMapeosEstadoMercaderia")
                .SetQueryParam("Busqueda", Valor);

            var respuesta = await httpClient.GetAsync(url, cts.Token);
            respuesta.EnsureSuccessStatusCode();

            return await respuesta.Content.ReadAsAsync<List<MapeoEstadoMercaderiaCargaMasiva>>(cts.Token);
        }
        /// <summary>
        /// Passes the call straight to ncmDA. No HTTP request is made and no name is logged in this
        /// class.
        /// </summary>
        public Task<(Ncm, SYDELIA, NcmImpuestoInterno, List<string>, NcmImpuestoPais)> DetalleNcm(string Parte1, string Parte2) => ncmDA.DetalleNcm(Parte1, Parte2);
		/// <summary>
		/// Sends a caratula together with its articles and the three mapping lists in one request,
		/// so the service receives the header and all its rows at once.
		/// </summary>
		public async Task InsertCaratulaProcesoExcel(CaratulaProcesoExcel Caratula, IEnumerable<ArticuloProcesoExcel> Articulos, IEnumerable<MapeoPaisCargaMasiva> MapeosPais, IEnumerable<MapeoUnidadCargaMasiva> MapeosUnidad, IEnumerable<MapeoEstadoMercaderiaCargaMasiva> MapeosEstadoMercaderia)
		{
			LogNombreFuncion(nameof(InsertCaratulaProcesoExcel));

			var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "InsertCaratula");

			// A hand-built HttpRequestMessage is used so this one request can carry its own
			// three-minute timeout. The using block disposes the request and its content once the
			// send completes.
			using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url))
			{
				request.SetTimeout(TimeSpan.FromMinutes(3));
				// ObjectContent serializes the model with JsonMediaTypeFormatter while the request
				// is being sent. Lazy IEnumerable arguments are therefore enumerated at send time,
				// not here.
				request.Content = new ObjectContent<ModeloInsertCaratulaProcesoExcel>(
					new ModeloInsertCaratulaProcesoExcel()
					{
						Caratula = Caratula,
						Articulos = Articulos,
						MapeosPais = MapeosPais,
						MapeosUnidad = MapeosUnidad,
						MapeosEstadoMercaderia = MapeosEstadoMercaderia
					},
					new JsonMediaTypeFormatter());
				var respuesta = await httpClient.SendAsync(request, cts.Token);
				respuesta.EnsureSuccessStatusCode();
			}
		}
		/// <summary>
		/// The search uses a POST body with company and folder, even though it only reads data.
		/// </summary>
		public async Task<List<ResultadoBusquedaProcesoExcel>> BuscarCaratulasProcesoExcel(string Carpeta)
		{
            LogNombreFuncion(nameof(BuscarCaratulasProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "BusquedaCaratulas");

            var datos = new ModeloEmpresaYCarpeta()
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
            };

            var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<List<ResultadoBusquedaProcesoExcel>>(cts.Token);
		}
		/// <summary>
		/// The service returns a ResultadoCantidadesArticulosProcesoExcel object, and its four
		/// fields are repacked into a named tuple: OK count, error count, total FOB and total net
		/// kilograms.
		/// </summary>
		public async Task<(int cantidadOk, int cantidadConErrores, decimal totalFob, decimal totalKgNeto)> BuscarCantidadesArticulosProcesoExcel(string Carpeta)
		{
            LogNombreFuncion(nameof(BuscarCantidadesArticulosProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "SelectCantidadesArticulos")
				.SetQueryParam("EmpresaId", empresaActual)
				.SetQueryParam("Carpeta", Carpeta);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			var res = await respuesta.Content.ReadAsAsync<ResultadoCantidadesArticulosProcesoExcel>(cts.Token);

			return (res.CantidadOK, res.CantidadConErrores, res.TotalFob, res.TotalKgNeto);
		}
		/// <summary>
		/// Returns the Articulos list from the response wrapper.
		/// </summary>
		public async Task<List<ArticuloProcesoExcel>> SelectArticulosProcesoExcelOK(string Carpeta)
		{
            LogNombreFuncion(nameof(SelectArticulosProcesoExcelOK));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "SelectArticulosOK")
				.SetQueryParam("EmpresaId", empresaActual)
				.SetQueryParam("Carpeta", Carpeta);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			// This endpoint's body is a wrapper object, while SelectArticulosConErrores returns a
			// bare list. Each deserialization must match its endpoint's shape.
			var res = await respuesta.Content.ReadAsAsync<ResultadoSelectArticulosProcesoExcelOK>(cts.Token);

			return res.Articulos;
		}
		/// <summary>
		/// Gets the articles of the folder that carry errors. The body is read directly as a list.
		/// </summary>
		public async Task<List<ArticuloProcesoExcel>> SelectArticulosProcesoExcelConErrores(string Carpeta)
		{
            LogNombreFuncion(nameof(SelectArticulosProcesoExcelConErrores));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "SelectArticulosConErrores")
				.SetQueryParam("EmpresaId", empresaActual)
				.SetQueryParam("Carpeta", Carpeta);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<List<ArticuloProcesoExcel>>(cts.Token);
		}
		/// <summary>
		/// One article is addressed by company, folder and its line number. The int LineaNro is
		/// written into the query as text, for example LineaNro=12.
		/// </summary>
		public async Task<ArticuloProcesoExcel> SelectArticuloProcesoExcel(string Carpeta, int LineaNro)
		{
            LogNombreFuncion(nameof(SelectArticuloProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "SelectArticulo")
				.SetQueryParam("EmpresaId", empresaActual)
				.SetQueryParam("Carpeta", Carpeta)
				.SetQueryParam("LineaNro", LineaNro);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<ArticuloProcesoExcel>(cts.Token);
		}
		/// <summary>
		/// Applies one NCM value to every line number in NrosLinea within the given folder, in a
		/// single request.
		/// </summary>
		public async Task EstablecerNcmArticulosProcesoExcel(string Carpeta, IEnumerable<int> NrosLinea, string NCM)
		{
            LogNombreFuncion(nameof(EstablecerNcmArticulosProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "EstablecerNCMArticulos");

            var datos = new ModeloEstablecerNcmArticulosProcesoExcel()
            {
                Carpeta = Carpeta,
                EmpresaId = empresaActual,
                NrosLinea = NrosLinea,
                NCM = NCM,
            };

            var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			respuesta.EnsureSuccessStatusCode();
		}
		/// <summary>
		/// The suffix dictionary is sent as given. Each key becomes a JSON property name in the
		/// request body.
		/// </summary>
		public async Task EstablecerSufijosManualArticulosProcesoExcel(string Carpeta, IEnumerable<int> NrosLinea, IDictionary<string, string> Sufijos)
		{
            LogNombreFuncion(nameof(EstablecerSufijosManualArticulosProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "EstablecerSufijosArticulos");

            var datos = new ModeloEstablecerSufijosManualArticulosProcesoExcel()
            {
                Carpeta = Carpeta,
                EmpresaId = empresaActual,
                NrosLinea = NrosLinea,
                Sufijos = Sufijos,
            };

            var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			respuesta.EnsureSuccessStatusCode();
		}
		/// <summary>
		/// Returns (true, null) on success. On a 400 answer it returns (false, body text) so the
		/// caller can show the service's message, and it throws for any other failure.
		/// </summary>
		public async Task<(bool, string)> EstablecerSufijosAutomaticoArticulosProcesoExcel(string Carpeta, IEnumerable<int> NrosLinea, IDictionary<string, (string, bool)> SufijosNuevos)
		{
            LogNombreFuncion(nameof(EstablecerSufijosAutomaticoArticulosProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "EstablecerSufijosArticulosAutomatico");

            var datos = new ModeloEstablecerSufijosAutomaticoArticulosProcesoExcel()
            {
                Carpeta = Carpeta,
                EmpresaId = empresaActual,
                NrosLinea = NrosLinea,
                SufijosNuevos = SufijosNuevos.ToDictionary(s => s.Key, s => new ValorSufijo() { Valor = s.Value.Item1, Sobreescribir = s.Value.Item2 }),
            };

			// Timeout.InfiniteTimeSpan is passed as the timeout argument, so this request is only
			// bounded by cts.Token.
			var respuesta = await httpClient.PostAsJsonAsync(url, datos, Timeout.InfiniteTimeSpan, cts.Token);
			// A 400 answer is taken as a business error whose body is plain text. It is read
			// before EnsureSuccessStatusCode so that status does not throw.
			if (respuesta.StatusCode == HttpStatusCode.BadRequest)
			{
				var error = await respuesta.Content.ReadAsStringAsync();
				return (false, error);
			}

			respuesta.EnsureSuccessStatusCode();
		
            return (true, null);
		}
		/// <summary>
		/// Sends only the editable fields of the article and returns the article as the service
		/// sends it back. A field left out of the model below is not updated.
		/// </summary>
		public async Task<ArticuloProcesoExcel> UpdateArticuloExcel(ArticuloProcesoExcel articulo)
		{
            LogNombreFuncion(nameof(UpdateArticuloExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "UpdateArticulo");

			var datos = new ModeloUpdateArticuloExcel()
			{
				EmpresaId = articulo.EmpresaId,
				Carpeta = articulo.Carpeta,
				LineaNro = articulo.LineaNro,
				NCM = articulo.NCM,
				Sufijos = articulo.Sufijos,
				KgNeto = articulo.KgNeto,
				CantidadEstadistica = articulo.CantidadEstadistica,
				Descripcion = articulo.Descripcion,
				DescripcionRensatix = articulo.DescripcionRensatix,
				CodigoUnidadDeclarada = articulo.CodigoUnidadDeclarada
			};

			var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<ArticuloProcesoExcel>(cts.Token);
		}
		/// <summary>
		/// Creates a Zaltano folder from an Excel folder under a name chosen by the caller.
		/// Sobreescribir is forwarded to the service with the subregime and operation type.
		/// </summary>
		public async Task GenerarInternoZaltanoDeProcesoExcel(string CarpetaExcel, string CarpetaZaltano, string Subregimen, string TipoOperacion, bool Sobreescribir)
		{
            LogNombreFuncion(nameof(GenerarInternoZaltanoDeProcesoExcel));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "GenerarCarpetaZaltano");

            var datos = new ModeloGenerarInternoZaltanoDeProcesoExcel()
			{
				EmpresaId = empresaActual,
				CarpetaExcel = CarpetaExcel,
				CarpetaZaltano = CarpetaZaltano,
				Subregimen = Subregimen,
				TipoOperacion = TipoOperacion,
				Sobreescribir = Sobreescribir,
			};

			// A two-minute timeout is passed for this request.
			var respuesta = await httpClient.PostAsJsonAsync(url, datos, TimeSpan.FromMinutes(2), cts.Token);
			respuesta.EnsureSuccessStatusCode();
		}
		/// <summary>
		/// Like GenerarInternoZaltanoDeProcesoExcel, but no target folder is sent. The response
		/// text is the error on 400, or the completitud value on success.
		/// </summary>
		public async Task<(bool ok, string error, string completitud)> GenerarInternoZaltanoDeProcesoExcelAutonumerico(string CarpetaExcel, string Subregimen, string TipoOperacion)
		{
            LogNombreFuncion(nameof(GenerarInternoZaltanoDeProcesoExcelAutonumerico));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "ProcesoExcel", "GenerarCarpetaZaltanoAutonumerico");

            var datos = new ModeloGenerarInternoZaltanoDeProcesoExcelAutonumerico()
			{
				EmpresaId = empresaActual,
				CarpetaExcel = CarpetaExcel,
				Subregimen = Subregimen,
				TipoOperacion = TipoOperacion,
			};

			var respuesta = await httpClient.PostAsJsonAsync(url, datos, TimeSpan.FromMinutes(2), cts.Token);
						
			// The body is read before any status check so the same text is available to both the
			// 400 branch and the success return.
			string stringContent = await respuesta.Content.ReadAsStringAsync();

			if (respuesta.StatusCode == HttpStatusCode.BadRequest)
				return (false, error: stringContent, completitud: null);

			// Any status other than 400 and success throws here, before the body text is returned.
			respuesta.EnsureSuccessStatusCode();

			return (true, error: null, completitud: stringContent);
		}
        #endregion

        #region Carga masiva de Catalogos
        /// <summary>
        /// Returns (false, message, null) when the service answers 403, and (true, null, list) on
        /// success, where the list is EstadosArticuloInexistentes from the response.
        /// </summary>
        public async Task<(bool, string, IEnumerable<string>)> InsertArticulosCargaMasiva(IEnumerable<ArticuloCatalogo> Articulos, IEnumerable<CamposSeleccionCargaMasiva> CamposSeleccionados, bool ValidarNCM)
        {
            LogNombreFuncion(nameof(InsertArticulosCargaMasiva));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "InsertArticulosACatalogo");

            var datos = new ModeloInsertArticulosCargaMasiva()
            {
                Articulos = Articulos,
                CamposSeleccionados = CamposSeleccionados,
                ValidarNCM = ValidarNCM,
            };

            // The compressed JSON variant is used with a ten-minute timeout, since the article
            // collection can be large.
            var respuesta = await httpClient.PostAsJsonCompressedAsync(url, datos, TimeSpan.FromMinutes(10), cts.Token);

			// A 403 is mapped to a fixed Spanish message about lacking permission to modify
			// catalogs, instead of throwing.
			if (respuesta.StatusCode == HttpStatusCode.Forbidden)
				return (false, "No está autorizado a modificar los catalogos", null);

			respuesta.EnsureSuccessStatusCode();

			// The body is read without cts.Token, so cancellation no longer applies once the
			// response has arrived.
			var resultado = await respuesta.Content.ReadAsAsync<ResultadoCargaMasiva>();

			return (true, null, resultado.EstadosArticuloInexistentes);
		}
        /// <summary>
        /// Stores the three mapping lists in one request. A 403 gives the same fixed permission
        /// message, and success returns (true, null) without reading a body.
        /// </summary>
        public async Task<(bool, string)> InsertMapeosCargaMasiva(IEnumerable<MapeoPaisCargaMasiva> MapeosPais, IEnumerable<MapeoUnidadCargaMasiva> MapeosUnidad, IEnumerable<MapeoEstadoMercaderiaCargaMasiva> MapeosEstadoMercaderia)
        {
            LogNombreFuncion(nameof(InsertMapeosCargaMasiva));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "InsertMapeos");

            var datos = new ModeloInsertMapeosCargaMasiva()
            {
                MapeosPais = MapeosPais,
                MapeosUnidad = MapeosUnidad,
                MapeosEstadoMercaderia = MapeosEstadoMercaderia,
            };

            // Uses plain JSON with a ten-minute timeout, unlike the compressed post used for
            // articles.
            var respuesta = await httpClient.PostAsJsonAsync(url, datos, TimeSpan.FromMinutes(10), cts.Token);

			if (respuesta.StatusCode == HttpStatusCode.Forbidden)
				return (false, "No está autorizado a modificar los catalogos");

			respuesta.EnsureSuccessStatusCode();

            return (true, null);
        }
        /// <summary>
        /// Removes a country mapping identified only by Valor. No company id is sent.
        /// </summary>
        public async Task DeleteMapeoPaisCargaMasiva(string Valor)
        {
            LogNombreFuncion(nameof(DeleteMapeoPaisCargaMasiva));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "DeleteMapeoPais");

            var datos = new ModeloDeleteMapeo()
            {
                Valor = Valor
            };

            // No cts.Token is passed here, so cancelling cts does not stop this request.
            var respuesta = await httpClient.PostAsJsonAsync(url, datos);
			respuesta.EnsureSuccessStatusCode();
		}
        /// <summary>
        /// Same shape as DeleteMapeoPaisCargaMasiva, for the unit mappings endpoint.
        /// </summary>
        public async Task DeleteMapeoUnidadCargaMasiva(string Valor)
        {
            LogNombreFuncion(nameof(DeleteMapeoUnidadCargaMasiva));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "DeleteMapeoUnidad");

            var datos = new ModeloDeleteMapeo()
            {
                Valor = Valor
            };

            var respuesta = await httpClient.PostAsJsonAsync(url, datos);
			respuesta.EnsureSuccessStatusCode();
		}
        /// <summary>
        /// Same shape as the other mapping deletes, for goods-state mappings.
        /// </summary>
        public async Task DeleteMapeoEstadoMercaderiaCargaMasiva(string Valor)
        {
            LogNombreFuncion(nameof(DeleteMapeoEstadoMercaderiaCargaMasiva));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CargaMasiva", "DeleteMapeoEstadoMercaderia");

            var datos = new ModeloDeleteMapeo()
            {
                Valor = Valor
            };

            var respuesta = await httpClient.PostAsJsonAsync(url, datos);
			respuesta.EnsureSuccessStatusCode();
		}
        #endregion

        #region Caratula/Items Zaltano
        /// <summary>
        /// Reads the messages stored for the item assembly of a folder in the current company.
        /// </summary>
        public async Task<List<MensajeArmadoItems>> SelectMensajesArmadoItems(string Carpeta)
        {
            LogNombreFuncion(nameof(SelectMensajesArmadoItems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CaratulasZaltano", "SelectMensajesArmadoItems")
                .SetQueryParam("EmpresaId", empresaActual)
                .SetQueryParam("Carpeta", Carpeta);

			var respuesta = await httpClient.GetAsync(url, cts.Token);
			respuesta.EnsureSuccessStatusCode();

			return await respuesta.Content.ReadAsAsync<List<MensajeArmadoItems>>(cts.Token);
		}
        /// <summary>
        /// Sends the assembled items with their grouped sub-items, sub-item mappings, complementary
        /// information, cancellations and advantages in one compressed request. Returns
        /// LiquidacionRecalculada from the response.
        /// </summary>
        public async Task<bool> InsertArmadoItems(string CaratulaId, IEnumerable<Item> Items, IEnumerable<SubitemAgrupado> SubitemsAgrupados, IEnumerable<MapeoSubitemARensatix> MapeoSubitems, IEnumerable<InformacionComplementariaItem> InformacionComplementaria, IEnumerable<CancelacionItem> CancelacionesItems, IEnumerable<VentajaItem> Ventajas)
        {
            LogNombreFuncion(nameof(InsertArmadoItems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CaratulasZaltano", "InsertArmadoItem");

            var modelo = new ModeloInsertArmadoItems()
            {
                NroClientePrivenex = nroClientePrivenex,
                EmpresaId = empresaActual,
                CaratulaId = CaratulaId,
                Items = Items,
                SubitemsAgrupados = SubitemsAgrupados,
                MapeoSubitems = MapeoSubitems,
                InformacionComplementaria = InformacionComplementaria,
                CancelacionesItems = CancelacionesItems,
                Ventajas = Ventajas,
            };

            var respuesta = await httpClient.PostAsJsonCompressedAsync(url, modelo, cts.Token);
            respuesta.EnsureSuccessStatusCode();

            var resultado = await respuesta.Content.ReadAsAsync<ModeloResultadoInsertArmadoItems>(cts.Token);

           return resultado.LiquidacionRecalculada;
        }
        #endregion

        #region Caratula Zaltano
        /// <summary>
        /// Copies a folder of the current company into EmpresaCopia under NombreCopia. A 400 answer
        /// comes back as (false, body text), and other failures throw.
        /// </summary>
        public async Task<(bool ok, string error)> CopiarCaratula(string CarpetaACopiar, string EmpresaCopia, string NombreCopia)
        {
            LogNombreFuncion(nameof(CopiarCaratula));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CaratulasZaltano", "CopiarCaratula");

            var datos = new ModeloCopiarCaratula()
			{
				EmpresaId = empresaActual,
				CarpetaACopiar = CarpetaACopiar,
				EmpresaCopia = EmpresaCopia,
				NombreCopia = NombreCopia,
			};

			var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			// The 400 body is read as plain text and passed on as the error, so the service's
			// wording reaches the caller unchanged.
			if (respuesta.StatusCode == HttpStatusCode.BadRequest)
			{
				var error = await respuesta.Content.ReadAsStringAsync();
				return (false, error);
			}

			respuesta.EnsureSuccessStatusCode();

			return (true, null);
		}
		/// <summary>
		/// Merges several folders of the current company into NuevaCarpeta. Error handling is the
		/// same as CopiarCaratula: 400 gives a message, and other failures throw.
		/// </summary>
		public async Task<(bool ok, string error)> UnificarCaratulas(IEnumerable<string> CarpetasAUnificar, string NuevaCarpeta)
        {
            LogNombreFuncion(nameof(UnificarCaratulas));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CaratulasZaltano", "UnificarCaratulas");

            var datos = new ModeloUnificarCaratulas()
			{
				EmpresaId = empresaActual,
				CarpetasAUnificar = CarpetasAUnificar,
				NuevaCarpeta = NuevaCarpeta,
			};

			var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			if (respuesta.StatusCode == HttpStatusCode.BadRequest)
			{
				var error = await respuesta.Content.ReadAsStringAsync();
				return (false, error);
			}

			respuesta.EnsureSuccessStatusCode();

			return (true, null);
		}
		/// <summary>
		/// Sends the folder, the current NCM and the new NCM so the service can change sub-items
		/// from one code to the other. No response body is read.
		/// </summary>
		public async Task EstablecerNcmSubitems(string Carpeta, string Ncm, string NcmNuevo)
        {
            LogNombreFuncion(nameof(EstablecerNcmSubitems));

            var url = Url.Combine(AppConfiguration.UrlMongo("https://api.aduana-datos.example/mongo"), "api", "CaratulasZaltano", "EstablecerNcmSubitems");

            var datos = new ModeloEstablecerNcmSubitems()
            {
                EmpresaId = empresaActual,
                Carpeta = Carpeta,
                Ncm = Ncm,
                NcmNuevo = NcmNuevo,
            };
            
            var respuesta = await httpClient.PostAsJsonAsync(url, datos, cts.Token);
			respuesta.EnsureSuccessStatusCode();
		}
        #endregion
    }
}
