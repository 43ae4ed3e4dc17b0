// Stand-in for the sync service's own type (CORE library): the host hands ClientAccess its logger.
using System;

namespace CORE.Interfaces
{
    public interface ILogger
    {
        void LogError(string message);
        void LogError(Exception exception);
    }
}
