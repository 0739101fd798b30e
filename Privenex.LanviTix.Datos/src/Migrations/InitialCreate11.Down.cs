/*
 * Rolls the columns of seventeen LanviTix_ tables in the dbo schema back to plain string columns
 * when Entity Framework 6 migrates the database down past InitialCreate11. The class is partial.
 * Its other part supplies the IMigrationMetadata identity: the Id string, a null Source, and the
 * Target model read from the embedded resource manager. This part supplies Down, which EF calls
 * when the database is moved to a migration earlier than this one. Down makes 290 AlterColumn
 * calls, one per column, and EF turns each into an ALTER TABLE ... ALTER COLUMN statement, running
 * them in the listed order.
 */
using System;
using System.Data.Entity.Migrations;

namespace Privenex.LanviTix.Datos.Migrations
{
    public partial class InitialCreate11 : DbMigration
    {
        /// <summary>
        /// EF runs Down only when rolling back to a migration older than this one, and afterwards
        /// removes this migration's Id from the migration history table. Every call uses the same
        /// column builder, c.String(), with no arguments. Each column therefore gets the provider
        /// defaults: nullable, Unicode and no maximum length, which SQL Server maps to
        /// nvarchar(max) NULL. Because every column ends up nullable, existing NULLs do not block
        /// the change and no default value is needed.
        /// </summary>
        public override void Down()
        {
            // LanviTix_SRG gets 3 columns. If a column holds a non-text type before this runs, SQL
            // Server converts every stored value to its text form in place. For example, a
            // decimal(18,2) value 12.50 becomes the string '12.50', and a NULL stays NULL.
            AlterColumn("dbo.LanviTix_SRG", "CSRG", c => c.String());
            AlterColumn("dbo.LanviTix_SRG", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_SRG", "ISRG", c => c.String());
            // LanviTix_SBT gets 16 columns. NART, IDDT and IEXT here share names with columns in
            // other tables below. Each table's column is altered separately, but all of them end
            // up as the same nvarchar(max) type. Joins or comparisons between them then compare
            // text, not numbers, so '10' sorts before '9'.
            AlterColumn("dbo.LanviTix_SBT", "CSBTCODEAN", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "QSBTVALST", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTEST", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOBDOL", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "ISBTREF", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDSP", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "IEXT", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "CSBTSVL", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "QSBTDE", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "LSBTMARCA", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "MSBTUNITAR", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "QSBTUNTDCL", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "MSBTFOB", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "ISBT", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_SBT", "IDDT", c => c.String());
            // LanviTix_LQA gets 10 columns, including CLQA_. Its trailing underscore is part of
            // the stored column name and must match exactly, because AlterColumn passes the name
            // through as given.
            AlterColumn("dbo.LanviTix_LQA", "CLQA_", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "MLQABOC", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "QLQACOEFIC", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "MLQABAS", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "MLQA", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "CLQAMOTGAR", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "CLQATYP", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "CLQATAX", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_LQA", "ILIQ", c => c.String());
            // LanviTix_LPP gets 7 columns. Each call changes only the type and nullability. It
            // does not rename, drop or move data between columns, so the table's rows and column
            // set stay as they were.
            AlterColumn("dbo.LanviTix_LPP", "CLPPEXE", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPCON", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "MLPPIMPPAG", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "CLPPBOL", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "CLPPMDPAGO", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "CLPPTIPCTA", c => c.String());
            AlterColumn("dbo.LanviTix_LPP", "IDDT", c => c.String());
            // LanviTix_LIT gets 9 columns; ILIQ is also altered in LQA and DDT.
            AlterColumn("dbo.LanviTix_LIT", "CLIT_", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "DLITVEN", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "CLITMOT", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "MLITSAL", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "MLITBOC", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "MLIT", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "CLITTYP", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "CLITTAX", c => c.String());
            AlterColumn("dbo.LanviTix_LIT", "ILIQ", c => c.String());
            // LanviTix_IMP gets 3 columns. SQL Server rejects ALTER COLUMN on a column that an
            // index, primary key, foreign key or check constraint depends on. It also never allows
            // nvarchar(max) as an index key column. So each column in this method must be free of
            // such dependencies when Down runs.
            AlterColumn("dbo.LanviTix_IMP", "NRO_CAMPO", c => c.String());
            AlterColumn("dbo.LanviTix_IMP", "TIPO", c => c.String());
            AlterColumn("dbo.LanviTix_IMP", "NRO_HOJA", c => c.String());
            // LanviTix_IEXTS gets 8 columns. Among them are IDDT, IEXT, CDDTAGR and NDDTIMMIOE,
            // which have the same names as columns of LanviTix_DDT altered further down.
            AlterColumn("dbo.LanviTix_IEXTS", "USR", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "HOST", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "FOFIC", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "REF", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "NDDTIMMIOE", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "CDDTAGR", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "IEXT", c => c.String());
            AlterColumn("dbo.LanviTix_IEXTS", "IDDT", c => c.String());
            // LanviTix_DVD gets 5 columns; IDVD is also altered in DDT and ART.
            AlterColumn("dbo.LanviTix_DVD", "LDVDREFDOC", c => c.String());
            AlterColumn("dbo.LanviTix_DVD", "CDVDPRSDOC", c => c.String());
            AlterColumn("dbo.LanviTix_DVD", "CDVDDOC", c => c.String());
            AlterColumn("dbo.LanviTix_DVD", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_DVD", "IDVD", c => c.String());
            // LanviTix_DIB gets 4 columns. Each statement applies to every row of its table at
            // once. SQL Server may have to rewrite rows to store the new type, so a statement's
            // run time grows with the table's size.
            AlterColumn("dbo.LanviTix_DIB", "CDIBVEN", c => c.String());
            AlterColumn("dbo.LanviTix_DIB", "QDIBCOEFIC", c => c.String());
            AlterColumn("dbo.LanviTix_DIB", "CDIBJURIS", c => c.String());
            AlterColumn("dbo.LanviTix_DIB", "IDDT", c => c.String());
            // LanviTix_DHA gets 3 columns.
            AlterColumn("dbo.LanviTix_DHA", "LDHA", c => c.String());
            AlterColumn("dbo.LanviTix_DHA", "DDHA", c => c.String());
            AlterColumn("dbo.LanviTix_DHA", "CDHACODBUR", c => c.String());
            // LanviTix_DDT is the largest group, with 103 columns from here through IDDTEXT. If
            // any one statement fails, Down stops at that point. When EF wraps the migration in a
            // transaction, as EF6 does by default on SQL Server, the earlier changes in this
            // method are rolled back and this migration's history row stays.
            AlterColumn("dbo.LanviTix_DDT", "CDDTETAAUX", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTTIN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTORG", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTKITID", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTGEN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPAGDWB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTDWB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDWB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "ROTDDT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTREGLA", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTFRAAFE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTFALSOB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCIRCAR", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "LDDTTXT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IEXT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTFRAC", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTIVA", c => c.String());
            // The run of DDDT... columns from here to DDDTDJV gets the same text type as the rest.
            // Values stored in them afterwards come back to EF as strings, and sorting or
            // comparing them follows text order.
            AlterColumn("dbo.LanviTix_DDT", "DDDTVENEMB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTULTDUP", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTEMBARQ", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTSALIDA", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTCUMPLI", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTRECTIF", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTCANCEL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTBLOQUE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTANULAT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTAVIEMB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTARVTRN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTPAGREM", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTBAE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTPRESEN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTOFICIA", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "DDDTDJV", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTEPL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPAGORE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTECO", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCUMPLI", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPRECUM", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTFACPAG", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRUSER", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDEP", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTINCOTE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTBANINT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "NDDTIMMTRN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPAYTRN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTMRQNUM", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTMDETRN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTTRANSP", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDSTREM", c => c.String());
            // The M..., Q... and D... columns of this table are changed the same way as the C...
            // ones. The builder takes no type hint from a column's name, so every column becomes
            // text whatever its prefix.
            AlterColumn("dbo.LanviTix_DDT", "MDDTIMPDEV", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "MDDTBASIMP", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "MDDTSEN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "MDDTFOB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "MDDTFLE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "MDDTASS", c => c.String());
            // QDDTBULTOS through QDDTREGSUS also become text. After Down, a SUM or AVG over them
            // in SQL needs an explicit cast, because SQL Server does not accept nvarchar for those
            // aggregates.
            AlterColumn("dbo.LanviTix_DDT", "QDDTBULTOS", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPDSBRT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "QDDTDPL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROEMB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "QDDTPROVEN", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "QDDTREGSUS", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTMOTREL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDEVFOB", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDEVFLE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTDEVASS", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "LDDTNOMIOE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "NDDTIMMIOE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "LDDTNOMFOD", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTMOT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "NDDTNUMCVT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDDTRECTIF", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPAIDST", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTBURDST", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTISPAFF", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRPZN3", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRPZN2", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCRPZN1", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPFXTIT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTRAMO", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTCIRVIS", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTIMPEXP", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTETA", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTSTUBUL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTSTUSGG", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTSTUDEV", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTAGR", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTPRD", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTLTECLE", c => c.String());
            // NDDTSEQ also loses any numeric type it had. Ordering by it afterwards puts '100'
            // before '20'.
            AlterColumn("dbo.LanviTix_DDT", "NDDTSEQ", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTTYPDEC", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTBUR", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "CDDTEXE", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IBNF", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "ICPL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDVD", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "ITIT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IRVI", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDAL", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDSO", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "ILIQ", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "ISTA", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDDT", c => c.String());
            AlterColumn("dbo.LanviTix_DDT", "IDDTEXT", c => c.String());
            // LanviTix_DCN gets 23 columns.
            AlterColumn("dbo.LanviTix_DCN", "QDCNCONF", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "QDCNRESG", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNIREV", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "NDCNVER", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "IDCNCTC", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNPOST", c => c.String());
            // QIIM and QETI lack the DCN letters in their names, but the table argument shows they
            // belong to LanviTix_DCN.
            AlterColumn("dbo.LanviTix_DCN", "QIIM", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "QETI", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNRESOL", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "NDCNORDEN", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNEXPAPU", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNEXPEDT", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNNCM", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "DDCNETA", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNETA", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "QDCNAPU", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "CDCNBUR", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "IDCNESPNCE", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "NDCNSBTAPU", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "NDCNARTAPU", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "IDCNAPU", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "NDCNART", c => c.String());
            AlterColumn("dbo.LanviTix_DCN", "IDCN", c => c.String());
            // LanviTix_CPL gets 5 columns; ICPL is also altered in DDT and ART.
            AlterColumn("dbo.LanviTix_CPL", "MCPL", c => c.String());
            AlterColumn("dbo.LanviTix_CPL", "ICPLDIF", c => c.String());
            AlterColumn("dbo.LanviTix_CPL", "CCPL", c => c.String());
            AlterColumn("dbo.LanviTix_CPL", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_CPL", "ICPL", c => c.String());
            // LanviTix_CIB gets 5 columns.
            AlterColumn("dbo.LanviTix_CIB", "CCIBSTUIB", c => c.String());
            AlterColumn("dbo.LanviTix_CIB", "CCIBNUMINS", c => c.String());
            AlterColumn("dbo.LanviTix_CIB", "CCIBINSCON", c => c.String());
            AlterColumn("dbo.LanviTix_CIB", "CCIBEXENTO", c => c.String());
            AlterColumn("dbo.LanviTix_CIB", "IDDT", c => c.String());
            // LanviTix_CCM gets 6 columns, including DESARROLLO and CCCMNART alongside NART.
            AlterColumn("dbo.LanviTix_CCM", "CCCMNART", c => c.String());
            AlterColumn("dbo.LanviTix_CCM", "DESARROLLO", c => c.String());
            AlterColumn("dbo.LanviTix_CCM", "MCCM", c => c.String());
            AlterColumn("dbo.LanviTix_CCM", "CCCM", c => c.String());
            AlterColumn("dbo.LanviTix_CCM", "NART", c => c.String());
            AlterColumn("dbo.LanviTix_CCM", "IDDT", c => c.String());
            // LanviTix_BUL gets 13 columns.
            AlterColumn("dbo.LanviTix_BUL", "DBULFECCUM", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULPESCUM", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULCANCUM", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULDSP", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULDECLAR", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "CBULUNTMSR", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULUMMBRT", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "QBULDSO", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "LBULNUMCLS", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "CBULEXT", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "CBULNATEMB", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "NBULLIG", c => c.String());
            AlterColumn("dbo.LanviTix_BUL", "IDDT", c => c.String());
            // LanviTix_ART gets 67 columns, the second largest group and the last statements in
            // Down. It shares NART, IDDT, IEXT, ISRG, IBNF, ICPL and IDVD with tables altered
            // earlier, so after Down all of those same-named columns have one common type.
            AlterColumn("dbo.LanviTix_ART", "CARTCRC", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCATAL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "NARTOCUPO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTOCUPO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCUPO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "NARTCUPO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCODEAN", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTVALST", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCALDST", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTPAGREG", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTREGLA", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTVERIF", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTNORMA", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTLMAN", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IEXT", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTINSCON", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTINSTMP", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTPRO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTCOEFIC", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTUNTOFI", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTPREOFI", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTUNITAR", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTBASDIV", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTBASIMP", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTAJUINC", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTAJUDED", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTFLE", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTASS", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTCANDOL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTFOBDOL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTFOB", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTMONDSP", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDSP", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTAPU", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "MARTVALDE", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTDE", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTUNDE", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTEST", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTUNTEST", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTUNTDCL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTUNTDCL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTPAYPRC", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTPAYORI", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "QARTKGRNET", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTUSO", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTSBITEM", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTSTUDEV", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTETA", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCIRVIS", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "DARTIMPONI", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "ISRG", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IBNF", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "ICPL", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IDVD", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "LARTTXT", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTCRTTPF", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IARTESPAPU", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IDDTAPU", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IDDT", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "LISTA", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IESPNALGAT", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "IESPNCE", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "NARTAPU", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "NARTPRDFIN", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "CARTTYP", c => c.String());
            AlterColumn("dbo.LanviTix_ART", "NARTEXT", c => c.String());
            // NART is altered in seven tables: SRG, SBT, LQA, DVD, CPL, CCM and ART. This last
            // statement completes that set, so after Down every NART column is nvarchar(max) NULL.
            AlterColumn("dbo.LanviTix_ART", "NART", c => c.String());
        }
    }
}
