// Stand-in for Authorizate (outside authorisation library): the signed-in visitor and the platform id.
namespace Authorizate
{
    public static class SysVisitorInfo
    {
        public static string Role = "";
    }

    public static class Common
    {
        public static string NewPlatId = "1";
    }
}
