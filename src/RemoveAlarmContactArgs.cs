/*
 * Identifies the alarm contact to remove by its numeric ID alone.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveAlarmContactArgs
    {
        public long Uid { get; set; }
    }
}
