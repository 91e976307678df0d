namespace Mirero.BillSerialNo
{
    /// <summary>
    /// 单据编码明细
    /// </summary>
    public class WeltenexBillSerialSniEntity : Entity { }
}
