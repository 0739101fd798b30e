/*
 * Entity Framework context for operations, their SYDELIA data and their errors, opened on the
 * connection string each data-access call passes in.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace privenex.simi.cliente.DA
{
    internal class ContextoDBCliente : DbContext
    {
        public ContextoDBCliente(string ConnectionString)
            : base(ConnectionString)
        {
            // A null initializer leaves the existing database schema untouched.
            Database.SetInitializer<ContextoDBCliente>(null);
        }

        public DbSet<Operacion> Operaciones { get; set; }
        public DbSet<DatosSYDELIA> DatosSYDELIA { get; set; }
        public DbSet<Error> Errores { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tables keep the singular class names.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
