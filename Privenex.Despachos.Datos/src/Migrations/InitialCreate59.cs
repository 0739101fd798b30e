/*
 * Defines a migration whose Up changes nothing, while Down adds eight string columns to
 * dbo.Despacho. Five of the columns carry the Sydelia suffix and three carry the Prorroga suffix,
 * so reverting past this migration puts these columns on the table.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate59 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
            // No nullable flag is set, so each column allows NULL and existing rows get NULL in
            // it. The maxLength bounds the column, here to 50 characters.
            AddColumn("dbo.Despacho", "AnexarComprobanteSydeliaSolicitudContacto", c => c.String(maxLength: 50));
            AddColumn("dbo.Despacho", "MensajeSydeliaSolicitudContacto", c => c.String(maxLength: 500));
            AddColumn("dbo.Despacho", "ObservacionesSydeliaSolicitudContacto", c => c.String(maxLength: 300));
            AddColumn("dbo.Despacho", "CUDAPSydeliaSolicitudContacto", c => c.String(maxLength: 150));
            AddColumn("dbo.Despacho", "TramiteSydeliaSolicitudContacto", c => c.String(maxLength: 50));
            // The Prorroga group follows the same pattern with its own lengths of 300, 150 and 50.
            AddColumn("dbo.Despacho", "ObservacionesProrrogaSolicitudContacto", c => c.String(maxLength: 300));
            AddColumn("dbo.Despacho", "EstadoProrrogaSolicitudContacto", c => c.String(maxLength: 150));
            AddColumn("dbo.Despacho", "TramiteProrrogaSolicitudContacto", c => c.String(maxLength: 50));
        }
    }
}
