// Parte de ZaltanoMongoService: el contador de packing list que usa
// GenerarNumeroPackingList (ZaltanoMongoService.ContadoresAutonumericos.cs).
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Contador "PKGLST" de la empresa dentro de la transaccion, o null si todavia no se numero
        /// ningun packing list.
        /// </summary>
        private async Task<ContadorAutonumerico> ObtenerAutonumericoPackingList(IClientSessionHandle session, string EmpresaId, CancellationToken cancellation)
        {
            var contadores = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
            return await contadores.Find(session, c => c.EmpresaId == EmpresaId && c.Tipo == "PKGLST").FirstOrDefaultAsync(cancellation);
        }
    }
}
