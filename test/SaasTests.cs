/*
 * Tests for ExampleModule.Boot and SaasDbContext: starting the modules, reading back and deleting
 * a stored table, refusing an orphan column, and keeping the base user mapping beside the Saas
 * sets. Each database test opens its own in-memory context, so the tests share no data.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Mirero.Saas.EntityFrameworkCore;
using Mirero.SaasCore.SameIdentitys;
using Mirero.SaasCore.Share.WeltenexDbTables;
using Xunit;

namespace Example.Tests
{
    public class SaasTests
    {
        [Fact]
        public void BootStartsTheModuleWithItsDependencies()
        {
            var started = ExampleModule.Boot();
            // ExampleModule names only this dependency, and the other two modules are expected to
            // start through it.
            Assert.Contains(typeof(SaasCoreEntityFrameworkCoreModule), started);
            Assert.Contains(typeof(SaasCore.MireroSaasCoreModule), started);
            Assert.Contains(typeof(Saas.SaasDapperModule), started);
        }

        [Fact]
        public void TableReadsBackThroughNavigationsAndDeletesWithAllThreeSets()
        {
            using var db = SaasDbContext.Open();
            var table = db.StoreTable();
            var key = table.TableFKeys.Single();
            Assert.Equal(2, table.TableColumns.Count);
            // The two columns are distinct: FColumn is from, and FKeyColumn is the column created
            // with new() in StoreTable.
            Assert.NotEqual(key.FColumnId, key.FKeyColumnId);
            Assert.Equal(new[] { key.FColumnId, key.FKeyColumnId }, new[] { key.FColumn.Id, key.FKeyColumn.Id });
            // Same instance, because the tracking query resolves the one relation reached through
            // both the table and the key to a single object.
            Assert.Same(table.TableFKeyRelations.Single(), key.TableFKeyRelations.Single());

            db.Remove(table);
            db.SaveChanges();
            Assert.False(db.DbTalbeColumns.Any() || db.DbTableFKeys.Any() || db.DbTableFKeyRelations.Any());
        }

        [Fact]
        public void ColumnOfMissingTableIsRefused()
        {
            using var db = SaasDbContext.Open();
            db.DbTalbeColumns.Add(new WeltenexDbTableColumnEntity { FId = 42 });
            // The fresh database has no table 42, so saving is expected to fail on the FId
            // reference.
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }

        [Fact]
        public void SaasTablesStandBesideTheBaseMapping()
        {
            using var db = SaasDbContext.Open();
            Assert.NotNull(db.Model.FindEntityType(typeof(User)));
            db.WeltenexSameIdentities.AddRange(new WeltenexSameIdentityEntity(), new WeltenexSameIdentityEntity());
            db.SaveChanges();
            Assert.Equal(2, db.WeltenexSameIdentities.Count());
        }
    }
}
