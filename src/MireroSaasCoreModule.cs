using Abp.Modules;

namespace SaasCore
{
    /// <summary>
    /// Saas核心模块
    /// </summary>
    public class MireroSaasCoreModule : AbpModule { }
}
