/*
 * Entity Framework migration that creates the dbo.Rensatix_IEXTS table on Up and drops it on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate6 : DbMigration
    {
        public override void Up()
        {
            // ID is the only non-nullable column and the identity primary key; every string column
            // is nullable with no length limit, and FOFIC starts as a nullable DateTime.
            CreateTable(
                "dbo.Rensatix_IEXTS",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        OFIC = c.String(),
                        COD = c.String(),
                        BOD = c.String(),
                        E_B = c.String(),
                        DLQTNT = c.String(),
                        CD_ESP = c.String(),
                        FOFIC = c.DateTime(),
                        USRID = c.String(),
                        NO_USR = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Rensatix_IEXTS");
        }
    }
}
