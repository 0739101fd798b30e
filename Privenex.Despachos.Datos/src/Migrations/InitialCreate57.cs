/*
 * Schema migration that adds four nullable date-time columns to dbo.CuitLoginMOA, as start and end
 * pairs for items and subitems, and two nullable string columns to dbo.Item_Subitems; Down drops
 * all six.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate57 : DbMigration
    {
        public override void Up()
        {
            // Each date pair starts NULL on existing rows, since no default or non-null constraint
            // is set.
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaItemsInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaItemsFin", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaSubItemsInicio", c => c.DateTime());
            AddColumn("dbo.CuitLoginMOA", "FechaConsultaSubItemsFin", c => c.DateTime());
            AddColumn("dbo.Item_Subitems", "CodigoUnidadDeclarada", c => c.String());
            AddColumn("dbo.Item_Subitems", "CodigoUnidadEstadistica", c => c.String());
        }
        
        public override void Down()
        {
            // Drops run in reverse order of the adds in Up.
            DropColumn("dbo.Item_Subitems", "CodigoUnidadEstadistica");
            DropColumn("dbo.Item_Subitems", "CodigoUnidadDeclarada");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaSubItemsFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaSubItemsInicio");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaItemsFin");
            DropColumn("dbo.CuitLoginMOA", "FechaConsultaItemsInicio");
        }
    }
}
