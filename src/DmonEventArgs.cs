/*
 * Arguments that name a box together with either the data monitor definitions being unregistered
 * or the single definition being registered.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// This type does not derive from EventArgs. The constructor keeps the caller's collection
    /// itself, so later changes the caller makes to it show up here.
    /// </summary>
    public class DMonDefUnregisterArgs
    {
        public DMonDefUnregisterArgs(string boxNo, ICollection<long> dMonDefList)
        {
            this.BoxNo = boxNo;
            this.DMonDefList = dMonDefList;
        }
        public string BoxNo { get; set; }

        public ICollection<long> DMonDefList { get; set; }
    }

    public class DMonRegisterArgs : EventArgs
    {
        public DMonRegisterArgs(string boxNo, long dMondefUid)
        {
            this.BoxNo = boxNo;
            this.DMondefUid = dMondefUid;
        }
        public string BoxNo { get; set; }

        public long DMondefUid { get; set; }
    }
}
