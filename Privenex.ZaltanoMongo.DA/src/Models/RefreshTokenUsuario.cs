/*
 * Records one user session: who logged in, from which IP, the session Id, the access and refresh
 * tokens, when the session started and when the refresh token expires.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class RefreshTokenUsuario
    {
        public int UsuarioId { get; set; }

        public string NombreUsuario { get; set; }

        public string IpUsuario { get; set; }

        public int? NroClientePrivenex { get; set; }

        public string SessionId { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public DateTime? FechaInicioSesion { get; set; }

        public DateTime VencimientoRefreshToken { get; set; }

        public Proyecto? Proyecto { get; set; }
    }
}
