/*
 * Alarm contact record with its numeric ID and memo, besides name, phone, email, notice type and
 * enabled flag.
 */
namespace FBoxClientDriver.Contract
{
    public class AlarmContactDto
    {
        public long Uid { get; set; }

        public string Name { get; set; }

        public string Cellphone { get; set; }

        public NoticeType NoticeType { get; set; }

        public string Email { get; set; }

        public bool Enabled { get; set; }

        public string Memo { get; set; }
    }
}
