// Stand-in for the sync service's own type (LWP library): used as a parameter type only.
namespace LWP.Business.Entity
{
    public class TestOrderInfo
    {
    }
}
