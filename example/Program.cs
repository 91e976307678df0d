/*
 * Starts the ABP module tree and prints the started module names, then round-trips a table
 * description through an in-memory SQLite context and deletes it, and finally saves two configure
 * entities. SaasDbContext.Open has to come first because it opens the connection and builds the
 * schema. StoreTable returns the graph still tracked by the same context, so db.Remove(table) can
 * act on it directly. The last printed counts show what the delete left behind.
 */
using System;
using System.Linq;
using Abp;
using Abp.Authorization.Roles;
using Abp.Authorization.Users;
using Abp.Modules;
using Abp.MultiTenancy;
using Example;
using Microsoft.EntityFrameworkCore;
using Mirero.Saas.EntityFrameworkCore;
using Mirero.SaasCore.ProcessConfs;
using Mirero.SaasCore.Share.WeltenexDbTables;

// Boot disposes its bootstrapper before it returns, so only the module types are left, and Name is
// the type name.
foreach (var module in ExampleModule.Boot())
    Console.WriteLine("started " + module.Name);

// The context owns the open SQLite connection, and the in-memory database ends when the context is
// disposed at the end of the program.
using var db = SaasDbContext.Open();
var table = db.StoreTable();
// Single throws unless the table has exactly one foreign key, and StoreTable creates exactly one.
var key = table.TableFKeys.Single();
Console.WriteLine($"columns {table.TableColumns.Count}, key {key.FColumnId}->{key.FKeyColumnId}, "
    + $"relations {table.TableFKeyRelations.Count} on table, {key.TableFKeyRelations.Count} on key");
db.Remove(table);
db.SaveChanges();
Console.WriteLine($"left: {db.DbTalbeColumns.Count()} columns, {db.DbTableFKeys.Count()} keys, {db.DbTableFKeyRelations.Count()} relations");

db.GetWeltenexConfigures.AddRange(new WeltenexConfigureEntity(), new WeltenexConfigureEntity());
db.SaveChanges();
Console.WriteLine($"configures {db.GetWeltenexConfigures.Count()}");

namespace Example
{
    /// <summary>
    /// 租户
    /// </summary>
    public class Tenant : AbpTenant<User> { }

    /// <summary>
    /// 角色
    /// </summary>
    public class Role : AbpRole<User> { }

    /// <summary>
    /// 用户
    /// </summary>
    public class User : AbpUser<User> { }

    /// <summary>
    /// 示例数据库上下文
    /// </summary>
    public class SaasDbContext : MireroSaasDbContext<Tenant, Role, User, SaasDbContext>
    {
        /// <summary>
        /// The constructor is private, so the only way to get a context is Open, which also
        /// prepares the connection and the schema.
        /// </summary>
        SaasDbContext(DbContextOptions<SaasDbContext> options) : base(options) { }

        /// <summary>在内存SQLite上建库，连接保持打开</summary>
        public static SaasDbContext Open()
        {
            var db = new SaasDbContext(new DbContextOptionsBuilder<SaasDbContext>().UseSqlite("DataSource=:memory:").Options);
            // An in-memory SQLite database lives only as long as its connection, so the connection
            // is opened here and stays open. Without this, EF Core would close it between
            // operations and lose the schema from EnsureCreated along with the saved rows.
            db.Database.OpenConnection();
            db.Database.EnsureCreated();
            return db;
        }

        /// <summary>存一张表及其字段、外键、关联，再读回</summary>
        public WeltenexDbTableEntity StoreTable()
        {
            // Builds one table with two columns, from and the new() column it refers to, plus one
            // key and one relation, all of them pointing back to the same table.
            var table = new WeltenexDbTableEntity();
            var from = new WeltenexDbTableColumnEntity { DbTable = table };
            var key = new WeltenexDbTableFKeyEntity { DbTable = table, FColumn = from, FKeyColumn = new() { DbTable = table } };
            // Adding the relation alone is enough, because EF Core also adds every new entity
            // reachable from it through navigations.
            Add(new WeltenexDbTableFKeyRelationEntity { DbTable = table, RColumn = from, FKey = key });
            SaveChanges();
            // Detaches everything so the query below reloads the graph from the database instead
            // of handing back the objects built above.
            ChangeTracker.Clear();
            return DbTables.Include(t => t.TableColumns).Include(t => t.TableFKeyRelations)
                .Include(t => t.TableFKeys).ThenInclude(k => k.TableFKeyRelations).Single(t => t.Id == table.Id);
        }
    }

    /// <summary>
    /// 示例启动模块
    /// </summary>
    [DependsOn(typeof(SaasCoreEntityFrameworkCoreModule))]
    public class ExampleModule : AbpModule
    {
        /// <summary>启动ABP应用，返回已启动的模块</summary>
        public static Type[] Boot()
        {
            // Disposed when Boot returns, which shuts the modules down again, so only their types
            // leave the method.
            using var bootstrapper = AbpBootstrapper.Create<ExampleModule>();
            bootstrapper.Initialize();
            return bootstrapper.IocManager.Resolve<IAbpModuleManager>().Modules.Select(m => m.Type).ToArray();
        }
    }
}
