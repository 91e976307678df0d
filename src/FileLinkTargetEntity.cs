namespace Mirero.Framework.BillFiles
{
    /// <summary>
    /// 单据文件指定引用库
    /// </summary>
    public class FileLinkTargetEntity : Entity { }
}
