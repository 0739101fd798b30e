using Privenex.Coordinador.Interfaces.Models;
using System.Data.SqlClient;

namespace Privenex.Coordinador.Interfaces.Shared
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Includes the provided users virtual machines
        /// </summary>
        /// <param name="Me"></param>
        /// <param name="DB"></param>
        /// <returns></returns>
        public static User IncludeMachines(this User Me, CoordinadorDb DB)
        {
            // Replaces any list already on the user with what is stored in the database.
            Me.VirtualMachines = DB.GetUserMachines(Me.Id);
            return Me;
        }

        /// <summary>
        /// Includes the provided users services
        /// </summary>
        /// <param name="Me"></param>
        /// <param name="DB"></param>
        /// <returns></returns>
        public static User IncludeServices(this User Me, CoordinadorDb DB)
        {
            Me.Services = DB.GetUserServices(Me.Id);
            return Me;
        }

        /// <summary>
        /// Includes all the users attributes
        /// </summary>
        /// <param name="Me"></param>
        /// <param name="DB"></param>
        /// <returns></returns>
        public static User IncludeAll(this User Me, CoordinadorDb DB)
        {
            // Services load before machines; each call opens its own connection.
            IncludeServices(Me, DB);
            IncludeMachines(Me, DB);
            return Me;
        }

        /// <summary>
        /// Is capable of adding DBNulls to SQL Parameter Collections
        /// </summary>
        /// <param name="Collection"></param>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        public static void AddWithNullableValue(this SqlParameterCollection Collection, string parameterName, object value)
        {
            // AddWithValue with null would leave the parameter unset, so null is sent as
            // DBNull.Value.
            if (value == null) Collection.AddWithValue(parameterName, System.DBNull.Value);
            else Collection.AddWithValue(parameterName, value);
        }
    }
}
