using System.Linq;
using Dapper;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class DapperExtensions
    {
        /// <summary>
        /// Un parametro por propiedad publica de la entidad (mismo nombre), salvo las de ignoreParameters.
        /// </summary>
        public static DynamicParameters AsDynamicParameters(this object Entity, string[] ignoreParameters = null)
        {
            var parametros = new DynamicParameters();
            foreach (var prop in Entity.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                if (ignoreParameters != null && ignoreParameters.Contains(prop.Name)) continue;
                parametros.Add(prop.Name, prop.GetValue(Entity, null));
            }
            return parametros;
        }
    }
}
