namespace Mirero.SaasCore.SameIdentitys
{
    /// <summary>
    /// 相同身份用户
    /// </summary>
    public class WeltenexSameIdentityAccountEntity : Entity { }
}
