/*
 * Defines, inside the InitialCreate13 migration, a nested helper that hands out Entity Framework
 * column descriptions for required double-precision columns. Each of its eighty methods takes the
 * ColumnBuilder it is given and returns the ColumnModel that Double builds with nullable set to
 * false, leaving default value, column name and store type unset. The methods keep no state and
 * share none, so they can be called in any order and any number of times. Each call gives the same
 * kind of description, and the numeric suffix is the only difference between the methods.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Model;


    public sealed partial class InitialCreate13 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        /// <summary>
        /// Marked Serializable but declares no fields, so a serialized instance carries no data and
        /// every method depends only on its argument. Because the class is private and nested, only
        /// code inside InitialCreate13 can reach it, and sealed stops any subclass from adding to
        /// or overriding its set of builders.
        /// </summary>
        [Serializable]
        private sealed class DoubleColumnDefinitions
        {
            /// <summary>
            /// Passing nullable: false makes the column NOT NULL in the schema the migration
            /// produces, so every row must supply a value for it. No defaultValue or
            /// defaultValueSql is given here, so nothing in this description supplies that value.
            /// If c is null, the call throws a NullReferenceException, because the builder is
            /// dereferenced without a check.
            /// </summary>
            internal ColumnModel RequiredDouble1(ColumnBuilder c)
            {
                // Double asks the provider for its double-precision store type, which is float on
                // SQL Server and holds a 64-bit IEEE 754 value. A value such as 0.1 is therefore
                // stored as the nearest binary fraction, not as an exact decimal. Columns that
                // need exact decimal amounts would need Decimal instead.
                return c.Double(nullable: false);
            }

            /// <summary>
            /// The body is the same as RequiredDouble1. Editing the arguments here changes only the
            /// columns described through this method and leaves the other seventy-nine untouched,
            /// so a change meant for all of them has to be repeated in each.
            /// </summary>
            internal ColumnModel RequiredDouble2(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble3(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble4(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble5(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            /// <summary>
            /// storeType is left null, so the provider picks the concrete SQL type from the Double
            /// kind. Passing a store type name here would pin the type for columns built through
            /// this method only.
            /// </summary>
            internal ColumnModel RequiredDouble6(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble7(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble8(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble9(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            /// <summary>
            /// No name argument is passed, so the returned ColumnModel has no column name of its
            /// own. Any name the column ends up with is given outside this method.
            /// </summary>
            internal ColumnModel RequiredDouble10(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble11(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble12(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble13(ColumnBuilder c)
            {
                // Every method returns whatever c.Double gives back, with no wrapping. Changes
                // made to the returned ColumnModel after the call therefore affect only that
                // returned object and not the builder's later results.
                return c.Double(nullable: false);
            }

            /// <summary>
            /// This is the last builder in the class, and it is the same as all the others. Because
            /// none of them differs in nullability, type or default, swapping one numbered method
            /// for another produces the same column description. Any column that should allow nulls
            /// or carry a default needs its own builder with different arguments.
            /// </summary>
            internal ColumnModel RequiredDouble14(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble15(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble16(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble17(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble18(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble19(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble20(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble21(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble22(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble23(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble24(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble25(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble26(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble27(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble28(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble29(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble30(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble31(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble32(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble33(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble34(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble35(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble36(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble37(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble38(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble39(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble40(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble41(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble42(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble43(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble44(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble45(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble46(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble47(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble48(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble49(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble50(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble51(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble52(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble53(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble54(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble55(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble56(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble57(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble58(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble59(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble60(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble61(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble62(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble63(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble64(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble65(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble66(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble67(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble68(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble69(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble70(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble71(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble72(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble73(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble74(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble75(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble76(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble77(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble78(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble79(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }

            internal ColumnModel RequiredDouble80(ColumnBuilder c)
            {
                return c.Double(nullable: false);
            }
        }
    }
}
