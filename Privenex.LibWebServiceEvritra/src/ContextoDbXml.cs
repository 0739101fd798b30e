/*
 * An Entity Framework context with three tables: received XML records, XML processing errors and a
 * warning record that holds the last reception time. Database initialization is turned off in both
 * constructors, so the schema must already exist and is never created or checked. Table names
 * follow the class names unpluralized, and every DateTime property maps to a datetime column.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Privenex.LibWebServiceEvritra
{
    public class ContextoDbXml : DbContext
    {
        /// <summary>
        /// "name=" makes Entity Framework look up a connection string with this name in the
        /// application config file.
        /// </summary>
        public ContextoDbXml()
            : base("name=ContextoDbXml")
        {
            Database.SetInitializer<ContextoDbXml>(null);
        }

        public ContextoDbXml(string ConnectionString)
            : base(ConnectionString)
        {
            Database.SetInitializer<ContextoDbXml>(null);
        }

        public virtual DbSet<InfoXML> InfosXml { get; set; }
        public virtual DbSet<RegistroAdvertencia> RegistrosAdvertencia { get; set; }
        public virtual DbSet<ErrorXML> ErroresXml { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, tables would be looked up under pluralized names instead of InfoXML,
            // ErrorXML and RegistroAdvertencia.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            modelBuilder
                .Properties<System.DateTime>()
                .Configure(c => c.HasColumnType("datetime"));
        }
    }
}
