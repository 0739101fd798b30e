/*
 * Two const service base addresses; const values are copied into calling assemblies when those
 * assemblies compile.
 */
namespace Privenex.Zaltano4
{
    public class UrlsZaltano
    {
        public const string Mongo = @"https://api.servicio-aduanero.example/mongo";
        public const string Mantenimiento = @"https://api.servicio-aduanero.example/mongoMant";
    }
}
