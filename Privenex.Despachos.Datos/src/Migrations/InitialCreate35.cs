/*
 * Extends the dbo.Despacho table with 30 nullable columns in one Entity Framework 6 migration
 * step, and removes the same columns when the step is rolled back. The class is partial: the
 * designer half supplies the migration Id and the Target model snapshot read from resources, which
 * Entity Framework uses to order this step and compare it with the model. Up must run before Down
 * has anything to drop.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate35 : DbMigration
    {
        /// <summary>
        /// Adds seven string columns and twenty-three DateTime columns. No column sets nullable
        /// false or a default value, so existing rows receive NULL in every new column and the
        /// ALTER statements succeed on a table that already holds data.
        /// </summary>
        public override void Up()
        {
            // String() without a length gives the provider's unbounded string type. Non-null
            // values in EstadoReintegro and the other string columns are not checked against any
            // length limit by the database.
            AddColumn("dbo.Despacho", "EstadoReintegro", c => c.String());
            AddColumn("dbo.Despacho", "FechaCreacionDevolucion", c => c.DateTime());
            // The block that follows holds eleven start and end date pairs, one pair per suffix
            // from PRES through AUTO. Nothing here makes an end date later than its start date.
            // Any such rule must be enforced by the code that writes these columns.
            AddColumn("dbo.Despacho", "FechaInicioBloqueoPRES", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoPRES", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoOPFI", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoOPFI", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoNDFC", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoNDFC", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoOTRO", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoOTRO", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoDENU", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoDENU", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoCIPE", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoCIPE", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoNDRR", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoNDRR", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoBBDD", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoBBDD", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoR325", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoR325", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoDIGI", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoDIGI", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaInicioBloqueoAUTO", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaFinBloqueoAUTO", c => c.DateTime());
            // The last six additions are strings, so their values are stored as text rather than
            // as typed flags or numbers.
            AddColumn("dbo.Despacho", "DecretoFC", c => c.String());
            AddColumn("dbo.Despacho", "DecretoRR", c => c.String());
            AddColumn("dbo.Despacho", "Res15002", c => c.String());
            AddColumn("dbo.Despacho", "Cierre", c => c.String());
            AddColumn("dbo.Despacho", "DigLegajo", c => c.String());
            AddColumn("dbo.Despacho", "BloqAutoReintegros", c => c.String());
        }
        
        /// <summary>
        /// Drops the columns in the reverse of the order in which Up added them. Any values stored
        /// in these 30 columns are lost when this runs.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Despacho", "BloqAutoReintegros");
            DropColumn("dbo.Despacho", "DigLegajo");
            DropColumn("dbo.Despacho", "Cierre");
            DropColumn("dbo.Despacho", "Res15002");
            DropColumn("dbo.Despacho", "DecretoRR");
            DropColumn("dbo.Despacho", "DecretoFC");
            DropColumn("dbo.Despacho", "FechaFinBloqueoAUTO");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoAUTO");
            DropColumn("dbo.Despacho", "FechaFinBloqueoDIGI");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoDIGI");
            DropColumn("dbo.Despacho", "FechaFinBloqueoR325");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoR325");
            DropColumn("dbo.Despacho", "FechaFinBloqueoBBDD");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoBBDD");
            DropColumn("dbo.Despacho", "FechaFinBloqueoNDRR");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoNDRR");
            DropColumn("dbo.Despacho", "FechaFinBloqueoCIPE");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoCIPE");
            DropColumn("dbo.Despacho", "FechaFinBloqueoDENU");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoDENU");
            DropColumn("dbo.Despacho", "FechaFinBloqueoOTRO");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoOTRO");
            DropColumn("dbo.Despacho", "FechaFinBloqueoNDFC");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoNDFC");
            DropColumn("dbo.Despacho", "FechaFinBloqueoOPFI");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoOPFI");
            DropColumn("dbo.Despacho", "FechaFinBloqueoPRES");
            DropColumn("dbo.Despacho", "FechaInicioBloqueoPRES");
            DropColumn("dbo.Despacho", "FechaCreacionDevolucion");
            DropColumn("dbo.Despacho", "EstadoReintegro");
        }
    }
}
