/*
 * Extends ABP Zero's tenant, role and user database context with tables for bill files, bill
 * serial numbering, tree-shaped flow links, process configuration, same-identity accounts and a
 * stored description of database tables, their columns, foreign keys and key relations. It is
 * abstract, so a concrete context passes itself as TSelf and forwards its options through the
 * protected constructor. When EF Core builds the model, OnModelCreating first lets the base class
 * map the ABP Zero entities and then wires the relationships among the table-description entities.
 */
using Abp.Authorization.Roles;
using Abp.Authorization.Users;
using Abp.MultiTenancy;
using Abp.Zero.EntityFrameworkCore;
using Mirero.BillFiles;
using Mirero.BillSerialNo;
using Mirero.Framework.BillFiles;
using Mirero.Framework.BillsForest;
using Mirero.SaasCore.BillInformations;
using Mirero.SaasCore.ProcessConfs;
using Mirero.SaasCore.Share.WeltenexDbTables;
using Mirero.SaasCore.SameIdentitys;
using Microsoft.EntityFrameworkCore;

namespace Mirero.Saas.EntityFrameworkCore
{
    /// <summary>
    /// Saas数据库上下文对象
    /// （租户，角色，用户，自身）
    /// </summary>
    public abstract class MireroSaasDbContext<TTenant,TRole, TUser, TSelf> : AbpZeroDbContext<TTenant,TRole, TUser, TSelf>
       where TTenant : AbpTenant<TUser>
       where TRole : AbpRole<TUser>
       where TUser : AbpUser<TUser>
       where TSelf : AbpZeroDbContext<TTenant, TRole, TUser, TSelf>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        protected MireroSaasDbContext(DbContextOptions<TSelf> options)
            : base(options)
        {
        }


        /// <summary>
        /// 单据相关文件列表
        /// </summary>
        public virtual DbSet<BillRelationFileEntity> BillRelationFiles { get; set; }

        /// <summary>
        /// 单据文件指定引用库列表
        /// </summary>
        public virtual DbSet<FileLinkTargetEntity> FileLinkTargets { get; set; }

        /// <summary>
        /// 单据编码主表
        /// </summary>
        public virtual DbSet<WeltenexBillSerialEntity> WeltenexBillSerials { get; set; }

        /// <summary>
        /// 单据编码明细
        /// </summary>
        public virtual DbSet<WeltenexBillSerialSniEntity> WeltenexBillSerialSnis { get; set; }


        /// <summary>
        /// 树形结构流程关联
        /// </summary>
        public virtual DbSet<FlowLinkForestEntity> FlowLinkForests { get; set; }



        /// <summary>
        /// 单据编号配置
        /// </summary>
        public virtual DbSet<WeltenexBillTableInfoEntity> WeltenexBillTableInfos { get; set; }


        /// <summary>
        /// 流程配置
        /// </summary>
        public virtual DbSet<WeltenexConfigureEntity> GetWeltenexConfigures { get; set; }

        /// <summary>
        /// 相同身份账套
        /// </summary>
        public virtual DbSet<WeltenexSameIdentityEntity> WeltenexSameIdentities { get; set; }

        /// <summary>
        /// 相同身份用户
        /// </summary>
        public virtual DbSet<WeltenexSameIdentityAccountEntity> WeltenexSameIdentityAcconts { get; set; }


        #region 数据库表结构相关

        /// <summary>
        /// 数据库表结构
        /// </summary>
        public virtual DbSet<WeltenexDbTableEntity> DbTables { get; set; }

        /// <summary>
        /// 表字段
        /// </summary>
        public virtual DbSet<WeltenexDbTableColumnEntity> DbTalbeColumns { get; set; }

        /// <summary>
        /// 表外键
        /// </summary>
        public virtual DbSet<WeltenexDbTableFKeyEntity> DbTableFKeys { get; set; }

        /// <summary>
        /// 表外键关联关系
        /// </summary>
        public virtual DbSet<WeltenexDbTableFKeyRelationEntity> DbTableFKeyRelations { get; set; }
        #endregion

        /// <summary>
        /// Only the table-description entities get explicit relationship mapping here; the other
        /// sets added by this class are left to EF Core conventions and entity attributes.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call must come first, because it maps ABP Zero's tenants, roles, users and
            // related entities; without it those tables would be missing from the model.
            base.OnModelCreating(modelBuilder);
            modelBuilder.Entity<WeltenexDbTableColumnEntity>(b =>
            {
                // Each column row belongs to one table through FId, and the table can load its
                // columns through TableColumns.
                b.HasOne(p => p.DbTable).WithMany(b => b.TableColumns).HasForeignKey(p => p.FId);
            });

            modelBuilder.Entity<WeltenexDbTableFKeyEntity>(b =>
            {
                // A foreign key row also hangs off its owning table through FId, listed in that
                // table's TableFKeys.
                b.HasOne(p => p.DbTable).WithMany(b => b.TableFKeys).HasForeignKey(p => p.FId);
                // Both column references use WithMany with no argument, so a column does not get a
                // collection of the keys that point at it.
                b.HasOne(p => p.FColumn).WithMany().HasForeignKey(p => p.FColumnId);
                b.HasOne(p => p.FKeyColumn).WithMany().HasForeignKey(p => p.FKeyColumnId);
            });

            modelBuilder.Entity<WeltenexDbTableFKeyRelationEntity>(b =>
            {
                // A relation row has two parents: its table through FId and its foreign key
                // through FKeyId, so it shows up in both parents' TableFKeyRelations collections.
                b.HasOne(p => p.DbTable).WithMany(b=>b.TableFKeyRelations).HasForeignKey(p => p.FId);
                // RColumn is mapped in one direction only, with no inverse collection on the
                // column.
                b.HasOne(p => p.RColumn).WithMany().HasForeignKey(p => p.RColumnId);
                b.HasOne(p => p.FKey).WithMany(b => b.TableFKeyRelations).HasForeignKey(p => p.FKeyId);
            });
        }
    }
}
