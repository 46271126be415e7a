/*
 * Stores follow-up visits as t_see rows of the follow-up type. addReview fills in that type when
 * none is given and hands the record to SeeService. GetSeeCusts lists only that type, newest
 * first, under an optional caller-written filter.
 */
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;

namespace Com.TELMEBEX.AppCode.Customer
{
    public class Review : BusinessRule
    {
        public bool addReview(Com.TELMEBEX.AppCode.SeeCustomer.SeeEntity reviewSee)
        {
            if (string.IsNullOrEmpty(reviewSee.Seetype)) reviewSee.Seetype = "回访";
            return new Com.TELMEBEX.AppCode.SeeCustomer.SeeService().AddSeeCustomer(reviewSee);
        }
        public DataTable GetSeeCusts(string vwhere)
        {
            return DbHelperMySQL.Query("select * from t_see where Seetype = '回访' and " + (string.IsNullOrEmpty(vwhere) ? "1=1" : vwhere) + " order by Seedate desc").Tables[0];
        }
    }
}
