/*
 * Configures Entity Framework code-based migrations for DespachosContext, turning on automatic
 * migrations and leaving seeding empty, so updates insert no data.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    using Privenex.Despachos.Datos;


    internal sealed class Configuration : DbMigrationsConfiguration<Privenex.Despachos.Datos.DespachosContext>
    {
        public Configuration()
        {
            // Lets an update apply schema changes inferred from the model even when no explicit
            // migration class describes them.
            AutomaticMigrationsEnabled = true;
        }

        protected override void Seed(Privenex.Despachos.Datos.DespachosContext context)
        {
        }
    }
}
