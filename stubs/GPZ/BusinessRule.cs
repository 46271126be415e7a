// Stand-in for GPZ.TService.AppCode.Rule (outside service framework): the base class of the services.
namespace GPZ.TService.AppCode.Rule
{
    public class BusinessRule
    {
    }
}
