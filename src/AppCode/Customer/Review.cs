using System.Data;
using ZQBase.DataBase;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.Customer
{
    public class Review : BusinessRule
    {
        public bool addReview(Com.TELMEBEX.AppCode.SeeCustomer.SeeEntity reviewSee)
        {
            return true;
        }
        public DataTable GetSeeCusts(string vwhere)
        {
            return null;
        }
    }
}
