// Stand-in for ABP Zero's EF Core package, which NuGet here does not serve:
// only what src/ uses, written from how it uses it.
using Abp.Authorization.Roles;
using Abp.Authorization.Users;
using Abp.Modules;
using Abp.MultiTenancy;
using Microsoft.EntityFrameworkCore;

namespace Abp.MultiTenancy
{
    /// <summary>
    /// 租户
    /// </summary>
    public abstract class AbpTenant<TUser> : Entity where TUser : AbpUser<TUser> { }
}

namespace Abp.Authorization.Roles
{
    /// <summary>
    /// 角色
    /// </summary>
    public abstract class AbpRole<TUser> : Entity where TUser : AbpUser<TUser> { }
}

namespace Abp.Authorization.Users
{
    /// <summary>
    /// 用户
    /// </summary>
    public abstract class AbpUser<TUser> : Entity<long> where TUser : AbpUser<TUser> { }
}

namespace Abp.Zero.EntityFrameworkCore
{
    /// <summary>
    /// ABP Zero数据库上下文，映射租户、角色、用户
    /// </summary>
    public abstract class AbpZeroDbContext<TTenant, TRole, TUser, TSelf> : DbContext
        where TTenant : AbpTenant<TUser>
        where TRole : AbpRole<TUser>
        where TUser : AbpUser<TUser>
        where TSelf : AbpZeroDbContext<TTenant, TRole, TUser, TSelf>
    {
        protected AbpZeroDbContext(DbContextOptions<TSelf> options) : base(options) { }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TTenant>();
            modelBuilder.Entity<TRole>();
            modelBuilder.Entity<TUser>();
        }
    }

    /// <summary>
    /// ABP Zero的EF Core模块
    /// </summary>
    public class AbpZeroCoreEntityFrameworkCoreModule : AbpModule { }
}
