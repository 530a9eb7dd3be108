/*
 * Carries the fields for creating an alarm contact: name, phone, email, notice type and enabled
 * flag.
 */
namespace FBoxClientDriver.Contract
{
    public class AddAlarmContactArgs
    {
        public string Name { get; set; }

        public string Cellphone { get; set; }

        public NoticeType NoticeType { get; set; }

        public string Email { get; set; }

        public bool Enabled { get; set; }
    }
}
