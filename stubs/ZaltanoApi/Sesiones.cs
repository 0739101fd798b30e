// Stands in for the Zaltano "mongo" Web API server: its sign-in part. Users and companies come from a small JSON file
// (usuarios.json); the access token is a JWT signed with HS256 carrying the claims the client (035 Usuario) reads:
// nameid, unique_name, role, NroClientePrivenex, EmpresaId (one per company) and SessionId (012's lock and session key).
// The refresh tokens are kept by 012 (ZaltanoAdminService.AgregarAccessToken / GetRefreshToken / ReemplazarTokens).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;

namespace ZaltanoApiStandIn
{
    public sealed class Sesiones
    {
        public class UsuarioZaltano
        {
            public int Id { get; set; }
            public string Nombre { get; set; }
            public string Password { get; set; }
            public int NroClientePrivenex { get; set; }
            public List<string> Roles { get; set; } = new List<string>();
            public List<string> Empresas { get; set; } = new List<string>();
            public string EmpresaPorDefecto { get; set; }
        }

        public class EmpresaZaltano
        {
            public string CUIT { get; set; }
            public string Nombre { get; set; }
            public int NroClientePrivenex { get; set; }
        }

        class ArchivoUsuarios
        {
            public List<EmpresaZaltano> Empresas { get; set; } = new List<EmpresaZaltano>();
            public List<UsuarioZaltano> Usuarios { get; set; } = new List<UsuarioZaltano>();
        }

        const string Emisor = "ZaltanoApi", Audiencia = "Zaltano";
        readonly ArchivoUsuarios datos;
        readonly SymmetricSecurityKey clave;
        readonly JwtSecurityTokenHandler manejador = new JwtSecurityTokenHandler();
        // Access tokens de sesiones cerradas (Account/LogOut): 012 CerrarSesion devuelve los que hay que bloquear.
        readonly ConcurrentDictionary<string, byte> revocados = new ConcurrentDictionary<string, byte>();

        public TimeSpan DuracionAcceso { get; }
        public TimeSpan DuracionRefresh { get; }

        public Sesiones(string archivoUsuarios, string claveFirma, TimeSpan duracionAcceso, TimeSpan duracionRefresh)
        {
            datos = JsonConvert.DeserializeObject<ArchivoUsuarios>(File.ReadAllText(archivoUsuarios));
            clave = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(claveFirma));
            DuracionAcceso = duracionAcceso;
            DuracionRefresh = duracionRefresh;
        }

        public UsuarioZaltano Buscar(string nombre, string password)
        {
            return datos.Usuarios.FirstOrDefault(u => string.Equals(u.Nombre, nombre, StringComparison.OrdinalIgnoreCase) && u.Password == password);
        }

        public UsuarioZaltano BuscarPorId(int id) => datos.Usuarios.FirstOrDefault(u => u.Id == id);

        /// <summary>Par nuevo de tokens: el access token (JWT) y un refresh token opaco.</summary>
        public (string AccessToken, string RefreshToken) Emitir(UsuarioZaltano usuario, string sessionId)
        {
            var claims = new List<Claim>
            {
                new Claim("nameid", usuario.Id.ToString()),
                new Claim("unique_name", usuario.Nombre),
                new Claim("NroClientePrivenex", usuario.NroClientePrivenex.ToString()),
                new Claim("SessionId", sessionId),
                new Claim("jti", Guid.NewGuid().ToString("N"))
            };
            claims.AddRange(usuario.Roles.Select(r => new Claim("role", r)));
            claims.AddRange(usuario.Empresas.Select(e => new Claim("EmpresaId", e)));
            var ahora = DateTime.UtcNow;
            var token = new JwtSecurityToken(Emisor, Audiencia, claims, ahora, ahora + DuracionAcceso,
                new SigningCredentials(clave, SecurityAlgorithms.HmacSha256));
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(bytes); }
            return (manejador.WriteToken(token), Convert.ToBase64String(bytes));
        }

        /// <summary>El usuario del token, o null si la firma no vale, venció (cuando se controla) o la sesión se cerró.</summary>
        public ClaimsPrincipal Validar(string token, bool controlarVencimiento = true)
        {
            if (string.IsNullOrWhiteSpace(token) || revocados.ContainsKey(token)) return null;
            try
            {
                return manejador.ValidateToken(token, new TokenValidationParameters
                {
                    ValidIssuer = Emisor,
                    ValidAudience = Audiencia,
                    IssuerSigningKey = clave,
                    ValidateLifetime = controlarVencimiento,
                    ClockSkew = TimeSpan.FromSeconds(30)
                }, out _);
            }
            catch (Exception ex) when (ex is SecurityTokenException || ex is ArgumentException)
            {
                return null;
            }
        }

        public void Revocar(IEnumerable<string> tokens)
        {
            foreach (var t in tokens ?? Enumerable.Empty<string>()) revocados.TryAdd(t, 0);
        }

        /// <summary>Las empresas (claims EmpresaId) del usuario, con los datos del archivo.</summary>
        public List<object> EmpresasDe(ClaimsPrincipal usuario)
        {
            var u = BuscarPorId(int.Parse(usuario.FindFirst(ClaimTypes.NameIdentifier).Value));
            return usuario.FindAll("EmpresaId").Select(c => c.Value).Select(cuit =>
            {
                var e = datos.Empresas.FirstOrDefault(x => x.CUIT == cuit);
                return (object)new
                {
                    Nombre = e?.Nombre ?? cuit,
                    CUIT = cuit,
                    NroClientePrivenex = e?.NroClientePrivenex ?? u?.NroClientePrivenex ?? 0,
                    PorDefecto = u?.EmpresaPorDefecto == cuit
                };
            }).ToList();
        }
    }
}
