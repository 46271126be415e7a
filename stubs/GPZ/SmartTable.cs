// Stand-in for GPZ.AppCommons.QCommon.Table (outside table helpers).
namespace GPZ.AppCommons.QCommon.Table
{
    public class SmartTable
    {
    }
}
