/*
 * Configures Entity Framework migrations for the context with automatic migrations off, so schema
 * changes come only from explicit migration classes.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<Datos.LanviTixContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(Datos.LanviTixContext context)
        {
        }
    }
}
