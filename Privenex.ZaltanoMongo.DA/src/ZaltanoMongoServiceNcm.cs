// Parte de ZaltanoMongoService: validacion de posiciones NCM que
// usan las altas de subitems, los reemplazos de NCM, los reportes y ZaltanoAdminService.CopiarNcm.
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Una posicion valida tiene la forma "dddd.dd.dd.dddL" (15 caracteres, por ejemplo
        /// "8471.30.12.000A"): parte1 = "dddd.dd.dd" (m001), parte2 = "ddd" (m002) y parte3 = la letra
        /// final (m003), tal como se arma POSICION_ARANCELARIA en ZaltanoAdminService.InsertNcmYSufijos.
        /// </summary>
        public static (bool valido, string parte1, string parte2, string parte3) FormatoValidoNCM(string ncm)
        {
            if (ncm == null || ncm.Length != 15 || ncm[4] != '.' || ncm[7] != '.' || ncm[10] != '.')
            {
                return (false, null, null, null);
            }
            if (ncm.Substring(0, 14).Replace(".", "").Any(c => !char.IsDigit(c)) || !char.IsLetter(ncm[14]))
            {
                return (false, null, null, null);
            }
            return (true, ncm.Substring(0, 10), ncm.Substring(11, 3), ncm.Substring(14, 1));
        }

        /// <summary>
        /// Devuelve la posicion del nomenclador, o null si el formato no es valido o la posicion no existe.
        /// </summary>
        private async Task<Ncm> ValidarNCM(string ncm, CancellationToken CancelToken)
        {
            if (!FormatoValidoNCM(ncm).valido)
            {
                return null;
            }
            var ncms = await db.GetCollectionFromType<Ncm>();
            return await ncms.Find(n => n.POSICION_ARANCELARIA == ncm).FirstOrDefaultAsync(CancelToken);
        }
    }
}
