namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate58 : DbMigration
    {
    }
}
