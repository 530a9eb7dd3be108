/*
 * One box setting in a response: its setting type and its value as a string.
 */
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class BoxSettingTypeDtoResp
    {
        public BoxSettingType Type { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }
}
