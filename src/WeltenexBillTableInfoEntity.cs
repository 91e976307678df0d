namespace Mirero.SaasCore.BillInformations
{
    /// <summary>
    /// 单据编号配置
    /// </summary>
    public class WeltenexBillTableInfoEntity : Entity { }
}
