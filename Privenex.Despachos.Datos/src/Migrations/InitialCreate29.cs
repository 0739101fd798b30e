/*
 * An Entity Framework 6 code-based migration that adds fourteen string columns to
 * dbo.Item_Cancelaciones in Up and removes the same columns in Down. Down drops them in the
 * reverse order of Up, so each step undoes one step of Up.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate29 : DbMigration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this migration. Existing rows receive
        /// NULL in every new column, because no default value is given.
        /// </summary>
        public override void Up()
        {
            // c.String() with no length or nullability arguments yields a nullable, unbounded
            // string column.
            AddColumn("dbo.Item_Cancelaciones", "DeclaracionCancelada", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "CDCNBUR", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "CDCNETA", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "DDCNETA", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "FormatoRensatix", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "ExpedienteTipificacion", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "QETI", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "QIIM", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "CDCNPOST", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "IDCNCTC", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "NDCNVER", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "CDCNIREV", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "QDCNRESG", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "QDCNCONF", c => c.String());
        }
        
        /// <summary>
        /// Reverts Up by dropping every added column, which discards any data stored in them.
        /// </summary>
        public override void Down()
        {
            // The drop order mirrors the add order in Up.
            DropColumn("dbo.Item_Cancelaciones", "QDCNCONF");
            DropColumn("dbo.Item_Cancelaciones", "QDCNRESG");
            DropColumn("dbo.Item_Cancelaciones", "CDCNIREV");
            DropColumn("dbo.Item_Cancelaciones", "NDCNVER");
            DropColumn("dbo.Item_Cancelaciones", "IDCNCTC");
            DropColumn("dbo.Item_Cancelaciones", "CDCNPOST");
            DropColumn("dbo.Item_Cancelaciones", "QIIM");
            DropColumn("dbo.Item_Cancelaciones", "QETI");
            DropColumn("dbo.Item_Cancelaciones", "ExpedienteTipificacion");
            DropColumn("dbo.Item_Cancelaciones", "FormatoRensatix");
            DropColumn("dbo.Item_Cancelaciones", "DDCNETA");
            DropColumn("dbo.Item_Cancelaciones", "CDCNETA");
            DropColumn("dbo.Item_Cancelaciones", "CDCNBUR");
            DropColumn("dbo.Item_Cancelaciones", "DeclaracionCancelada");
        }
    }
}
