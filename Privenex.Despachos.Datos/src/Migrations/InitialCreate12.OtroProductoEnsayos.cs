/*
 * Extends one table with a set of non-nullable columns and removes them again, as an Entity
 * Framework 6 code-based migration. Up adds 95 columns: first a Boolean named año, then Double
 * columns. Most of the Double columns come in pairs of a base name and the same name with
 * _Descripcion, alongside several _Respaldo and _Solub columns and a few single ones. Down drops
 * the same 95 columns in exactly the reverse order, so running Up and then Down leaves the table's
 * column set as it was before. The migration runner calls both overrides, while the
 * IMigrationMetadata half of this partial class supplies the Id that orders this migration and the
 * Target model read from resources.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class InitialCreate12 : DbMigration
    {
        /// <summary>
        /// Each AddColumn call queues one schema operation instead of running SQL at once, and the
        /// runner turns the queued list into provider statements after Up returns. The operations
        /// keep their call order, so the order of the calls below is the order in which the columns
        /// are appended to the table.
        /// </summary>
        public override void Up()
        {
            // The table name is a verbatim literal that runs across the line breaks up to its
            // closing quote, and those characters are part of the name. Every call in Up and Down
            // repeats the identical literal, so editing any single copy would point that call at a
            // different table.
            AddColumn(@"dbo.DES_

", "año", c => c.Boolean(nullable: false));
            // Like every column after año, this one is created with c.Double and nullable: false,
            // so each row must hold a double value in it.
            AddColumn(@"dbo.DES_

", "Al", c => c.Double(nullable: false));
            // The _Descripcion columns use the same Double type and the same nullable: false rule
            // as their base columns, not a text type.
            AddColumn(@"dbo.DES_

", "Al_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ag", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ag_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "As", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "As_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Al2O3", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Al2O3_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "B", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "B_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ba", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ba_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CaO", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CaO_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cl", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cl_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cd", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cd_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ceniza", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ceniza_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CH", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CH_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sn", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sn_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "S", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "S_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cu", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cu_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CO", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CO_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cr2O3", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cr2O3_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cr", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Cr_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CP", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "CP_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "P", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "P_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sb", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sb_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "SiO2", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "SiO2_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Fe", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Fe_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Fe2O3", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Fe2O3_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Au", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Au_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "HG", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "HG_Descripcion", c => c.Double(nullable: false));
            // H_Respaldo and I_Respaldo have no base or _Descripcion partner in this migration, so
            // each is added as a single Double column.
            AddColumn(@"dbo.DES_

", "H_Respaldo", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "I_Respaldo", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "K2O", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "K2O_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MgO", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MgO_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Mg", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Mg_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MP", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MP_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Mn", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Mn_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MnO", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MnO_Descripcion", c => c.Double(nullable: false));
            // Hg here and HG added earlier differ only in letter case. They are separate AddColumn
            // operations whose names are passed exactly as written, and Down repeats each casing
            // unchanged.
            AddColumn(@"dbo.DES_

", "Hg", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Hg_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MoO3", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "MoO3_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "N", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "N_Descripcion", c => c.Double(nullable: false));
            // The column name %M is passed unchanged with its percent sign, and Down must use the
            // identical string to drop it.
            AddColumn(@"dbo.DES_

", "%M", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "%M_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Na2O", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Na2O_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ni", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ni_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Pb", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Pb_Descripcion", c => c.Double(nullable: false));
            // From here on, _Respaldo and _Solub columns, which have no _Descripcion partner, sit
            // between the remaining pairs. Down mirrors this mixed order exactly.
            AddColumn(@"dbo.DES_

", "SiO2_Respaldo", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sn_Respaldo", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "SO3", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "SO3_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Sb_Respaldo", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "SiO2_Solub", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Fe_Solub", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Zn_Solub", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "TiO2", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "TiO2_Descripcion", c => c.Double(nullable: false));
            // Toneladas and Ley_Volumetrica are single Double columns without a paired
            // _Descripcion column.
            AddColumn(@"dbo.DES_

", "Toneladas", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Ley_Volumetrica", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "V", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "V_Descripcion", c => c.Double(nullable: false));
            AddColumn(@"dbo.DES_

", "Zn", c => c.Double(nullable: false));
            // This is the last operation in Up, so it is the first one Down reverses.
            AddColumn(@"dbo.DES_

", "Zn_Descripcion", c => c.Double(nullable: false));
        }
        
        /// <summary>
        /// Undoes Up by dropping each added column, starting with the last one added
        /// (Zn_Descripcion) and ending with the first (año). Every name must match its AddColumn
        /// string exactly, including case and symbols. A column added to Up needs its DropColumn
        /// here at the mirrored position to keep the two methods symmetric. Rolling back removes
        /// whatever values these columns hold, and running Up again does not bring those values
        /// back.
        /// </summary>
        public override void Down()
        {
            // Zn_Descripcion was added last in Up, so it is dropped first.
            DropColumn(@"dbo.DES_

", "Zn_Descripcion");
            DropColumn(@"dbo.DES_

", "Zn");
            DropColumn(@"dbo.DES_

", "V_Descripcion");
            DropColumn(@"dbo.DES_

", "V");
            // Ley_Volumetrica and Toneladas are dropped in the reverse of the order in which Up
            // added them, with no _Descripcion partner between them.
            DropColumn(@"dbo.DES_

", "Ley_Volumetrica");
            DropColumn(@"dbo.DES_

", "Toneladas");
            DropColumn(@"dbo.DES_

", "TiO2_Descripcion");
            DropColumn(@"dbo.DES_

", "TiO2");
            DropColumn(@"dbo.DES_

", "Zn_Solub");
            DropColumn(@"dbo.DES_

", "Fe_Solub");
            DropColumn(@"dbo.DES_

", "SiO2_Solub");
            DropColumn(@"dbo.DES_

", "Sb_Respaldo");
            DropColumn(@"dbo.DES_

", "SO3_Descripcion");
            DropColumn(@"dbo.DES_

", "SO3");
            DropColumn(@"dbo.DES_

", "Sn_Respaldo");
            DropColumn(@"dbo.DES_

", "SiO2_Respaldo");
            DropColumn(@"dbo.DES_

", "Pb_Descripcion");
            DropColumn(@"dbo.DES_

", "Pb");
            DropColumn(@"dbo.DES_

", "Ni_Descripcion");
            DropColumn(@"dbo.DES_

", "Ni");
            DropColumn(@"dbo.DES_

", "Na2O_Descripcion");
            DropColumn(@"dbo.DES_

", "Na2O");
            // %M_Descripcion and %M are dropped with the same percent-prefixed strings that Up
            // used to create them.
            DropColumn(@"dbo.DES_

", "%M_Descripcion");
            DropColumn(@"dbo.DES_

", "%M");
            DropColumn(@"dbo.DES_

", "N_Descripcion");
            DropColumn(@"dbo.DES_

", "N");
            DropColumn(@"dbo.DES_

", "MoO3_Descripcion");
            DropColumn(@"dbo.DES_

", "MoO3");
            // Hg and its _Descripcion column keep the lowercase g from Up. The uppercase HG pair
            // is dropped separately further down.
            DropColumn(@"dbo.DES_

", "Hg_Descripcion");
            DropColumn(@"dbo.DES_

", "Hg");
            DropColumn(@"dbo.DES_

", "MnO_Descripcion");
            DropColumn(@"dbo.DES_

", "MnO");
            DropColumn(@"dbo.DES_

", "Mn_Descripcion");
            DropColumn(@"dbo.DES_

", "Mn");
            DropColumn(@"dbo.DES_

", "MP_Descripcion");
            DropColumn(@"dbo.DES_

", "MP");
            DropColumn(@"dbo.DES_

", "Mg_Descripcion");
            DropColumn(@"dbo.DES_

", "Mg");
            DropColumn(@"dbo.DES_

", "MgO_Descripcion");
            DropColumn(@"dbo.DES_

", "MgO");
            DropColumn(@"dbo.DES_

", "K2O_Descripcion");
            DropColumn(@"dbo.DES_

", "K2O");
            // I_Respaldo is dropped before H_Respaldo, the reverse of the order in which Up added
            // them.
            DropColumn(@"dbo.DES_

", "I_Respaldo");
            DropColumn(@"dbo.DES_

", "H_Respaldo");
            // HG_Descripcion and HG carry the uppercase spelling used when Up added them.
            DropColumn(@"dbo.DES_

", "HG_Descripcion");
            DropColumn(@"dbo.DES_

", "HG");
            DropColumn(@"dbo.DES_

", "Au_Descripcion");
            DropColumn(@"dbo.DES_

", "Au");
            DropColumn(@"dbo.DES_

", "Fe2O3_Descripcion");
            DropColumn(@"dbo.DES_

", "Fe2O3");
            DropColumn(@"dbo.DES_

", "Fe_Descripcion");
            DropColumn(@"dbo.DES_

", "Fe");
            DropColumn(@"dbo.DES_

", "SiO2_Descripcion");
            DropColumn(@"dbo.DES_

", "SiO2");
            DropColumn(@"dbo.DES_

", "Sb_Descripcion");
            DropColumn(@"dbo.DES_

", "Sb");
            DropColumn(@"dbo.DES_

", "P_Descripcion");
            DropColumn(@"dbo.DES_

", "P");
            DropColumn(@"dbo.DES_

", "CP_Descripcion");
            DropColumn(@"dbo.DES_

", "CP");
            DropColumn(@"dbo.DES_

", "Cr_Descripcion");
            DropColumn(@"dbo.DES_

", "Cr");
            DropColumn(@"dbo.DES_

", "Cr2O3_Descripcion");
            DropColumn(@"dbo.DES_

", "Cr2O3");
            DropColumn(@"dbo.DES_

", "CO_Descripcion");
            DropColumn(@"dbo.DES_

", "CO");
            DropColumn(@"dbo.DES_

", "Cu_Descripcion");
            DropColumn(@"dbo.DES_

", "Cu");
            DropColumn(@"dbo.DES_

", "S_Descripcion");
            DropColumn(@"dbo.DES_

", "S");
            DropColumn(@"dbo.DES_

", "Sn_Descripcion");
            DropColumn(@"dbo.DES_

", "Sn");
            DropColumn(@"dbo.DES_

", "CH_Descripcion");
            DropColumn(@"dbo.DES_

", "CH");
            DropColumn(@"dbo.DES_

", "Ceniza_Descripcion");
            DropColumn(@"dbo.DES_

", "Ceniza");
            DropColumn(@"dbo.DES_

", "Cd_Descripcion");
            DropColumn(@"dbo.DES_

", "Cd");
            DropColumn(@"dbo.DES_

", "Cl_Descripcion");
            DropColumn(@"dbo.DES_

", "Cl");
            DropColumn(@"dbo.DES_

", "CaO_Descripcion");
            DropColumn(@"dbo.DES_

", "CaO");
            DropColumn(@"dbo.DES_

", "Ba_Descripcion");
            DropColumn(@"dbo.DES_

", "Ba");
            DropColumn(@"dbo.DES_

", "B_Descripcion");
            DropColumn(@"dbo.DES_

", "B");
            DropColumn(@"dbo.DES_

", "Al2O3_Descripcion");
            DropColumn(@"dbo.DES_

", "Al2O3");
            DropColumn(@"dbo.DES_

", "As_Descripcion");
            DropColumn(@"dbo.DES_

", "As");
            DropColumn(@"dbo.DES_

", "Ag_Descripcion");
            DropColumn(@"dbo.DES_

", "Ag");
            DropColumn(@"dbo.DES_

", "Al_Descripcion");
            DropColumn(@"dbo.DES_

", "Al");
            // año was the first column Up added, so it is the last one dropped, which completes
            // the mirror of Up.
            DropColumn(@"dbo.DES_

", "año");
        }
    }
}
