namespace Mirero.Framework.BillsForest
{
    /// <summary>
    /// 树形结构流程关联
    /// </summary>
    public class FlowLinkForestEntity : Entity { }
}
