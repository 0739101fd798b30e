using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Model;
using System.Linq;
using System.Reflection;
using Privenex.LanviTix.Datos.Migrations;
using Xunit;

namespace Privenex.LanviTix.Datos.Tests
{
    /// <summary>LanviTixContext's migrations, read as the operations EF would run (no database needed).</summary>
    public class MigracionesTests
    {
        static string ColumnasCreadas(DbMigration migracion, Action paso, string tabla)
        {
            paso();
            var operaciones = (IEnumerable<MigrationOperation>)typeof(DbMigration).GetProperty("Operations", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(migracion);
            return string.Join("; ", operaciones.OfType<CreateTableOperation>().Single(t => t.Name == tabla).Columns
                .OrderBy(c => c.Name).Select(c => $"{c.Name} {c.Type} {c.IsNullable} {c.IsIdentity} {c.MaxLength}"));
        }

        [Fact]
        public void InitialCreate49_DownVuelveACrearProcesoComoLoCreaInitialCreate48()
        {
            var creada48 = new InitialCreate48();
            var deshecha49 = new InitialCreate49();

            Assert.Equal(ColumnasCreadas(creada48, creada48.Up, "dbo.Proceso"), ColumnasCreadas(deshecha49, deshecha49.Down, "dbo.Proceso"));
        }
    }
}
