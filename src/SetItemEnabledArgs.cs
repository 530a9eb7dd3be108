/*
 * Carries a list of item types for one box, each flagged as enabled or disabled.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class SetItemEnabledArgs
    {
        public SetItemEnabledArgs() { }

        /// <param name="itemEnabledDtos">设置的启用项集合</param>
        /// <param name="no">盒子编号</param>
        public SetItemEnabledArgs(IList<SetItemEnabledDto> itemEnabledDtos, string no)
        {
            SetItemEnabledDtos = itemEnabledDtos;
            BoxNo = no;
        }

        public IList<SetItemEnabledDto> SetItemEnabledDtos { get; set; }

        public string BoxNo { get; set; }
    }

    public class SetItemEnabledDto
    {
        public SetItemEnabledDto(EnabledItemType type, bool enabled)
        {
            Type = type;
            Enabled = enabled;
        }

        [Newtonsoft.Json.JsonProperty("type")]
        public EnabledItemType Type { get; set; }

        [Newtonsoft.Json.JsonProperty("enabled")]
        public bool Enabled { get; set; }


        /// <summary>
        /// A private property that Json.NET still handles because of its JsonProperty attribute. It
        /// writes Enabled as "value" 1 or 0, next to "enabled". On reading it sets Enabled to true
        /// only when the value is exactly 1, so a value of 2 reads as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value")]
        private int Value
        {
            get
            {
                return Enabled? 1: 0;
            }

            set
            {
                Enabled = value == 1;
            }
        }



    }
    
}
