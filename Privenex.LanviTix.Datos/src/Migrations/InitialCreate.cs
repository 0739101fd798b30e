namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.LanviTix_ART",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Numero_Establecimiento = c.String(),
                        Numero_Ord = c.String(),
                        Numero_Pap = c.String(),
                        Fecha_Envio_VMD = c.String(),
                        Resultado_VMD = c.String(),
                        Codigo_Resultado_VMD = c.String(),
                        Mensaje_Resultado_VMD = c.String(),
                        Fecha_Envio_VMD_1 = c.String(),
                        Resultado_VMD_1 = c.String(),
                        Codigo_Resultado_VMD_1 = c.String(),
                        Mensaje_Resultado_VMD_1 = c.String(),
                        Fecha_Cancelacion = c.String(),
                        Resultado_ANU = c.String(),
                        Codigo_Resultado_ANU = c.String(),
                        Mensaje_Resultado_ANU = c.String(),
                        Fecha_Envio_Reporte = c.String(),
                        Resultado_Reporte = c.String(),
                        Codigo_Resultado_Reporte = c.String(),
                        Mensaje_Resultado_Reporte = c.String(),
                        Fecha_Envio_Datos_Confi = c.String(),
                        Resultado_Datos_Confi = c.String(),
                        Codigo_Resultado_Datos_Confi = c.String(),
                        Mensaje_Resultado_Datos_Confi = c.String(),
                        Fecha_Cancelacion_Riesgo = c.String(),
                        Resultado_Aseguradora = c.String(),
                        Codigo_Resultado_Aseguradora = c.String(),
                        Mensaje_Resultado_Aseguradora = c.String(),
                        Consecutivo_VMD = c.String(),
                        Consecutivo_VMD_1 = c.String(),
                        Consecutivo_ANU = c.String(),
                        Consecutivo_Reporte = c.String(),
                        Consecutivo_Datos_Confi = c.String(),
                        Consecutivo_Cancelacion_Riesgo = c.String(),
                        Codigo_Obligacion_VMD = c.String(),
                        Codigo_Obligcion_VMD_1 = c.String(),
                        Codigo_Obligacion_ANU = c.String(),
                        Codigo_Obligacion_Reporte = c.String(),
                        Codigo_Obligacion_Datos_Confi = c.String(),
                        Codigo_Obligacion_Cancelacion_Riesgo = c.String(),
                        Renglon_ART = c.String(),
                        Renglon_ART_1 = c.String(),
                        Renglon_ANU = c.String(),
                        Renglon_Report = c.String(),
                        Renglon_Datos_Confi = c.String(),
                        Renglon_Cancelacion_Riesgo = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                        ID_Tipo_Doc_Identidad = c.String(),
                        Nro_Identificacion_Paciente = c.String(),
                        Razon_Social_Paciente = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_BUL",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Numero_Identificacion_Profesional = c.String(),
                        Numero_Comunicado = c.String(),
                        Codigo_Resultado = c.String(),
                        Mensaje_Resultado = c.String(),
                        Codigo_Obligacion = c.String(),
                        Renglon = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_CCM",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Numero_Carta_Compromiso = c.String(),
                        Codigo_Resultado = c.String(),
                        Mensaje_Resultado = c.String(),
                        Codigo_Obligacion = c.String(),
                        Renglon = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_CIB",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Numero_Cuenta = c.String(),
                        Codigo_Resultado = c.String(),
                        Mensaje_Resultado = c.String(),
                        Codigo_Obligacion = c.String(),
                        Renglon = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_CPL",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Numero_Identificacion_Profesional = c.String(),
                        Codigo_Resultado = c.String(),
                        Mensaje_Resultado = c.String(),
                        Codigo_Obligacion = c.String(),
                        Renglon = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_DCN",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Numero_Est = c.String(),
                        Numero_Ord = c.String(),
                        Num_Registro = c.String(),
                        AC = c.String(),
                        Diag_Salida_Med_CIE10 = c.String(),
                        Enf_Sintomatica = c.String(),
                        Ciclo_Tto = c.String(),
                        Causa_Ext = c.String(),
                        Cau_Mor = c.String(),
                        Mor_Per = c.String(),
                        Prof = c.String(),
                        Fecha_Sal = c.String(),
                        Sex = c.String(),
                        Tip_Car = c.String(),
                        Fecha_Env_VMD = c.String(),
                        Resultado_VMD = c.String(),
                        Codigo_Resultado_VMD = c.String(),
                        Mensaje_Resultado_VMD = c.String(),
                        Cons_VMD = c.String(),
                        Cod_Obli_VMD = c.String(),
                        Renglon_VMD = c.String(),
                        Pri_Apel_Paciente = c.String(),
                        Seg_Apel_Paciente = c.String(),
                        Pri_Nom_Paciente = c.String(),
                        Seg_Nom_Paciente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_DDT",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Avulsion = c.String(),
                        Cancer_Cerebro = c.String(),
                        Cancer_Ovario = c.String(),
                        Cancer_Mama = c.String(),
                        Corazon_Genitourinaria = c.String(),
                        Cancer_Tiroides = c.String(),
                        Cancer_Higado = c.String(),
                        Cancer_Riñon = c.String(),
                        Cancer_Pulmon = c.String(),
                        Cancer_Piel = c.String(),
                        Cancer_Cervix = c.String(),
                        Cancer_Esofago = c.String(),
                        Cancer_Sistemico = c.String(),
                        Casos_Positivos_Anticuerpos_No_Virales = c.String(),
                        Casos_Positivos_Antigenos_No_Bacterianos = c.String(),
                        Casos_Positivos_Otros_Marcadores_Serologicos = c.String(),
                        Hemoglobinas_Anormales = c.String(),
                        Hemoglobinopatias = c.String(),
                        Sindromes_Mielodisplasicos = c.String(),
                        Leucemia_Aguda_No_Linfocitica = c.String(),
                        Leucemia_Mieloide_Cronica = c.String(),
                        Leucemia_Linfoide_Cronica = c.String(),
                        Lupus_Erimatoso_Sistemico = c.String(),
                        Leucemia_Linfoide_Aguda = c.String(),
                        Linfoma_Hogdkin = c.String(),
                        Hcg = c.String(),
                        Fibrilacion_Auricular = c.String(),
                        Hepatitis_A = c.String(),
                        Hepatitis_B = c.String(),
                        Hepatitis_C = c.String(),
                        Hepatitis_D = c.String(),
                        Hepatitis_E = c.String(),
                        Hepatitis_F = c.String(),
                        Hepatitis_G = c.String(),
                        Hepatitis_H = c.String(),
                        Hepatitis_I = c.String(),
                        Hepatitis_J = c.String(),
                        Hepatitis_K = c.String(),
                        Hepatitis_L = c.String(),
                        Hepatitis_M = c.String(),
                        Hepatitis_N = c.String(),
                        Hepatitis_O = c.String(),
                        Hepatitis_P = c.String(),
                        Hepatitis_Q = c.String(),
                        Hepatitis_R = c.String(),
                        Hepatitis_S = c.String(),
                        Hepatitis_T = c.String(),
                        Hepatitis_U = c.String(),
                        Hepatitis_V = c.String(),
                        Hepatitis_W = c.String(),
                        Hepatitis_X = c.String(),
                        Hepatitis_Y = c.String(),
                        Hepatitis_Z = c.String(),
                        Fecha_Aplicacion_Antitoxina_Tetanica_Refuerzo = c.DateTime(precision: 7, storeType: "datetime2"),
                        Fondo_Ojo = c.String(),
                        Evento_Trombolitico = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_DHA",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Aborto_Espontaneo = c.String(),
                        Aborto_Terapeutico = c.String(),
                        Peso_RN = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_DIB",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Tipo_ID = c.String(),
                        Numero_ID = c.String(),
                        Primer_Nombre = c.String(),
                        Segundo_Nombre = c.String(),
                        Primer_Apellido = c.String(),
                        Segundo_Apellido = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_DVD",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Consecutivo_Obligacion = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Codigo_RIPS = c.String(),
                        Mensaje = c.String(),
                        Codigo_Obligacion = c.String(),
                        Renglon = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_IEXTS",
                c => new
                    {
                        OFIC = c.String(nullable: false, maxLength: 128),
                        RADI = c.String(),
                        RODA = c.String(),
                        NITE = c.String(),
                        NITS = c.String(),
                        CONP = c.String(),
                        RAZS = c.String(),
                        DESC = c.String(),
                        MODA = c.String(),
                        Codigo_Cliente = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.OFIC);
            
            CreateTable(
                "dbo.LanviTix_IMP",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        ID_Movimiento = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_LIT",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        NRO_HABI = c.String(),
                        CEDULA = c.String(),
                        NOMBRE = c.String(),
                        VALOR = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_LPP",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        CODINS = c.String(),
                        NUMFACT = c.String(),
                        NUMDOCUID = c.String(),
                        CODPROS = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_LQA",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        FACTURA = c.String(),
                        HAB = c.String(),
                        IDENT = c.String(),
                        NOMPAC = c.String(),
                        TOTAL = c.String(),
                        CAT = c.String(),
                        Login_Usuario = c.String(),
                        Sistema_Origen_Datos = c.String(),
                        Fecha_Creacion_Registro = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_SBT",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        NUMFAC = c.String(),
                        COD_ENT = c.String(),
                        NOM_ENT = c.String(),
                        NIT_ENT = c.String(),
                        REGIMEN = c.String(),
                        FEC_ELAB = c.String(),
                        GLOSA_PRES = c.String(),
                        VALOR_COBRADO = c.String(),
                        VALOR_EPS = c.String(),
                        TIPO_TTO = c.String(),
                        NRO_CARNE = c.String(),
                        PRIMER_APELLIDO = c.String(),
                        SEGUNDO_APELLIDO = c.String(),
                        PRIMER_NOMBRE = c.String(),
                        SEGUNDO_NOMBRE = c.String(),
                        Num_Distrib = c.String(),
                        Codigo_Empresa = c.String(),
                        Numero_OC = c.String(),
                        Valor_Pap = c.String(),
                        Estado_VMD = c.String(),
                        Estado_VDD = c.String(),
                        Codigo_Sistema_Origen = c.String(),
                        Fecha_VMD = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.LanviTix_SRG",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Codigo_Cliente = c.String(),
                        Numero_Distrib = c.String(),
                        Codigo_Empresa = c.String(),
                        Codigo_Sistema_Origen = c.String(),
                        Fecha_VMD = c.DateTime(),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.LanviTix_SRG");
            DropTable("dbo.LanviTix_SBT");
            DropTable("dbo.LanviTix_LQA");
            DropTable("dbo.LanviTix_LPP");
            DropTable("dbo.LanviTix_LIT");
            DropTable("dbo.LanviTix_IMP");
            DropTable("dbo.LanviTix_IEXTS");
            DropTable("dbo.LanviTix_DVD");
            DropTable("dbo.LanviTix_DIB");
            DropTable("dbo.LanviTix_DHA");
            DropTable("dbo.LanviTix_DDT");
            DropTable("dbo.LanviTix_DCN");
            DropTable("dbo.LanviTix_CPL");
            DropTable("dbo.LanviTix_CIB");
            DropTable("dbo.LanviTix_CCM");
            DropTable("dbo.LanviTix_BUL");
            DropTable("dbo.LanviTix_ART");
        }
    }
}
