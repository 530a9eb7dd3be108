/*
 * A request that names one batch control item only by its Uid.
 */
namespace FBoxClientDriver.Contract
{
    public class BatchControlWriteSingleItemRequest
    {
        public long Uid { get; set; }
    }
}
