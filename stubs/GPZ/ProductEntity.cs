// Stand-in for GPZ.AppCommons.QCommon.Print (outside print library): a product printed on a label.
namespace GPZ.AppCommons.QCommon.Print
{
    public class ProductEntity
    {
        public string Productid { get; set; }
        public string productName { get; set; }
    }
}
