/*
 * Event arguments naming a registered box. Here BoxId is a string, unlike the long BoxId in the
 * alarm and state types.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class BoxRegisterArgs : EventArgs
    {
        public BoxRegisterArgs(string boxNo, string boxId, string name)
        {
            this.BoxNo = boxNo;
            this.BoxId = boxId;
            this.Name = name;
        }

        public string BoxNo { get; set; }

        public string BoxId { get; set; }

        public string Name { get; set; }
    }
}
