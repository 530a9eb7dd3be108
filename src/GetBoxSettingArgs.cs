/*
 * Request arguments naming a box and the setting types to fetch for it.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;
    public class GetBoxSettingArgs
    {
        /// <summary>
        /// Leaves both properties null. The other constructor stores the given list itself, not a
        /// copy.
        /// </summary>
        public GetBoxSettingArgs()
        {
        }

        public GetBoxSettingArgs(string no, IList<BoxSettingType> settingTypes)
        {
            this.BoxNo = no;
            this.BoxSettingTypes = settingTypes;
        }

        public string BoxNo { get; set; }

        public IList<BoxSettingType> BoxSettingTypes { get; set; }
    }
}
