/*
 * Changes the schema of the Rensatix_ tables as one Entity Framework 6 code-based migration. Up
 * adds a nullable FechaTransferido date to each listed table and retypes 69 numeric columns as
 * text; Down restores the earlier column types and drops the dates. The other part of this partial
 * class, in the designer file, supplies the migration Id, which fixes this migration's place in
 * the history, and reads the Target model snapshot from resources. The migrations runner calls Up
 * when moving the database forward past this Id and Down when rolling back below it. Neither
 * method runs SQL itself: each call only queues an operation, and the runner turns the queue into
 * SQL afterward.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate15 : DbMigration
    {
        /// <summary>
        /// Adds a nullable transfer date to sixteen Rensatix_ tables and turns numeric columns into
        /// text. Down must undo every change here with the exact earlier type and nullability, or a
        /// rollback leaves a schema that no longer matches the earlier model.
        /// </summary>
        public override void Up()
        {
            // Each date column is nullable DateTime with no default, so rows that already exist
            // get NULL and the column can be added to tables that hold data. A non-nullable column
            // here would need a default value. Six of these tables (CIB, CPL, DHA, DVD, IMP, SRG)
            // get only this column and no type changes.
            AddColumn("dbo.Rensatix_ART", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_BUL", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_CCM", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_CIB", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_CPL", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_DCN", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_DDT", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_DHA", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_DIB", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_DVD", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_IMP", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_LIT", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_LPP", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_LQA", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_SBT", "FechaTransferido", c => c.DateTime());
            AddColumn("dbo.Rensatix_SRG", "FechaTransferido", c => c.DateTime());
            // String() is given no maximum length and no nullable argument, so each column becomes
            // nullable, unbounded text. The database converts the stored numbers during the ALTER;
            // for example, a double 12.5 becomes the text 12.5.
            AlterColumn("dbo.Rensatix_ART", "QARTDE", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTVALDE", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "QARTUNTAPU", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "QARTUNTDSP", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTMONDSP", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTFOB", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTFOBDOL", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTCANDOL", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTASS", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTFLE", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTAJUDED", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTAJUINC", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTBASIMP", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTBASDIV", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTUNITAR", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTPREOFI", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTCOEFIC", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTINSTMP", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "MARTINSCON", c => c.String());
            AlterColumn("dbo.Rensatix_ART", "QARTVALST", c => c.String());
            // Down shows that these BUL columns were a mix of nullable ints and nullable doubles.
            // Up gives all of them the same text type, so only the text itself now records whether
            // a value is whole or fractional.
            AlterColumn("dbo.Rensatix_BUL", "QBULDSO", c => c.String());
            AlterColumn("dbo.Rensatix_BUL", "QBULUMMBRT", c => c.String());
            AlterColumn("dbo.Rensatix_BUL", "QBULDECLAR", c => c.String());
            AlterColumn("dbo.Rensatix_BUL", "QBULDSP", c => c.String());
            AlterColumn("dbo.Rensatix_BUL", "QBULCANCUM", c => c.String());
            AlterColumn("dbo.Rensatix_BUL", "QBULPESCUM", c => c.String());
            // CCM's two columns were nullable doubles. Rows that hold NULL stay NULL as text, and
            // Down can convert them back.
            AlterColumn("dbo.Rensatix_CCM", "NART", c => c.String());
            AlterColumn("dbo.Rensatix_CCM", "DESARROLLO", c => c.String());
            // In DCN, NDCNVER was a nullable int and the other nine columns were non-nullable
            // doubles.
            AlterColumn("dbo.Rensatix_DCN", "NDCNART", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "NDCNARTAPU", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "NDCNSBTAPU", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "QDCNAPU", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "NDCNORDEN", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "QETI", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "QIIM", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "NDCNVER", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "QDCNRESG", c => c.String());
            AlterColumn("dbo.Rensatix_DCN", "QDCNCONF", c => c.String());
            // DDT has the widest mix of types. CDDTCRPZN2 was a non-nullable int, five Q-prefixed
            // columns were nullable ints, and QDDTPDSBRT and the six M-prefixed columns were
            // non-nullable doubles.
            AlterColumn("dbo.Rensatix_DDT", "CDDTCRPZN2", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTREGSUS", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPROVEN", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPROEMB", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTDPL", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPDSBRT", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "QDDTBULTOS", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTASS", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTFLE", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTFOB", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTSEN", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTBASIMP", c => c.String());
            AlterColumn("dbo.Rensatix_DDT", "MDDTIMPDEV", c => c.String());
            AlterColumn("dbo.Rensatix_DIB", "QDIBCOEFIC", c => c.String());
            // The DIB, LIT, LPP, LQA and SBT columns from here down were all non-nullable doubles.
            // As text they now accept NULL, and Down cannot restore their type while any such NULL
            // remains.
            AlterColumn("dbo.Rensatix_LIT", "MLIT", c => c.String());
            AlterColumn("dbo.Rensatix_LIT", "MLITBOC", c => c.String());
            AlterColumn("dbo.Rensatix_LIT", "MLITSAL", c => c.String());
            AlterColumn("dbo.Rensatix_LPP", "MLPPIMPPAG", c => c.String());
            AlterColumn("dbo.Rensatix_LPP", "MLPPIMPCON", c => c.String());
            AlterColumn("dbo.Rensatix_LQA", "MLQA", c => c.String());
            AlterColumn("dbo.Rensatix_LQA", "MLQABAS", c => c.String());
            AlterColumn("dbo.Rensatix_LQA", "QLQACOEFIC", c => c.String());
            AlterColumn("dbo.Rensatix_LQA", "MLQABOC", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "MSBTFOB", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTDCL", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "MSBTUNITAR", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "QSBTDE", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTDSP", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "MSBTFOBDOL", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTEST", c => c.String());
            AlterColumn("dbo.Rensatix_SBT", "QSBTVALST", c => c.String());
        }
        
        /// <summary>
        /// Runs Up's steps in reverse order: the newest type changes are undone first, and the date
        /// columns are dropped last. Restoring each column makes the database convert every stored
        /// string back to a number. The ALTER fails with a conversion error if a row holds text
        /// that is not a number, such as N/A, or holds NULL in a column restored as non-nullable.
        /// </summary>
        public override void Down()
        {
            // For example, an SBT row whose text reads 12.5 converts back to 12.5. A row that
            // reads N/A, or is NULL, makes this statement fail, because these columns return as
            // non-nullable doubles.
            AlterColumn("dbo.Rensatix_SBT", "QSBTVALST", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTEST", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "MSBTFOBDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "QSBTDE", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "MSBTUNITAR", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "QSBTUNTDCL", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_SBT", "MSBTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LQA", "MLQABOC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LQA", "QLQACOEFIC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LQA", "MLQABAS", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LQA", "MLQA", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LPP", "MLPPIMPCON", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LPP", "MLPPIMPPAG", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LIT", "MLITSAL", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LIT", "MLITBOC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_LIT", "MLIT", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DIB", "QDIBCOEFIC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTIMPDEV", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTBASIMP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTSEN", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTFLE", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "MDDTASS", c => c.Double(nullable: false));
            // Int() with no arguments restores a nullable integer, so NULL values pass. Fractional
            // text does not: 2.5 in QDDTBULTOS fails to convert to int, even though it would fit a
            // double.
            AlterColumn("dbo.Rensatix_DDT", "QDDTBULTOS", c => c.Int());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPDSBRT", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DDT", "QDDTDPL", c => c.Int());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPROEMB", c => c.Int());
            AlterColumn("dbo.Rensatix_DDT", "QDDTPROVEN", c => c.Int());
            AlterColumn("dbo.Rensatix_DDT", "QDDTREGSUS", c => c.Int());
            // CDDTCRPZN2 is the only column restored as a non-nullable int, so every row must hold
            // whole-number text and none may be NULL.
            AlterColumn("dbo.Rensatix_DDT", "CDDTCRPZN2", c => c.Int(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "QDCNCONF", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "QDCNRESG", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "NDCNVER", c => c.Int());
            AlterColumn("dbo.Rensatix_DCN", "QIIM", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "QETI", c => c.Double(nullable: false));
            // NDCNORDEN returns as a non-nullable double, while NDCNVER returns as a nullable int.
            // Whole-number text such as 7 therefore converts to 7.0 here instead of to an integer.
            AlterColumn("dbo.Rensatix_DCN", "NDCNORDEN", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "QDCNAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "NDCNSBTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "NDCNARTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_DCN", "NDCNART", c => c.Double(nullable: false));
            // The CCM and BUL columns return as nullable types (Double() and Int()), so only text
            // that is not a number can block these steps; NULL cannot.
            AlterColumn("dbo.Rensatix_CCM", "DESARROLLO", c => c.Double());
            AlterColumn("dbo.Rensatix_CCM", "NART", c => c.Double());
            AlterColumn("dbo.Rensatix_BUL", "QBULPESCUM", c => c.Double());
            AlterColumn("dbo.Rensatix_BUL", "QBULCANCUM", c => c.Int());
            AlterColumn("dbo.Rensatix_BUL", "QBULDSP", c => c.Int());
            AlterColumn("dbo.Rensatix_BUL", "QBULDECLAR", c => c.Int());
            AlterColumn("dbo.Rensatix_BUL", "QBULUMMBRT", c => c.Double());
            AlterColumn("dbo.Rensatix_BUL", "QBULDSO", c => c.Int());
            AlterColumn("dbo.Rensatix_ART", "QARTVALST", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTINSCON", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTINSTMP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTCOEFIC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTPREOFI", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTUNITAR", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTBASDIV", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTBASIMP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTAJUINC", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTAJUDED", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTFLE", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTASS", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTCANDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTFOBDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTMONDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "QARTUNTDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "QARTUNTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "MARTVALDE", c => c.Double(nullable: false));
            AlterColumn("dbo.Rensatix_ART", "QARTDE", c => c.Double(nullable: false));
            // The date columns are dropped only after all type changes. Dropping them discards
            // every FechaTransferido value. Running Up again re-adds the columns empty, so those
            // values cannot be restored.
            DropColumn("dbo.Rensatix_SRG", "FechaTransferido");
            DropColumn("dbo.Rensatix_SBT", "FechaTransferido");
            DropColumn("dbo.Rensatix_LQA", "FechaTransferido");
            DropColumn("dbo.Rensatix_LPP", "FechaTransferido");
            DropColumn("dbo.Rensatix_LIT", "FechaTransferido");
            DropColumn("dbo.Rensatix_IMP", "FechaTransferido");
            DropColumn("dbo.Rensatix_DVD", "FechaTransferido");
            DropColumn("dbo.Rensatix_DIB", "FechaTransferido");
            DropColumn("dbo.Rensatix_DHA", "FechaTransferido");
            DropColumn("dbo.Rensatix_DDT", "FechaTransferido");
            DropColumn("dbo.Rensatix_DCN", "FechaTransferido");
            DropColumn("dbo.Rensatix_CPL", "FechaTransferido");
            DropColumn("dbo.Rensatix_CIB", "FechaTransferido");
            DropColumn("dbo.Rensatix_CCM", "FechaTransferido");
            DropColumn("dbo.Rensatix_BUL", "FechaTransferido");
            DropColumn("dbo.Rensatix_ART", "FechaTransferido");
        }
    }
}
