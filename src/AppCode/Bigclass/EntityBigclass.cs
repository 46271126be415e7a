/*
 * Binds the category table t_bigclass, keyed by an auto-numbered Tid with columns Bigclassname and
 * Remark, to the shared grid editor FormCodeTable under the title 产品类别.
 */
using Com.TELMEBEX.AppCode.Troduct;

namespace Com.TELMEBEX.AppCode.Bigclass
{
    /// <summary>
    /// 产品类别
    /// </summary>
    public class EntityBigclass : CodeTableEntity
    {
        public EntityBigclass(string language, string scope)
            : base("t_bigclass", "Tid", true, new string[] { "Bigclassname", "Remark" }, new string[] { "类别", "备注" }, language, scope)
        {
        }
    }

    public class FormTheSubBigclass : FormCodeTable
    {
        public FormTheSubBigclass(EntityBigclass entity) : base(entity, "产品类别")
        {
        }
    }
}
