/*
 * Migration that adds a required Boolean flag to DespachoPendienteAFIP and eight price, FOB
 * amount, quantity and product-description columns to Item_Subitems. Down removes exactly those
 * columns.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate44 : DbMigration
    {
        public override void Up()
        {
            // This column is non-nullable, so existing rows must receive a value when it is added.
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaItems", c => c.Boolean(nullable: false));
            // Every Item_Subitems column added here is nullable, so existing subitems get NULL and
            // need no default. The string columns have no length limit.
            AddColumn("dbo.Item_Subitems", "PrecioUnitarioDolar", c => c.Double());
            AddColumn("dbo.Item_Subitems", "MontoFobDolar", c => c.Double());
            AddColumn("dbo.Item_Subitems", "MontoFOB", c => c.Double());
            AddColumn("dbo.Item_Subitems", "MarcaModeloVersion", c => c.String());
            AddColumn("dbo.Item_Subitems", "CodigoProducto", c => c.String());
            AddColumn("dbo.Item_Subitems", "CantidadUniDereEspecif", c => c.String());
            AddColumn("dbo.Item_Subitems", "CantidadEstadistica", c => c.Double());
            AddColumn("dbo.Item_Subitems", "CantidadDeclarada", c => c.Double());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse of the Up order, ending with the flag that Up
            // added first.
            DropColumn("dbo.Item_Subitems", "CantidadDeclarada");
            DropColumn("dbo.Item_Subitems", "CantidadEstadistica");
            DropColumn("dbo.Item_Subitems", "CantidadUniDereEspecif");
            DropColumn("dbo.Item_Subitems", "CodigoProducto");
            DropColumn("dbo.Item_Subitems", "MarcaModeloVersion");
            DropColumn("dbo.Item_Subitems", "MontoFOB");
            DropColumn("dbo.Item_Subitems", "MontoFobDolar");
            DropColumn("dbo.Item_Subitems", "PrecioUnitarioDolar");
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaItems");
        }
    }
}
