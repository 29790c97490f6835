/*
 * Holds compile-time constants: trade and order count caps of 500, two buffer file names, and a
 * retry interval and retry count.
 */
namespace IssueService
{
    public class Constans
    {
        public const int MAX_TRADECOUNT = 500;
        public const int MAX_ORDERCOUNT = 500;

        public const string TRADEBUFFER ="tradeBuffer.buf";
        public const string ORDERBUFFER ="orderBuffer.buf";

        public const int TRYINTERVAL = 1000;
        public const int TRYCOUNT = 4;
    }
}
