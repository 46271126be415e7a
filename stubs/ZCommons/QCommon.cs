// Stand-in for ZCommons.QCommon (outside common library).
namespace ZCommons.QCommon
{
    public class FormArrange
    {
    }
}

namespace ZCommons.QCommon.Multil
{
    public class LBStack
    {
    }
}
