/*
 * Adds a nullable TransferidoDespacho datetime column to Despacho_BeneficioReintegro, matching the
 * column of the same name added to two other tables, and Down drops it again.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate39 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Despacho_BeneficioReintegro", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Despacho_BeneficioReintegro", "TransferidoDespacho");
        }
    }
}
