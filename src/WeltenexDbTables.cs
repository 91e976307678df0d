using System.Collections.Generic;

namespace Mirero.SaasCore.Share.WeltenexDbTables
{
    /// <summary>
    /// 数据库表结构
    /// </summary>
    public class WeltenexDbTableEntity : Entity
    {
        /// <summary>表字段</summary>
        public virtual ICollection<WeltenexDbTableColumnEntity> TableColumns { get; set; }
        /// <summary>表外键</summary>
        public virtual ICollection<WeltenexDbTableFKeyEntity> TableFKeys { get; set; }
        /// <summary>表外键关联关系</summary>
        public virtual ICollection<WeltenexDbTableFKeyRelationEntity> TableFKeyRelations { get; set; }
    }

    /// <summary>
    /// 表字段
    /// </summary>
    public class WeltenexDbTableColumnEntity : Entity
    {
        /// <summary>表Id</summary>
        public virtual int FId { get; set; }
        /// <summary>所属表</summary>
        public virtual WeltenexDbTableEntity DbTable { get; set; }
    }

    /// <summary>
    /// 表外键
    /// </summary>
    public class WeltenexDbTableFKeyEntity : Entity
    {
        /// <summary>表Id</summary>
        public virtual int FId { get; set; }
        /// <summary>所属表</summary>
        public virtual WeltenexDbTableEntity DbTable { get; set; }
        /// <summary>外键字段Id</summary>
        public virtual int FColumnId { get; set; }
        /// <summary>外键字段</summary>
        public virtual WeltenexDbTableColumnEntity FColumn { get; set; }
        /// <summary>被引用字段Id</summary>
        public virtual int FKeyColumnId { get; set; }
        /// <summary>被引用字段</summary>
        public virtual WeltenexDbTableColumnEntity FKeyColumn { get; set; }
        /// <summary>外键关联关系</summary>
        public virtual ICollection<WeltenexDbTableFKeyRelationEntity> TableFKeyRelations { get; set; }
    }

    /// <summary>
    /// 表外键关联关系
    /// </summary>
    public class WeltenexDbTableFKeyRelationEntity : Entity
    {
        /// <summary>表Id</summary>
        public virtual int FId { get; set; }
        /// <summary>所属表</summary>
        public virtual WeltenexDbTableEntity DbTable { get; set; }
        /// <summary>关联字段Id</summary>
        public virtual int RColumnId { get; set; }
        /// <summary>关联字段</summary>
        public virtual WeltenexDbTableColumnEntity RColumn { get; set; }
        /// <summary>外键Id</summary>
        public virtual int FKeyId { get; set; }
        /// <summary>外键</summary>
        public virtual WeltenexDbTableFKeyEntity FKey { get; set; }
    }
}
