/*
 * Entity Framework 6 schema migration that adds 39 new double columns to the
 * dbo.DespachosDesembarco table and can undo that change. Up adds the columns one by one, and Down
 * drops the same 39 names in exact reverse order, so running Up and then Down leaves the table
 * with its prior column set. Each column is declared only with c.Double() and no further options.
 * That makes it a nullable float column with no default value, so existing rows read NULL in every
 * new column until the application writes them.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The migrations runner calls this when moving the database forward past this migration.
        /// Each AddColumn queues one add-column operation, and they run in the order written here.
        /// Because every column is nullable, adding them to a populated table needs no default
        /// value for existing rows.
        /// </summary>
        public override void Up()
        {
            // The first six columns stand alone. The names that follow come in blocks of four that
            // share one prefix and end in Bult, Kg, Dan and Difer.
            AddColumn("dbo.DespachosDesembarco", "CantBultPtoCarga", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "PesoKgPtoCarga", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantReceptora", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "EntregadoA", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantAlmacen", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantCUR", c => c.Double());
            // Eight four-column blocks follow (Falt, Sobr, Dan, Abr, Cor, Inco, Prohib and Sobra),
            // giving 32 columns. Sobr and Sobra are separate prefixes that produce distinct column
            // names, so both sets exist side by side.
            AddColumn("dbo.DespachosDesembarco", "CantFaltBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantFaltKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantFaltDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantFaltDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobrBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobrKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobrDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobrDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantDanBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantDanKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantDanDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantDanDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantAbrBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantAbrKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantAbrDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantAbrDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantCorBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantCorKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantCorDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantCorDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantIncoBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantIncoKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantIncoDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantIncoDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantProhibBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantProhibKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantProhibDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantProhibDifer", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobraBult", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobraKg", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobraDan", c => c.Double());
            AddColumn("dbo.DespachosDesembarco", "CantSobraDifer", c => c.Double());
            // NRP is the 39th and last column and, like the rest, a nullable double. Any column
            // added to Up needs a matching DropColumn in Down, or reverting will leave it behind.
            AddColumn("dbo.DespachosDesembarco", "NRP", c => c.Double());
        }
        
        /// <summary>
        /// Reverts Up by removing every column it added. Values stored in those columns are lost
        /// and do not come back if Up is run again.
        /// </summary>
        public override void Down()
        {
            // Drops run from the last column added to the first, mirroring Up so that each change
            // is undone in reverse order.
            DropColumn("dbo.DespachosDesembarco", "NRP");
            DropColumn("dbo.DespachosDesembarco", "CantSobraDifer");
            DropColumn("dbo.DespachosDesembarco", "CantSobraDan");
            DropColumn("dbo.DespachosDesembarco", "CantSobraKg");
            DropColumn("dbo.DespachosDesembarco", "CantSobraBult");
            DropColumn("dbo.DespachosDesembarco", "CantProhibDifer");
            DropColumn("dbo.DespachosDesembarco", "CantProhibDan");
            DropColumn("dbo.DespachosDesembarco", "CantProhibKg");
            DropColumn("dbo.DespachosDesembarco", "CantProhibBult");
            DropColumn("dbo.DespachosDesembarco", "CantIncoDifer");
            DropColumn("dbo.DespachosDesembarco", "CantIncoDan");
            DropColumn("dbo.DespachosDesembarco", "CantIncoKg");
            DropColumn("dbo.DespachosDesembarco", "CantIncoBult");
            DropColumn("dbo.DespachosDesembarco", "CantCorDifer");
            DropColumn("dbo.DespachosDesembarco", "CantCorDan");
            DropColumn("dbo.DespachosDesembarco", "CantCorKg");
            DropColumn("dbo.DespachosDesembarco", "CantCorBult");
            DropColumn("dbo.DespachosDesembarco", "CantAbrDifer");
            DropColumn("dbo.DespachosDesembarco", "CantAbrDan");
            DropColumn("dbo.DespachosDesembarco", "CantAbrKg");
            DropColumn("dbo.DespachosDesembarco", "CantAbrBult");
            DropColumn("dbo.DespachosDesembarco", "CantDanDifer");
            DropColumn("dbo.DespachosDesembarco", "CantDanDan");
            DropColumn("dbo.DespachosDesembarco", "CantDanKg");
            DropColumn("dbo.DespachosDesembarco", "CantDanBult");
            DropColumn("dbo.DespachosDesembarco", "CantSobrDifer");
            DropColumn("dbo.DespachosDesembarco", "CantSobrDan");
            DropColumn("dbo.DespachosDesembarco", "CantSobrKg");
            DropColumn("dbo.DespachosDesembarco", "CantSobrBult");
            DropColumn("dbo.DespachosDesembarco", "CantFaltDifer");
            DropColumn("dbo.DespachosDesembarco", "CantFaltDan");
            DropColumn("dbo.DespachosDesembarco", "CantFaltKg");
            DropColumn("dbo.DespachosDesembarco", "CantFaltBult");
            DropColumn("dbo.DespachosDesembarco", "CantCUR");
            DropColumn("dbo.DespachosDesembarco", "CantAlmacen");
            DropColumn("dbo.DespachosDesembarco", "EntregadoA");
            DropColumn("dbo.DespachosDesembarco", "CantReceptora");
            DropColumn("dbo.DespachosDesembarco", "PesoKgPtoCarga");
            // After this final drop the table holds none of the 39 columns that Up introduced.
            DropColumn("dbo.DespachosDesembarco", "CantBultPtoCarga");
        }
    }
}
