/*
 * Signs a user in against a remote account API, either with user name and password or with access
 * and refresh tokens kept through RegistryHelper, and wraps the result in a Usuario whose claims
 * are read from the access token's JWT payload. The static constructor builds one shared
 * retry-plus-timeout policy and LoginHttpClient, which serve the calls made before any Usuario
 * exists. Each instance then builds its own HttpClient from CustomHandler, TokenHandler (holding
 * the TokenStore), a PolicyHandler reusing the static policies, and a LoggingHandler gated by
 * ModoDebug. Login, LoginRecordando and OlvidarInicioSesion decide what is stored or blanked in
 * the registry, and Dispose releases the token store.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Privenex.LanviTix.Modelo;
using Privenex.LanviTix.Web.WebApiClient;
using Privenex.Zaltano4.Entidades;
using Flurl;
using Microsoft.IdentityModel.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Polly;
using Polly.Extensions.Http;
using GarneRen.General;
namespace Privenex.Zaltano4.DA
{
	public class Usuario : IDisposable
	{
		/// <summary>
		/// Body for the Account/Login call; the JsonProperty attributes fix the JSON names sent,
		/// and Login always sets Proyecto to 3.
		/// </summary>
		private class ModeloLogin
		{
			[JsonProperty("UserName")]
			public string UserName
			{
				get;
				set;
			}

			[JsonProperty("Password")]
			public string Password
			{
				get;
				set;
			}

			[JsonProperty("Proyecto")]
			public int Proyecto
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Body for the Account/Refresh call, carrying the two tokens read back from the registry.
		/// </summary>
		private class ModeloLoginRecordando
		{
			[JsonProperty("AccessToken")]
			public string AccessToken
			{
				get;
				set;
			}

			[JsonProperty("RefreshToken")]
			public string RefreshToken
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Per-attempt timeout, taken from the Polly context when GetTimeout returns a value,
		/// otherwise 30 seconds.
		/// </summary>
		private static readonly Polly.Timeout.AsyncTimeoutPolicy<HttpResponseMessage> timeoutPolicy;

		/// <summary>
		/// Retries on transient HTTP errors, status 429 and per-attempt timeouts, waiting 1, 5 and
		/// then 10 seconds, so a request is tried at most four times.
		/// </summary>
		private static readonly Polly.Retry.AsyncRetryPolicy<HttpResponseMessage> retryPolicy;

		/// <summary>
		/// Internal so other classes in the assembly can make unauthenticated calls through the
		/// same policies.
		/// </summary>
		internal static readonly HttpClient LoginHttpClient;

		private string _empresaActual;

		private readonly TokenStore tokenStore;

		private readonly ILogger logger;

		private readonly Cancelacion cancelacion;

		private readonly TokenHandler tokenHandler;

		private bool disposedValue;

		/// <summary>
		/// Built once in the constructor; RefrescarTokens does not rebuild it, so the claims are
		/// those of the first access token.
		/// </summary>
		public ClaimsIdentity ClaimsIdentity
		{
			get;
		}

		/// <summary>
		/// Its Timeout is infinite, so only the Polly timeout limits each attempt and the client
		/// never cuts off the whole retry sequence.
		/// </summary>
		public HttpClient HttpClient
		{
			get;
		}

		/// <summary>
		/// First throws InvalidOperationException when the claim is absent, and int.Parse throws
		/// when its value is not numeric; the short JWT type "nameid" appears because ReadJwtToken
		/// keeps raw claim types.
		/// </summary>
		public int Id => int.Parse(ClaimsIdentity.Claims.First((Claim c) => c.Type == "nameid").Value);

		public int NroClientePrivenex => int.Parse(ClaimsIdentity.Claims.First((Claim c) => c.Type == "NroClientePrivenex").Value);

		/// <summary>
		/// Yields one value per EmpresaId claim, or nothing when there are none.
		/// </summary>
		public IEnumerable<string> Empresas => from c in ClaimsIdentity.Claims
		where c.Type == "EmpresaId"
		select c.Value;

		/// <summary>
		/// Only the presence of a Tusam claim counts; its value is ignored.
		/// </summary>
		public bool PuedeUsarTusam => ClaimsIdentity.HasClaim((Claim c) => c.Type == "Tusam");

		public string EmpresaActual
		{
			get
			{
				return _empresaActual;
			}
			set
			{
				// Only ids found among the EmpresaId claims are accepted, so null or an unknown id
				// throws; the field stays null until first set.
				if (!Empresas.Contains(value))
				{
					throw new ArgumentException("EmpresaId no está entre las empresas del usuario");
				}
				_empresaActual = value;
			}
		}

		/// <summary>
		/// Read each time the logging delegate runs, so debug logging can be switched on or off
		/// after construction.
		/// </summary>
		public bool ModoDebug
		{
			get;
			set;
		}

		static Usuario()
		{
			// Makes IdentityModel exception messages include the values it would otherwise hide.
			IdentityModelEventSource.ShowPII = true;
			timeoutPolicy = Policy.TimeoutAsync<HttpResponseMessage>((Context c) => c.GetTimeout() ?? TimeSpan.FromSeconds(30.0));
			// Retry wraps timeout below, so each of the up to four attempts gets its own timeout
			// rather than sharing one.
			retryPolicy = HttpPolicyExtensions.HandleTransientHttpError().OrResult((HttpResponseMessage result) => result.StatusCode == (HttpStatusCode)429).Or<Polly.Timeout.TimeoutRejectedException>().WaitAndRetryAsync(new TimeSpan[3]
			{
				TimeSpan.FromSeconds(1.0),
				TimeSpan.FromSeconds(5.0),
				TimeSpan.FromSeconds(10.0)
			}, delegate (DelegateResult<HttpResponseMessage> x, TimeSpan _)
			{
				// Disposes a failed response before the next attempt; Result is null when the
				// attempt ended in an exception.
				x.Result?.Dispose();
			});
			LoginHttpClient = new HttpClient(new PolicyHandler(Policy.WrapAsync<HttpResponseMessage>(retryPolicy, timeoutPolicy), null));
		}

		private static async Task<bool> EstaEnMantenimiento()
		{
			// EnsureSuccessStatusCode turns any non-success status into an HttpRequestException
			// for the caller.
			HttpResponseMessage val = await LoginHttpClient.GetAsync(Url.Combine(new string[3] { AppConfiguration.UrlMongo("https://api.servicio.example/mongoMant"), "api", "Mantenimiento" }));
			val.EnsureSuccessStatusCode();
			return (await val.Content.ReadAsAsync<RespuestaMantenimiento>()).EnMantenimiento;
		}

		public static async Task<(bool ok, string error, Usuario usuario)> Login(string UserName, string Password, bool Recordar, ILogger logger, Cancelacion cancelacion)
		{
			ModeloLogin modeloLogin = new ModeloLogin
			{
				UserName = UserName,
				Password = Password,
				Proyecto = 3
			};
			HttpResponseMessage response = await LoginHttpClient.PostAsJsonAsync(Url.Combine(new string[4] { AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Account", "Login" }), modeloLogin, cancelacion.Token).ConfigureAwait(continueOnCapturedContext: false);
			// On any status other than 200, the body must be a JSON object whose properties hold
			// string lists; messages are joined in property-name order, e.g.
			// {"UserName":["b"],"Password":["a"]} gives "a" then "b" on separate lines.
			if (response.StatusCode != HttpStatusCode.OK)
			{
				JObject val = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false));
				StringBuilder stringBuilder = new StringBuilder();
				foreach (JProperty item in from p in val.Properties()
				orderby p.Name
				select p)
				{
					foreach (string item2 in from v in (IEnumerable<JToken>)item.Value
					select (string)v)
					{
						stringBuilder.AppendLine(item2);
					}
				}
				return (ok: false, error: stringBuilder.ToString(), usuario: null);
			}
			response.EnsureSuccessStatusCode();
			RespuestaToken respuestaToken = await response.Content.ReadAsAsync<RespuestaToken>(cancelacion.Token).ConfigureAwait(continueOnCapturedContext: false);
			// When remembering, the new tokens and the credentials are stored; otherwise all four
			// are blanked, so a later LoginRecordando finds no tokens and returns false.
			if (Recordar)
			{
				RegistryHelper.SaveSecretString("AccessToken", respuestaToken.AccessToken);
				RegistryHelper.SaveSecretString("RefreshToken", respuestaToken.RefreshToken);
				RegistryHelper.SaveSecretString("UserName", UserName);
				RegistryHelper.SaveSecretString("Password", Password);
			}
			else
			{
				RegistryHelper.SaveSecretString("UserName", "");
				RegistryHelper.SaveSecretString("Password", "");
				OlvidarInicioSesion();
			}
			return (ok: true, error: "", usuario: new Usuario(respuestaToken.AccessToken, respuestaToken.RefreshToken, logger, cancelacion));
		}

		/// <summary>
		/// Blanks instead of deleting; LoginRecordando treats empty or whitespace values as absent.
		/// </summary>
		public static void OlvidarInicioSesion()
		{
			RegistryHelper.SaveSecretString("AccessToken", "");
			RegistryHelper.SaveSecretString("RefreshToken", "");
		}

		public static async Task<(bool ok, Usuario usuario)> LoginRecordando(ILogger logger, Cancelacion cancelacion)
		{
			try
			{
				string AccessToken = RegistryHelper.ReadSecretString("AccessToken");
				string RefreshToken = RegistryHelper.ReadSecretString("RefreshToken");
				if (string.IsNullOrWhiteSpace(AccessToken) || string.IsNullOrWhiteSpace(RefreshToken))
				{
					OlvidarInicioSesion();
					return (ok: false, usuario: null);
				}
				// A maintenance answer returns false but leaves the tokens stored, so a later call
				// can still sign in.
				if (await EstaEnMantenimiento())
				{
					return (ok: false, usuario: null);
				}
				ModeloLoginRecordando modeloLoginRecordando = new ModeloLoginRecordando
				{
					AccessToken = AccessToken,
					RefreshToken = RefreshToken
				};
				HttpResponseMessage response = await LoginHttpClient.PostAsJsonAsync(Url.Combine(new string[4] { AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Account", "Refresh" }), modeloLoginRecordando, cancelacion.Token).ConfigureAwait(continueOnCapturedContext: false);
				// Any status other than 200 from the refresh endpoint clears the stored tokens.
				if (response.StatusCode != HttpStatusCode.OK)
				{
					OlvidarInicioSesion();
					return (ok: false, usuario: null);
				}
				response.EnsureSuccessStatusCode();
				RespuestaToken respuestaToken = await response.Content.ReadAsAsync<RespuestaToken>(cancelacion.Token);
				// Both stored tokens are replaced, so the next remembered login sends the newly
				// issued refresh token.
				RegistryHelper.SaveSecretString("AccessToken", respuestaToken.AccessToken);
				RegistryHelper.SaveSecretString("RefreshToken", respuestaToken.RefreshToken);
				return (ok: true, usuario: new Usuario(respuestaToken.AccessToken, respuestaToken.RefreshToken, logger, cancelacion));
			}
			catch
			{
				OlvidarInicioSesion();
				throw;
			}
		}

		/// <summary>
		/// Private, so instances come only from Login or LoginRecordando.
		/// </summary>
		private Usuario(string accessToken, string refreshToken, ILogger logger, Cancelacion cancelacion)
		{
			tokenStore = new TokenStore(accessToken, refreshToken);
			this.cancelacion = cancelacion;
			this.logger = logger;
			// ReadJwtToken only decodes the token; "unique_name" becomes the Name claim type used
			// by ObtenerCadenaAutenticacion and "role" the role type.
			ClaimsIdentity = new ClaimsIdentity(new JwtSecurityTokenHandler().ReadJwtToken(accessToken).Claims, "ejemplo", "unique_name", "role");
			LoggingHandler loggingHandler = new LoggingHandler(delegate (string str)
			{
				// Checked on every call, and logger may be null, in which case nothing is written.
				if (ModoDebug)
				{
					logger?.Debug(str);
				}
			}, null);
			PolicyHandler policyHandler = new PolicyHandler(Policy.WrapAsync<HttpResponseMessage>(retryPolicy, timeoutPolicy), loggingHandler);
			tokenHandler = new TokenHandler(tokenStore, policyHandler);
			HttpClient = new HttpClient(new CustomHandler(tokenHandler))
			{
				Timeout = System.Threading.Timeout.InfiniteTimeSpan
			};
		}

		public async Task<List<Empresa>> ObtenerDatosEmpresasAutorizadas()
		{
			// Sent through the authenticated client; a non-success status throws before the body
			// is read.
			HttpResponseMessage val = await HttpClient.GetAsync(Url.Combine(new string[4] { AppConfiguration.UrlMongo("https://api.servicio.example/mongo"), "api", "Account", "GetEmpresasUsuario" }), cancelacion.Token);
			val.EnsureSuccessStatusCode();
			return await val.Content.ReadAsAsync<List<Empresa>>(cancelacion.Token);
		}

		public async Task<string> RefrescarTokens()
		{
			return await tokenHandler.RefreshTokens();
		}

		public string ObtenerCadenaAutenticacion()
		{
			// Name comes from the token's unique_name claim, so it is null when that claim is
			// missing.
			return LoginUtils.ObtenerCadenaAutenticacion(ClaimsIdentity.Name);
		}

		protected virtual void Dispose(bool disposing)
		{
			// disposedValue makes repeated Dispose calls do nothing after the first.
			if (!disposedValue)
			{
				if (disposing)
				{
					tokenStore.Dispose();
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
		}
	}
}
