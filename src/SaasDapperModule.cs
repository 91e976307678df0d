using Abp.Modules;

namespace Saas
{
    /// <summary>
    /// Saas的Dapper模块
    /// </summary>
    public class SaasDapperModule : AbpModule { }
}
