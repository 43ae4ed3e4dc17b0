// Stand-in for the sync service's own type (CORE library): used as a parameter type only.
namespace CORE.Synchronizing
{
    public class SynchronizeProcessInfo
    {
    }
}
