/*
 * Relaxes a fixed set of numeric and date columns across the LanviTix tables, from required to
 * nullable, without changing their data types. Each Double column stays Double, each Int stays
 * Int, and each DateTime stays DateTime. Up performs the change, and Down reverses it column by
 * column in exactly the opposite order. The other half of this partial class supplies the
 * migration Id and a Target model read from resources, so Entity Framework can place this step in
 * its history and compare the model. Every statement is an independent ALTER COLUMN on one table.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate12 : DbMigration
    {
        /// <summary>
        /// Applies the migration by restating each listed column with its existing type but no
        /// nullable flag, which Entity Framework scaffolds as a nullable column. Existing values
        /// are untouched, since only the NOT NULL constraint goes away. A column left out of this
        /// list keeps its current nullability even if the model treats it as optional.
        /// </summary>
        public override void Up()
        {
            // LanviTix_ART holds the largest group, 23 columns, all Double. After this step any of
            // them may be stored as NULL, so code that reads these values must accept a missing
            // value instead of assuming zero.
            AlterColumn("dbo.LanviTix_ART", "QARTKGRNET", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDCL", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTEST", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTDE", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTVALDE", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTAPU", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDSP", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTMONDSP", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTFOB", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTFOBDOL", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTCANDOL", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTASS", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTFLE", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTAJUDED", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTAJUINC", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTBASIMP", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTBASDIV", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTUNITAR", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTPREOFI", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTCOEFIC", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTINSTMP", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "MARTINSCON", c => c.Double());
            AlterColumn("dbo.LanviTix_ART", "QARTVALST", c => c.Double());
            // LanviTix_BUL mixes types: QBULUMMBRT and QBULPESCUM remain Double, while QBULDECLAR,
            // QBULDSP and QBULCANCUM remain Int. Only nullability changes here.
            AlterColumn("dbo.LanviTix_BUL", "QBULUMMBRT", c => c.Double());
            AlterColumn("dbo.LanviTix_BUL", "QBULDECLAR", c => c.Int());
            AlterColumn("dbo.LanviTix_BUL", "QBULDSP", c => c.Int());
            AlterColumn("dbo.LanviTix_BUL", "QBULCANCUM", c => c.Int());
            AlterColumn("dbo.LanviTix_BUL", "QBULPESCUM", c => c.Double());
            // LanviTix_CCM changes just two Double columns, NART and DESARROLLO.
            AlterColumn("dbo.LanviTix_CCM", "NART", c => c.Double());
            AlterColumn("dbo.LanviTix_CCM", "DESARROLLO", c => c.Double());
            // In LanviTix_DCN, NDCNVER is the only Int column. The other nine columns in this
            // group stay Double.
            AlterColumn("dbo.LanviTix_DCN", "NDCNART", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "NDCNARTAPU", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "NDCNSBTAPU", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "QDCNAPU", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "NDCNORDEN", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "QETI", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "QIIM", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "NDCNVER", c => c.Int());
            AlterColumn("dbo.LanviTix_DCN", "QDCNRESG", c => c.Double());
            AlterColumn("dbo.LanviTix_DCN", "QDCNCONF", c => c.Double());
            // LanviTix_DDT has six Int columns (CDDTCRPZN2, QDDTREGSUS, QDDTPROVEN, QDDTPROEMB,
            // QDDTDPL, QDDTBULTOS) interleaved with Double amount columns. Each keeps its own
            // type.
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRPZN2", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "QDDTREGSUS", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROVEN", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROEMB", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "QDDTDPL", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPDSBRT", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "QDDTBULTOS", c => c.Int());
            AlterColumn("dbo.LanviTix_DDT", "MDDTASS", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "MDDTFLE", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "MDDTFOB", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "MDDTSEN", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "MDDTBASIMP", c => c.Double());
            AlterColumn("dbo.LanviTix_DDT", "MDDTIMPDEV", c => c.Double());
            // DDHA is one of two DateTime columns made nullable, the other being DLITVEN. A NULL
            // here means no date, rather than a default date value being stored.
            AlterColumn("dbo.LanviTix_DHA", "DDHA", c => c.DateTime());
            // LanviTix_DIB contributes a single column to this migration.
            AlterColumn("dbo.LanviTix_DIB", "QDIBCOEFIC", c => c.Double());
            // NRO_HOJA and TIPO in LanviTix_IMP stay Int but may now be NULL.
            AlterColumn("dbo.LanviTix_IMP", "NRO_HOJA", c => c.Int());
            AlterColumn("dbo.LanviTix_IMP", "TIPO", c => c.Int());
            // In LanviTix_LIT, three Double amount columns and the DateTime DLITVEN become
            // nullable together.
            AlterColumn("dbo.LanviTix_LIT", "MLIT", c => c.Double());
            AlterColumn("dbo.LanviTix_LIT", "MLITBOC", c => c.Double());
            AlterColumn("dbo.LanviTix_LIT", "MLITSAL", c => c.Double());
            AlterColumn("dbo.LanviTix_LIT", "DLITVEN", c => c.DateTime());
            // LanviTix_LPP and LanviTix_LQA change only Double columns, two in LPP and four in
            // LQA.
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPPAG", c => c.Double());
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPCON", c => c.Double());
            AlterColumn("dbo.LanviTix_LQA", "MLQA", c => c.Double());
            AlterColumn("dbo.LanviTix_LQA", "MLQABAS", c => c.Double());
            AlterColumn("dbo.LanviTix_LQA", "QLQACOEFIC", c => c.Double());
            AlterColumn("dbo.LanviTix_LQA", "MLQABOC", c => c.Double());
            // LanviTix_SBT is the last group, with eight Double columns. Down starts from these
            // same columns, because it walks the list backwards.
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOB", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDCL", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "MSBTUNITAR", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "QSBTDE", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDSP", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOBDOL", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTEST", c => c.Double());
            AlterColumn("dbo.LanviTix_SBT", "QSBTVALST", c => c.Double());
        }
        
        /// <summary>
        /// Rolls the schema back by marking every column from Up as nullable: false, using the same
        /// type, so the original NOT NULL constraints return. SQL Server refuses to alter a column
        /// to NOT NULL while any row holds NULL in it. For example, a LanviTix_ART row written with
        /// QARTKGRNET = NULL after Up makes the statement for that column fail, so such values must
        /// be filled in before rolling back.
        /// </summary>
        public override void Down()
        {
            // The order is the exact reverse of Up, beginning with the last SBT column and ending
            // with QARTKGRNET. Keeping the two lists mirrored makes it easy to check that each
            // column changed in Up is restored here.
            AlterColumn("dbo.LanviTix_SBT", "QSBTVALST", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTEST", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOBDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "QSBTDE", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "MSBTUNITAR", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDCL", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LQA", "MLQABOC", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LQA", "QLQACOEFIC", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LQA", "MLQABAS", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LQA", "MLQA", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPCON", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPPAG", c => c.Double(nullable: false));
            // DLITVEN becomes required again as DateTime. Rows where it was left NULL must receive
            // a date before this statement can succeed.
            AlterColumn("dbo.LanviTix_LIT", "DLITVEN", c => c.DateTime(nullable: false));
            AlterColumn("dbo.LanviTix_LIT", "MLITSAL", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LIT", "MLITBOC", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_LIT", "MLIT", c => c.Double(nullable: false));
            // These Int columns return to NOT NULL. Any row holding NULL in either of them must be
            // given a number first.
            AlterColumn("dbo.LanviTix_IMP", "TIPO", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_IMP", "NRO_HOJA", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DIB", "QDIBCOEFIC", c => c.Double(nullable: false));
            // DDHA returns to NOT NULL. The same precondition about existing NULL values applies
            // as for DLITVEN.
            AlterColumn("dbo.LanviTix_DHA", "DDHA", c => c.DateTime(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTIMPDEV", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTBASIMP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTSEN", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTFLE", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "MDDTASS", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTBULTOS", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTPDSBRT", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTDPL", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROEMB", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROVEN", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DDT", "QDDTREGSUS", c => c.Int(nullable: false));
            // CDDTCRPZN2 is the last DDT column restored, mirroring its position as the first DDT
            // column in Up.
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRPZN2", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "QDCNCONF", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "QDCNRESG", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "NDCNVER", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "QIIM", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "QETI", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "NDCNORDEN", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "QDCNAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "NDCNSBTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "NDCNARTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_DCN", "NDCNART", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_CCM", "DESARROLLO", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_CCM", "NART", c => c.Double(nullable: false));
            // The BUL group keeps its mixed types on the way back, with Double for QBULPESCUM and
            // QBULUMMBRT and Int for the three count columns.
            AlterColumn("dbo.LanviTix_BUL", "QBULPESCUM", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_BUL", "QBULCANCUM", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_BUL", "QBULDSP", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_BUL", "QBULDECLAR", c => c.Int(nullable: false));
            AlterColumn("dbo.LanviTix_BUL", "QBULUMMBRT", c => c.Double(nullable: false));
            // The ART group is restored last because Up changed it first.
            AlterColumn("dbo.LanviTix_ART", "QARTVALST", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTINSCON", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTINSTMP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTCOEFIC", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTPREOFI", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTUNITAR", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTBASDIV", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTBASIMP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTAJUINC", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTAJUDED", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTFLE", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTASS", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTCANDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTFOBDOL", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTFOB", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTMONDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDSP", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "QARTUNTAPU", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "MARTVALDE", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "QARTDE", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "QARTUNTEST", c => c.Double(nullable: false));
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDCL", c => c.Double(nullable: false));
            // QARTKGRNET closes the rollback, matching the first column changed in Up. Once this
            // statement runs, every column touched by the migration is required again.
            AlterColumn("dbo.LanviTix_ART", "QARTKGRNET", c => c.Double(nullable: false));
        }
    }
}
