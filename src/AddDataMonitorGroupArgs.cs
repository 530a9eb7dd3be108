/*
 * Holds the name and box serial number for creating a data monitor group; the constructor takes
 * the name first.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class AddDataMonitorGroupArgs
    {
        public AddDataMonitorGroupArgs()
        {
        }

        public AddDataMonitorGroupArgs(string name, String boxNo)
        {
            Name = name;
            BoxNo = boxNo;
        }

        public String Name { get; set; }

        public String BoxNo { get; set; }
    }
}
