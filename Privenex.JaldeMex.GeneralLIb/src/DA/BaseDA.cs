/*
 * Base for data-access classes. It holds a connection string, the bracketed catalog prefix derived
 * from it, and the attribute types used to pick properties. Its static loaders copy the reader's
 * current row into an object by matching each property name to a column name and skipping DBNull
 * values.
 */
using Dager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.DA
{
    public abstract class BaseDA
    {
        public string ConnectionString { get; set; }
        public string InitialCatalog { get; set; }

        public Type SelectAttribute { get; set; }
        public Type InsertAttribute { get; set; }

        /// <summary>
        /// Null attribute types fall back to Selectable and Insertable. InitialCatalog becomes a
        /// prefix, so Initial Catalog=Sales gives [Sales].[dbo].
        /// </summary>
        protected BaseDA(string ConnectionString, Type SelectAttribute = null,Type InsertAttribute=null)
        {
            this.ConnectionString = ConnectionString;
            this.SelectAttribute = SelectAttribute ?? typeof(Selectable);
            this.InsertAttribute = InsertAttribute ?? typeof(Insertable);
            this.InitialCatalog = GetInitialCatalog(ConnectionString);
        }

        /// <summary>
        /// Leaves every property null, including the attribute types and InitialCatalog.
        /// </summary>
        protected BaseDA()
        {

        }

        private string GetInitialCatalog(string ConnectionString) => DAHelper.GetInitialCatalog(ConnectionString);

        /// <summary>
        /// Fills only properties that carry AttributeType, and the reader must already be
        /// positioned on a row. A null entity is returned unchanged.
        /// </summary>
        public static T LoadByAttribute<T, U>(IDataReader dr, T Entity, U AttributeType)
            where U : Type
        {
            if (Entity == null) return Entity;

            var Props = Entity.
                GetType().
                GetProperties().
                Where(x => Attribute.IsDefined(x, AttributeType));

            foreach (var Prop in Props)
            {
                var name = Prop.Name;
                // A DBNull or null column leaves the property at its current value rather than
                // overwriting it.
                if (Convert.IsDBNull(dr[name]) || dr[name] == null) continue;
                Prop.SetValue(Entity, dr[name].ChangeType(Prop.PropertyType), null);
            }

            return Entity;
        }

        /// <summary>
        /// Same as LoadByAttribute, but it tries every public property, so each one needs a
        /// matching column.
        /// </summary>
        public static T LoadEntity<T>(IDataReader dr, T Entity)
        {
            if (Entity == null) return Entity;
            var Properties = Entity.GetType().GetProperties();

            foreach (var Prop in Properties)
            {
                var name = Prop.Name;
                if (Convert.IsDBNull(dr[name]) || dr[name] == null) continue;
                Prop.SetValue(Entity, dr[name].ChangeType(Prop.PropertyType), null);
            }
            return Entity;

        }

    }
}
