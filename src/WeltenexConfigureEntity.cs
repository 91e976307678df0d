namespace Mirero.SaasCore.ProcessConfs
{
    /// <summary>
    /// 流程配置
    /// </summary>
    public class WeltenexConfigureEntity : Entity { }
}
