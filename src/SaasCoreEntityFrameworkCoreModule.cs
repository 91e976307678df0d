/*
 * ABP module for the EF Core layer, loaded only after the Zero EF Core, SaaS core and Dapper
 * modules.
 */
using Abp.Modules;
using Abp.Reflection.Extensions;
using Abp.Zero.EntityFrameworkCore;
using SaasCore;
using Saas;

namespace Mirero.Saas.EntityFrameworkCore
{
    /// <summary>
    /// ABP框架的Entity FrameworkCore模块框架
    /// </summary>
    [DependsOn(typeof(AbpZeroCoreEntityFrameworkCoreModule),
        typeof(MireroSaasCoreModule),
       typeof(SaasDapperModule))]
    public class SaasCoreEntityFrameworkCoreModule : AbpModule
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            // Types in this assembly that match ABP's conventions become injectable without being
            // registered by hand.
            IocManager.RegisterAssemblyByConvention(typeof(SaasCoreEntityFrameworkCoreModule).GetAssembly());
        }
    }
}
