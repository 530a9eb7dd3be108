/*
 * A request carrying a batch write record's name and Uid, with no renamed JSON keys.
 */
namespace FBoxClientDriver.Contract
{
    public class BatchWriteValueRecordRequest
    {
        public string Name { get; set; }

        public long Uid { get; set; }
    }
}
