namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_LONGITUD", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ALTO", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ANCHO", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_CAPACIDAD_PESO", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_CAPACIDAD_VOLUMEN", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_TARA", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_LONGITUD_INTERIOR", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ALTO_INTERIOR", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ANCHO_INTERIOR", c => c.Double());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "ABI_CANTIDAD_PAQUETES", c => c.Double());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "ABI_CANTIDAD_PAQUETES", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ANCHO_INTERIOR", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ALTO_INTERIOR", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_LONGITUD_INTERIOR", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_TARA", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_CAPACIDAD_VOLUMEN", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_CAPACIDAD_PESO", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ANCHO", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_ALTO", c => c.Long());
            AlterColumn("dbo.TBL_SIS_TIPO_CONTENEDOR", "DEL_LONGITUD", c => c.Long());
        }
    }
}
