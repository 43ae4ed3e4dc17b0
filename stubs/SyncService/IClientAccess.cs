// Stand-in for the sync service's own type: the host (PnP.SyncSide) is not part of this project.
// Only the calls that the example host makes are declared.
using System.Collections.Generic;
using System.Data;
using CORE.RequestAndResponses;

namespace PnP.SyncSide
{
    public interface IClientAccess
    {
        MessageResponse IsOnline();
        DataTable GetUpdatesFor(string tableName, string uniqueKeyField, object hotStamp, int pageNumber);
        void SetArchiveJournalRecord(string journalKey);
        DataTable GetStaticDataFor(string category);
        MessageResponse SubmitNewOrder(Dictionary<string, object> slimOrder, Dictionary<string, object> fullOrder);
    }
}
