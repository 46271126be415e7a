// Stand-in for ZHKCommons (outside common library): the program-wide session values.
namespace ZHKCommons
{
    public class GlobalInfo
    {
        private static readonly GlobalInfo instance = new GlobalInfo();

        public static GlobalInfo Instance
        {
            get { return instance; }
        }

        public string UserName { get; set; }
        public string Language { get; set; }
        public string TorteroMarket { get; set; }
    }
}
