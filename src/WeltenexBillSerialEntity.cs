namespace Mirero.BillSerialNo
{
    /// <summary>
    /// 单据编码主表
    /// </summary>
    public class WeltenexBillSerialEntity : Entity { }
}
