namespace Mirero.BillFiles
{
    /// <summary>
    /// 单据相关文件
    /// </summary>
    public class BillRelationFileEntity : Entity { }
}
