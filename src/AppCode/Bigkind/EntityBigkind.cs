/*
 * Binds the product group table t_bigkind, keyed by an auto-numbered Tid with columns Bigkindname
 * and Remark, to the shared grid editor FormCodeTable under the title 产品大类.
 */
using Com.TELMEBEX.AppCode.Troduct;

namespace Com.TELMEBEX.AppCode.Bigkind
{
    /// <summary>
    /// 产品大类
    /// </summary>
    public class EntityBigkind : CodeTableEntity
    {
        public EntityBigkind(string language, string scope)
            : base("t_bigkind", "Tid", true, new string[] { "Bigkindname", "Remark" }, new string[] { "大类", "备注" }, language, scope)
        {
        }
    }

    public class FormTheSubBigkind : FormCodeTable
    {
        public FormTheSubBigkind(EntityBigkind entity) : base(entity, "产品大类")
        {
        }
    }
}
