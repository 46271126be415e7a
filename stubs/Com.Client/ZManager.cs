// Stand-in for Com.Client.RemoteObjectCall (the program's application server, reached by remote calls):
// each manager does the server's work itself against the program's database.
namespace Com.Client.RemoteObjectCall
{
    public static class ZManager
    {
        public static readonly EmailManager EmailManager = new EmailManager();
        public static readonly BusinessLogicManager BusinessLogicManager = new BusinessLogicManager();
        public static readonly FirmGroupCenterManager FirmGroupCenterManager = new FirmGroupCenterManager();
    }
}
