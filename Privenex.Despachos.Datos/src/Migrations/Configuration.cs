/*
 * Sets up Entity Framework migrations for PrivenexDBContext; schema changes come only from
 * explicit migration classes, and no seed data is added.
 */
using Privenex.Despachos.Datos.Persistence.Proxy;
using System.Data.Entity.Migrations;

namespace Privenex.Despachos.Datos.Migrations
{
    internal sealed class Configuration : DbMigrationsConfiguration<Privenex.Despachos.Datos.Persistence.Proxy.PrivenexDBContext>
    {
        public Configuration()
        {
            // With this off, a model change that has no matching migration class stops the
            // database update instead of altering the schema.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(Privenex.Despachos.Datos.Persistence.Proxy.PrivenexDBContext context)
        {
        }
    }
}
