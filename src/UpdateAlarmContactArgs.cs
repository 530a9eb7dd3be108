/*
 * Same fields as AddAlarmContactArgs plus the Uid that selects which existing contact is updated.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateAlarmContactArgs
    {
        public long Uid { get; set; }

        public string Name { get; set; }

        public string Cellphone { get; set; }

        public NoticeType NoticeType { get; set; }

        public string Email { get; set; }

        public bool Enabled { get; set; }
    }
}
