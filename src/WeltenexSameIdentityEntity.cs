namespace Mirero.SaasCore.SameIdentitys
{
    /// <summary>
    /// 相同身份账套
    /// </summary>
    public class WeltenexSameIdentityEntity : Entity { }
}
