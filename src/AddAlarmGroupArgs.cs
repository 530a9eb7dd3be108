/*
 * Holds the box serial number, name and memo for creating an alarm group; the parameterless
 * constructor leaves all three null so callers can set them afterwards.
 */
namespace FBoxClientDriver.Contract
{
    public class AddAlarmGroupArgs
    {
        public AddAlarmGroupArgs()
        {
        }

        public AddAlarmGroupArgs(string boxNo, string name, string memo)
        {
            BoxNo = boxNo;
            Name = name;
            Memo = memo;
        }

        public string BoxNo { get; set; }

        public string Name { get; set; }

        public string Memo { get; set; }
    }
}
