// Stand-in for GPZ.AppDefine.AppCode.Graph (outside chart framework): the base of the program's charts.
namespace GPZ.AppDefine.AppCode.Graph
{
    public class GraphBase
    {
    }
}
