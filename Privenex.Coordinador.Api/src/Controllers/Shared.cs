/*
 * Static fields hold one database reference and two service references, shared process-wide rather
 * than per instance.
 */
using Privenex.Coordinador.Interfaces;
using Privenex.Coordinador.Interfaces.Shared;
using System.Web;

namespace Privenex.Coordinador.Api.Controllers
{
    public class Shared
    {
        /// <summary>
        /// Null until assigned; every reader sees the same object.
        /// </summary>
        public static CoordinadorDb Db;
        public static IVmService VmService;
        public static ITokenService TokenService;
    }
}
