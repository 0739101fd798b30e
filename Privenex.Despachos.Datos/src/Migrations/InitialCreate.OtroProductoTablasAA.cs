namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate));
        
        string IMigrationMetadata.Id
        {
            get { return "201612021817487_InitialCreate"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "PRIVENEX.AA00_FUER_VISITANTE",
                c => new
                    {
                        AA00_COD_EMPR_SUC = c.String(nullable: false, maxLength: 128),
                        AA01_COD_PIGA = c.String(maxLength: 20, unicode: false),
                        AA00_COD = c.String(maxLength: 32, unicode: false),
                        AA00_COD_REFE_X = c.Single(),
                        AA00_COD_REFE_Y = c.Single(),
                        AAA0_COD_REFE = c.String(maxLength: 32, unicode: false),
                        AAA0_TIPO_REFE = c.String(maxLength: 32, unicode: false),
                        AA00_FEC_HORA_ENTR_DOCU = c.DateTime(precision: 3),
                        AA00_FEC_HORA_SALI_DOCU = c.DateTime(precision: 3),
                        AAA0_FEC_HORA_INIC = c.DateTime(precision: 3),
                        AAA0_FEC_HORA_FINA = c.DateTime(precision: 3),
                        AA00_FEC_HORA_ENTR_REAL = c.String(maxLength: 18, unicode: false),
                        AA00_FEC_HORA_SALI_REAL = c.String(maxLength: 18, unicode: false),
                        AA00_FEC_HORA_ENTR_REPO = c.String(maxLength: 18, unicode: false),
                        AA00_FEC_HORA_SALI_REPO = c.String(maxLength: 18, unicode: false),
                        AA00_COD_VISI_AUTO = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_VISI = c.String(maxLength: 100, unicode: false),
                        AA00_COD_EMPR_VISI = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_EMPR_VISI = c.String(maxLength: 100, unicode: false),
                        AA00_COD_RESP_VISI = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_RESP_VISI = c.String(maxLength: 100, unicode: false),
                        AA00_COD_BANC_CARG = c.Int(nullable: false),
                        AA00_COD_ZONA_CARG = c.Int(nullable: false),
                        AA00_COD_PUER_CARG = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_PUER_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_CROQ_CARG = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_CROQ_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_ALMA_CARG = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_ALMA_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_TIPO_CARG = c.String(maxLength: 5, unicode: false),
                        AA00_DSC_TIPO_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_SUBT_CARG = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_SUBT_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_CARG_CARG = c.String(maxLength: 10, unicode: false),
                        AA00_DSC_CARG_CARG = c.String(maxLength: 100, unicode: false),
                        AA00_COD_EMPR_PRIN_TRAN = c.String(maxLength: 32, unicode: false),
                        AA00_NOM_EMPR_PRIN_TRAN = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_CHOF_TRAN = c.String(maxLength: 32, unicode: false),
                        AAA0_DSC_CHOF_TRAN = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_AYUD_TRAN = c.String(maxLength: 32, unicode: false),
                        AAA0_DSC_AYUD_TRAN = c.String(maxLength: 100, unicode: false),
                        AA00_TIEM_ESPE_CARG = c.Int(nullable: false),
                        AA00_FEC_HORA_CREA = c.DateTime(nullable: false, precision: 3),
                        AA00_COD_USUA_CREA = c.String(maxLength: 32, unicode: false),
                        AA00_FEC_HORA_ULTI_MODI = c.DateTime(precision: 3),
                        AA00_COD_USUA_ULTI_MODI = c.String(maxLength: 32, unicode: false),
                        AA00_CRG_INFO_ADIC = c.String(maxLength: 32, unicode: false),
                    })
                .PrimaryKey(t => new { t.AA00_COD_EMPR_SUC, t.AA00_COD });
            
            CreateTable(
                "PRIVENEX.AA03_EMBAR_ETIQ",
                c => new
                    {
                        AA00_COD_EMPR_SUC = c.String(nullable: false, maxLength: 128),
                        AA01_COD_PIGA = c.String(maxLength: 20, unicode: false),
                        AA03_COD_EMPR_SUC_FUER = c.String(nullable: false, maxLength: 128),
                        AA00_COD = c.String(nullable: false, maxLength: 128),
                        AA03_COD = c.String(nullable: false, maxLength: 128),
                        AA03_COD_REFE_X = c.Single(),
                        AA03_COD_REFE_Y = c.Single(),
                        AAA0_COD_REFE = c.String(maxLength: 32, unicode: false),
                        AAA0_TIPO_REFE = c.String(maxLength: 32, unicode: false),
                        AA03_COD_DOCU_RECI = c.String(nullable: false, maxLength: 128),
                        AA03_TIPO_DOCU_RECI = c.String(nullable: false, maxLength: 3, unicode: false),
                        AA03_COD_DOCU_ANID = c.String(maxLength: 15, unicode: false),
                        AA03_TIPO_DOCU_ANID = c.String(maxLength: 3, unicode: false),
                        AA03_COD_INST_TRAC = c.String(maxLength: 32, unicode: false),
                        AA03_NOM_INST_TRAC = c.String(maxLength: 100, unicode: false),
                        AA03_COD_PLAC_FRON = c.String(maxLength: 15, unicode: false),
                        AA03_NOM_PLAC_FRON = c.String(maxLength: 100, unicode: false),
                        AA03_COD_PLAC_REMO = c.String(maxLength: 15, unicode: false),
                        AA03_NOM_PLAC_REMO = c.String(maxLength: 100, unicode: false),
                        AA03_COD_GUIA_MILI = c.String(maxLength: 15, unicode: false),
                        AA03_NOM_GUIA_MILI = c.String(maxLength: 100, unicode: false),
                        AA03_COD_BULT = c.Int(nullable: false),
                        AA03_NOM_TIPO_BULT = c.String(maxLength: 100, unicode: false),
                        AA03_COD_EMBA = c.Int(nullable: false),
                        AA03_NOM_TIPO_EMBA = c.String(maxLength: 100, unicode: false),
                        AA03_COD_PLAT = c.Int(nullable: false),
                        AA03_NOM_TIPO_PLAT = c.String(maxLength: 100, unicode: false),
                        AA03_MULT = c.Int(nullable: false),
                        AA03_COD_PLAT_TRAC = c.Int(nullable: false),
                        AA03_NOM_TIPO_PLAT_TRAC = c.String(maxLength: 100, unicode: false),
                        AA03_COD_PESO = c.Int(nullable: false),
                        AA03_NOM_TIPO_PESO = c.String(maxLength: 100, unicode: false),
                        AA03_PESO = c.Double(nullable: false),
                        AA03_ANCH = c.Single(nullable: false),
                        AA03_LARG = c.Single(nullable: false),
                        AA03_VOLU = c.Double(nullable: false),
                        AA03_CANT_EMBA_PLAT = c.Single(nullable: false),
                        AA03_CANT_BOVE = c.Single(nullable: false),
                        AA03_COD_EMPR_CLIE = c.String(maxLength: 32, unicode: false),
                        AA03_NOM_EMPR_CLIE = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_EMPR_PROV = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_EMPR_PROV = c.String(maxLength: 100, unicode: false),
                        AA03_COD_REFE_CLIE = c.String(maxLength: 32, unicode: false),
                        AA03_COD_PUNT_VENT_CLIE = c.String(maxLength: 32, unicode: false),
                        AA03_NOM_PUNT_VENT_CLIE = c.String(maxLength: 100, unicode: false),
                        AA03_NRO_EMBA = c.String(maxLength: 32, unicode: false),
                        AAA0_NRO_EMBA_MANI = c.String(maxLength: 32, unicode: false),
                        AAA0_CAR_PUES_PARA = c.String(maxLength: 32, unicode: false),
                        AAA0_LIST_ENTR = c.String(maxLength: 32, unicode: false),
                        AAA0_LIST_RECI = c.String(maxLength: 32, unicode: false),
                        AAA0_COD_PROV_PAQU = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_PROV_PAQU = c.String(maxLength: 100, unicode: false),
                        AAA0_NRO_PEDI_COMP = c.String(maxLength: 32, unicode: false),
                        AAA0_NRO_NOTA_CONT = c.String(maxLength: 32, unicode: false),
                        AAA0_COD_CLIE_CORP = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_CLIE_CORP = c.String(maxLength: 100, unicode: false),
                        AAA0_KILO_MORA = c.Single(nullable: false),
                        AAA0_COD_PLAN_MORA = c.String(maxLength: 3, unicode: false),
                        AAA0_DSC_PLAN_MORA = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_TIPO_EXTE = c.Int(nullable: false),
                        AAA0_NOM_TIPO_EXTE = c.String(maxLength: 100, unicode: false),
                        AAA0_EMPA_UNID_CARG = c.String(maxLength: 32, unicode: false),
                        AAA0_COND_EMBA = c.Int(nullable: false),
                        AAA0_NOM_COND_EMBA = c.String(maxLength: 100, unicode: false),
                        AAA0_CEPE = c.String(maxLength: 32, unicode: false),
                        AAA0_GUAR = c.String(maxLength: 32, unicode: false),
                        AAA0_EMPA = c.String(maxLength: 32, unicode: false),
                        AAA0_COD_DIRE_TRAC = c.String(maxLength: 20, unicode: false),
                        AAA0_DIRE_TRAC = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_OPER_PEDI = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_OPER_PEDI = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_RUTA_REPA = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_RUTA_REPA = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_PLAN_REPA = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_PLAN_REPA = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_UNID_REPA = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_UNID_REPA = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_PAQU_REPA = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_PAQU_REPA = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_REPA_REPA = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_REPA_REPA = c.String(maxLength: 100, unicode: false),
                        AA03_CAR_PLAN_SALI = c.String(maxLength: 32, unicode: false),
                        AAA0_COD_VENT_ORIG = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_VENT_ORIG = c.String(maxLength: 100, unicode: false),
                        AAA0_COD_PERS_ORIG = c.String(maxLength: 32, unicode: false),
                        AAA0_NOM_PERS_ORIG = c.String(maxLength: 100, unicode: false),
                        AAA0_NOM_PERS_AUTO_MOVI = c.String(maxLength: 32, unicode: false),
                        AA03_FEC_HORA_CREA = c.DateTime(nullable: false, precision: 3),
                        AA03_COD_USUA_CREA = c.String(maxLength: 32, unicode: false),
                        AA03_FEC_HORA_ULTI_MODI = c.DateTime(precision: 3),
                        AA03_COD_USUA_ULTI_MODI = c.String(maxLength: 32, unicode: false),
                        AA03_CRG_INFO_ADIC = c.String(maxLength: 32, unicode: false),
                    })
                .PrimaryKey(t => new { t.AA00_COD_EMPR_SUC, t.AA00_COD, t.AA03_COD, t.AA03_COD_EMPR_SUC_FUER, t.AA03_COD_DOCU_RECI, t.AA03_TIPO_DOCU_RECI });
            
            CreateTable(
                "PRIVENEX.AA06_ITEM_DETA",
                c => new
                    {
                        AA00_COD_EMPR_SUC = c.String(nullable: false, maxLength: 128),
                        AA01_COD_PIGA = c.String(maxLength: 20, unicode: false),
                        AA06_COD_EMPR_SUC_FUER = c.String(nullable: false, maxLength: 128),
                        AA00_COD = c.String(nullable: false, maxLength: 128),
                        AA06_COD_DOCU_RECI = c.String(nullable: false, maxLength: 128),
                        AA06_TIPO_DOCU_RECI = c.String(nullable: false, maxLength: 3, unicode: false),
                        AA06_COD_READ = c.String(nullable: false, maxLength: 128),
                        AA06_COD_CODI_BARR_ITEM = c.String(maxLength: 32, unicode: false),
                        AA06_COD_CODI_BARR_EMBA = c.String(maxLength: 32, unicode: false),
                        AA06_COD_CORR_ITEM = c.String(maxLength: 32, unicode: false),
                        AA06_COD_TIPO_HOJA_RUTA = c.String(maxLength: 32, unicode: false),
                        AA06_COD_HOJA_RUTA = c.String(maxLength: 32, unicode: false),
                        AA06_CANT_INIC = c.Single(),
                        AA06_CANT_NUEV_RECI = c.Single(),
                        AA06_UNID_BARR = c.String(maxLength: 3, unicode: false),
                        AA06_CANT_INIC_BARR = c.Single(),
                        AA06_CANT_NUEV_RECI_BARR = c.Single(),
                        AA06_CANT_AJUS = c.Single(),
                        AA06_COD_UNID_AJUS = c.String(maxLength: 3, unicode: false),
                        AAA0_CANT_AJUS_BARR = c.Single(),
                        AAA0_CANT_REPA = c.Single(),
                        AA06_CANT_ALTE = c.Single(),
                        AA06_COD_UNID_ALTE = c.String(maxLength: 3, unicode: false),
                        AAA0_CANT_ALTE_BARR = c.Single(),
                        AAA0_CANT_FALT_FORM = c.Single(),
                        AAA0_UNID_FORM = c.String(maxLength: 3, unicode: false),
                        AAA0_CANT_FALT_FORM_BARR = c.Single(),
                        AAA0_UNID_FORM_BARR = c.String(maxLength: 3, unicode: false),
                        AA06_CANT_ALTE_FLET = c.Single(),
                        AAA0_CANT_SOBR_FORM = c.Single(),
                        AA06_COD_UNID_ALTE_FLET = c.String(maxLength: 3, unicode: false),
                        AAA0_CANT_ALTE_FLET_BARR = c.Single(),
                        AAA0_CANT_SOBR_FORM_BARR = c.Single(),
                        AA06_MOTI_ALTE = c.Single(),
                        AA06_MOTI_ANUL = c.Single(),
                        AA06_COD_REFE_RECI = c.String(maxLength: 32, unicode: false),
                        AA06_ESTA_PROD = c.Int(nullable: false),
                        AA06_COD_PROD_REFE_01 = c.String(maxLength: 32, unicode: false),
                        AA06_COD_ZONA_REFE_01 = c.String(maxLength: 32, unicode: false),
                        AA06_COD_PROD_REFE_02 = c.String(maxLength: 32, unicode: false),
                        AA06_COD_ZONA_REFE_02 = c.String(maxLength: 32, unicode: false),
                        AA06_FEC_HORA_CREA = c.DateTime(nullable: false, precision: 3),
                        AA06_COD_USUA_CREA = c.String(maxLength: 32, unicode: false),
                        AA06_FEC_HORA_ULTI_MODI = c.DateTime(precision: 3),
                        AA06_COD_USUA_ULTI_MODI = c.String(maxLength: 32, unicode: false),
                        AA06_CRG_INFO_ADIC = c.String(maxLength: 32, unicode: false),
                    })
                .PrimaryKey(t => new { t.AA00_COD_EMPR_SUC, t.AA00_COD, t.AA06_COD_EMPR_SUC_FUER, t.AA06_COD_DOCU_RECI, t.AA06_TIPO_DOCU_RECI, t.AA06_COD_READ });
            
            CreateTable(
                "PRIVENEX.AA10_DESP_CABE",
                c => new
                    {
                        AA10_COD_EMPR_SUC = c.String(nullable: false, maxLength: 128),
                        AA10_COD = c.String(),
                        AA10_COD_REFE_X = c.Single(),
                        AA10_COD_REFE_Y = c.Single(),
                        AA10_COD_REFE = c.String(),
                        AA10_TIPO_REFE = c.String(),
                        AA10_FEC_HORA_ENTR_DOCU = c.DateTime(),
                        AA10_FEC_HORA_SALI_DOCU = c.DateTime(),
                        AA10_FEC_HORA_INIC = c.DateTime(),
                        AA10_FEC_HORA_FINA = c.DateTime(),
                        AA10_COD_VISI = c.String(),
                        AA10_NOM_VISI = c.String(),
                        AA10_COD_EMPR_VISI = c.String(),
                        AA10_NOM_EMPR_VISI = c.String(),
                        AA10_COD_RESP_VISI = c.String(),
                        AA10_COD_BANC_CARG = c.Int(),
                        AA10_COD_ZONA_CARG = c.Int(),
                        AA10_COD_PUER_CARG = c.String(),
                        AA10_NOM_PUER_CARG = c.String(),
                        AA10_COD_ALMA_CARG = c.String(),
                        AA10_NOM_ALMA_CARG = c.String(),
                        AA10_COD_TIPO_CARG = c.String(),
                        AA10_DSC_TIPO_CARG = c.String(),
                        AA10_COD_EMPR_TRAN = c.String(),
                        AA10_NOM_EMPR_TRAN = c.String(),
                        AA10_ANCH = c.Single(),
                        AA10_LARG = c.Single(),
                        AA10_VOLU = c.Double(),
                        AA10_PESO_BRUT = c.Single(),
                        AA10_PESO_NETO = c.Single(),
                        AA10_CANT_BULT = c.Single(),
                        AA10_CANT_PLAT = c.Single(),
                        AA10_COD_CHOF_TRAN = c.String(),
                        AA10_NOM_CHOF_TRAN = c.String(),
                        AA10_COD_AYUD_TRAN = c.String(),
                        AA10_NOM_AYUD_TRAN = c.String(),
                        AA10_COD_PLAC_FRON = c.String(),
                        AA10_COD_PLAC_REMO = c.String(),
                        AA10_COD_GUIA = c.String(),
                        AA10_COD_PREC = c.String(),
                        AA10_COD_CLIE = c.String(),
                        AA10_NOM_CLIE = c.String(),
                        AA10_COD_DEST = c.String(),
                        AA10_NOM_DEST = c.String(),
                        AA10_COD_RUTA = c.String(),
                        AA10_NOM_RUTA = c.String(),
                        AA10_COD_ESTA = c.String(),
                        AA10_DSC_ESTA = c.String(),
                        AA10_COD_USUA_INIC = c.String(),
                        AA10_COD_USUA_FINA = c.String(),
                        AA10_OBSE = c.String(),
                        AA10_COD_MOTI_ANUL = c.String(),
                        AA10_FEC_HORA_ANUL = c.DateTime(),
                        AA10_COD_USUA_ANUL = c.String(),
                        AA10_COD_TERM = c.String(),
                        AA10_NOM_TERM = c.String(),
                        AA10_COD_SELL = c.String(),
                        AA10_COD_SELL_ADIC = c.String(),
                        AA10_COD_DOCU_SALI = c.String(),
                        AA10_TIPO_DOCU_SALI = c.String(),
                        AA10_COD_SINC = c.String(),
                        AA10_FEC_HORA_SINC = c.DateTime(),
                        AA10_FEC_HORA_CREA = c.DateTime(),
                        AA10_VERS_FILA = c.Binary(),
                        AA10_FEC_HORA_ULTI_MODI = c.DateTime(),
                        AA10_COD_USUA_ULTI_MODI = c.String(),
                        AA10_FEC_HORA_REGI = c.DateTime(),
                    })
                .PrimaryKey(t => t.AA10_COD_EMPR_SUC);
            
            CreateTable(
                "PRIVENEX.AA11_DESP_UBIC",
                c => new
                    {
                        AA11_COD_EMPR_SUC = c.String(nullable: false, maxLength: 128),
                        AA11_COD = c.String(nullable: false, maxLength: 128),
                        AA11_COD_REFE = c.String(),
                        AA11_COD_REFE_X = c.Single(),
                        AA11_COD_REFE_Y = c.Single(),
                        AA11_COD_REFE_Z = c.Single(),
                    })
                .PrimaryKey(t => new { t.AA11_COD_EMPR_SUC, t.AA11_COD });
            
        }
        
        public override void Down()
        {
            DropTable("PRIVENEX.AA11_DESP_UBIC");
            DropTable("PRIVENEX.AA10_DESP_CABE");
            DropTable("PRIVENEX.AA06_ITEM_DETA");
            DropTable("PRIVENEX.AA03_EMBAR_ETIQ");
            DropTable("PRIVENEX.AA00_FUER_VISITANTE");
        }
    }
}
