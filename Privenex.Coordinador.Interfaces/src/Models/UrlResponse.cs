using System;

namespace Privenex.Coordinador.Interfaces.Models
{
    /// <summary>
    /// Answer of the Coordinador API when a session is opened on a machine: the URL to reach it,
    /// the session token and the seconds to wait before the machine is ready.
    /// </summary>
    public class UrlResponse
    {
        public Uri Url { get; set; }

        public string Token { get; set; }

        public int AccessDelaySeconds { get; set; }
    }
}
