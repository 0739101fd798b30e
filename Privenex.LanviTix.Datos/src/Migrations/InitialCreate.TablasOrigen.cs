/*
 * Defines the schema migration that creates four tables and can remove them again: Documentos,
 * TablaLlaveOrigenPosicions, TablaLlaveOrigens and TablaOrigens. The Entity Framework migrator
 * calls Up to apply the migration and Down to revert it. The metadata half of this partial class
 * supplies the migration Id and the Target model. Only TablaLlaveOrigens references another table,
 * so the ordering rules in Down revolve around that one foreign key.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration
    {
        /// <summary>
        /// Each CreateTable call queues a schema operation that the migrator executes. Every Id
        /// column is an identity column, so the database generates Id values and inserts must not
        /// supply them.
        /// </summary>
        public override void Up()
        {
            // Apart from Id, every column here is optional: the A-prefixed columns, STOR_ID and
            // COMPANY_ID are c.String() calls with no length or nullable argument, so each becomes
            // a nullable string column of unbounded length. CargadoCoveB is a nullable DateTime,
            // so a row can exist before that value is known. Editing this list does not change
            // databases that have already applied this migration; a column change needs a new
            // migration.
            CreateTable(
                "dbo.Documentos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        A00100 = c.String(),
                        A00101 = c.String(),
                        A00102 = c.String(),
                        A00103 = c.String(),
                        A00104 = c.String(),
                        A00105 = c.String(),
                        A00106 = c.String(),
                        A00107 = c.String(),
                        A00108 = c.String(),
                        A00109 = c.String(),
                        A00110 = c.String(),
                        A00111 = c.String(),
                        A00112 = c.String(),
                        A00113 = c.String(),
                        A00200 = c.String(),
                        A00201 = c.String(),
                        A00202 = c.String(),
                        A00203 = c.String(),
                        A00300 = c.String(),
                        A00301 = c.String(),
                        A00500 = c.String(),
                        A00501 = c.String(),
                        A00502 = c.String(),
                        A00503 = c.String(),
                        A00504 = c.String(),
                        A00505 = c.String(),
                        A00506 = c.String(),
                        A00507 = c.String(),
                        A00508 = c.String(),
                        A00509 = c.String(),
                        A00510 = c.String(),
                        A00512 = c.String(),
                        A00513 = c.String(),
                        A00514 = c.String(),
                        A00515 = c.String(),
                        A00516 = c.String(),
                        A00517 = c.String(),
                        A00552 = c.String(),
                        A00554 = c.String(),
                        A00555 = c.String(),
                        A00557 = c.String(),
                        A00558 = c.String(),
                        A00559 = c.String(),
                        A00560 = c.String(),
                        A00561 = c.String(),
                        A00562 = c.String(),
                        A00563 = c.String(),
                        A00564 = c.String(),
                        A00565 = c.String(),
                        A00566 = c.String(),
                        A00567 = c.String(),
                        A00568 = c.String(),
                        A00569 = c.String(),
                        A00570 = c.String(),
                        A00571 = c.String(),
                        A02600 = c.String(),
                        A02601 = c.String(),
                        A02602 = c.String(),
                        A02603 = c.String(),
                        A02604 = c.String(),
                        A02605 = c.String(),
                        A02609 = c.String(),
                        A02610 = c.String(),
                        A02611 = c.String(),
                        A02612 = c.String(),
                        A02618 = c.String(),
                        A02619 = c.String(),
                        A02620 = c.String(),
                        A02621 = c.String(),
                        A02622 = c.String(),
                        A02623 = c.String(),
                        A02624 = c.String(),
                        A02625 = c.String(),
                        A02626 = c.String(),
                        A02629 = c.String(),
                        A02630 = c.String(),
                        A02631 = c.String(),
                        A02632 = c.String(),
                        A02633 = c.String(),
                        A02634 = c.String(),
                        A02635 = c.String(),
                        A02636 = c.String(),
                        A02637 = c.String(),
                        A02638 = c.String(),
                        A02639 = c.String(),
                        A02640 = c.String(),
                        A02641 = c.String(),
                        A02647 = c.String(),
                        A02648 = c.String(),
                        A02649 = c.String(),
                        A02650 = c.String(),
                        A02651 = c.String(),
                        A02652 = c.String(),
                        A02653 = c.String(),
                        A02654 = c.String(),
                        A02655 = c.String(),
                        A02656 = c.String(),
                        A02657 = c.String(),
                        A02658 = c.String(),
                        A02659 = c.String(),
                        A02660 = c.String(),
                        A02661 = c.String(),
                        A02662 = c.String(),
                        A02663 = c.String(),
                        A02664 = c.String(),
                        A02665 = c.String(),
                        A02666 = c.String(),
                        A02667 = c.String(),
                        A02668 = c.String(),
                        A02669 = c.String(),
                        A02670 = c.String(),
                        A02671 = c.String(),
                        A02672 = c.String(),
                        A02673 = c.String(),
                        A02674 = c.String(),
                        A02675 = c.String(),
                        A02950 = c.String(),
                        A02951 = c.String(),
                        A02952 = c.String(),
                        A02953 = c.String(),
                        A02955 = c.String(),
                        A99100 = c.String(),
                        A99101 = c.String(),
                        A99102 = c.String(),
                        A99103 = c.String(),
                        A99104 = c.String(),
                        A99105 = c.String(),
                        A99106 = c.String(),
                        A99107 = c.String(),
                        A99108 = c.String(),
                        A99109 = c.String(),
                        A99110 = c.String(),
                        A99200 = c.String(),
                        A99201 = c.String(),
                        A99202 = c.String(),
                        A99203 = c.String(),
                        A99204 = c.String(),
                        A99205 = c.String(),
                        A99206 = c.String(),
                        A99207 = c.String(),
                        A99208 = c.String(),
                        A99209 = c.String(),
                        A99210 = c.String(),
                        A99211 = c.String(),
                        A99212 = c.String(),
                        A99213 = c.String(),
                        A99214 = c.String(),
                        CargadoCoveB = c.DateTime(),
                        STOR_ID = c.String(),
                        COMPANY_ID = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            // No foreign key or index is defined here, so rows in this table are independent of
            // the other three tables. Valor is declared non-nullable, so the database rejects rows
            // without it.
            CreateTable(
                "dbo.TablaLlaveOrigenPosicions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        Valor = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            // TablaOrigenId links each row to a parent TablaOrigens row. With cascadeDelete set,
            // deleting a TablaOrigens row also deletes every key row that points at it. The Index
            // on TablaOrigenId is the one Down removes by column name.
            CreateTable(
                "dbo.TablaLlaveOrigens",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        Valor = c.Int(nullable: false),
                        LongitudID = c.Int(nullable: false),
                        TablaOrigenId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TablaOrigens", t => t.TablaOrigenId, cascadeDelete: true)
                .Index(t => t.TablaOrigenId);
            
            // TablaOrigens is the parent side of the TablaLlaveOrigens relationship. Formato is a
            // non-nullable int, so every row must carry a value for it.
            CreateTable(
                "dbo.TablaOrigens",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        Formato = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        /// <summary>
        /// Down reverts Up, and its operations run in the order written. The dependent pieces are
        /// removed first so that the drops of the tables they reference can succeed.
        /// </summary>
        public override void Down()
        {
            // The constraint is named by dependent table, column and principal table. It has to be
            // dropped before TablaOrigens, because the database refuses to drop a table that a
            // foreign key still references.
            DropForeignKey("dbo.TablaLlaveOrigens", "TablaOrigenId", "dbo.TablaOrigens");
            // The index is identified by its column list, which must match the TablaOrigenId index
            // that Up created through .Index.
            DropIndex("dbo.TablaLlaveOrigens", new[] { "TablaOrigenId" });
            // Once the foreign key is gone, the table drops no longer depend on each other.
            // TablaOrigens can therefore be dropped before TablaLlaveOrigens even though the child
            // table still holds the TablaOrigenId column.
            DropTable("dbo.TablaOrigens");
            DropTable("dbo.TablaLlaveOrigens");
            DropTable("dbo.TablaLlaveOrigenPosicions");
            // Documentos has no relationships, so dropping it last carries no ordering
            // requirement. All of its document data is lost when this runs.
            DropTable("dbo.Documentos");
        }
    }
}
