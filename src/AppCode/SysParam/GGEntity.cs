/*
 * Pairs two settable strings, GgText and GgUrl, with no logic of its own.
 */
using ZCommons;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class GGEntity
    {
        public string GgText { get; set; }
        public string GgUrl { get; set; }
    }
}
