// Stand-in for the sync service's own type (CORE library): the host is not part of this project.
namespace CORE.RequestAndResponses
{
    public class MessageResponse
    {
        public bool IsGood { get; set; }
        public string Message { get; set; }

        public static MessageResponse IsSuccessful() => new MessageResponse { IsGood = true };
    }
}
