/*
 * Wraps the single uid of a box group to remove. It is 0 unless supplied.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveBoxGroupArgs
    {
        public RemoveBoxGroupArgs()
        {
        }

        public RemoveBoxGroupArgs(long uid)
        {
            Uid = uid;
        }

        public long Uid { get; set; }
    }
}
