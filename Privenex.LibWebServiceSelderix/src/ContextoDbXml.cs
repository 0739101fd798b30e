/*
 * Entity Framework context over the stored XML records and the last-reception record, connecting
 * through the named config entry or a given connection string.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Privenex.LibWebServiceSelderix
{
    public class ContextoDbXml : DbContext
    {
        public ContextoDbXml() : base("name=ContextoDbXml")
        {
            // Passing null turns off the database initializer, so EF neither creates nor checks
            // the schema and the tables must already exist.
            Database.SetInitializer<ContextoDbXml>(null);
        }

        public ContextoDbXml(string ConnectionString) : base(ConnectionString)
        {
            Database.SetInitializer<ContextoDbXml>(null);
        }

        public virtual DbSet<InfoXML> InfosXML { get; set; }
        public virtual DbSet<RegistroAdvertencia> RegistrosAdvertencia { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without pluralizing, tables take the class names, e.g. InfoXML and
            // RegistroAdvertencia.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // Every DateTime maps to SQL datetime, which has a narrower range than .NET DateTime.
            modelBuilder.Properties<DateTime>().Configure(c =>
            {
                c.HasColumnType("datetime");
            });
        }
    }
}
