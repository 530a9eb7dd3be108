/*
 * Wraps a single numeric uid for a box group request. It is 0 unless supplied.
 */
namespace FBoxClientDriver.Contract
{
    public class GetBoxGroupArgs
    {
        public GetBoxGroupArgs()
        {
        }

        public GetBoxGroupArgs(long uid)
        {
            Uid = uid;
        }

        public long Uid { get; set; }
    }
}
