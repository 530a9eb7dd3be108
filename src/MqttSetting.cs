/*
 * Adds no members to MqttSettingRequest and only gives the same data a type of its own.
 */
using FBoxClientDriver.Contract;

namespace FBoxClientDriver.Contract
{
    public class MqttSetting : MqttSettingRequest
    {

        public MqttSetting()
        {

        }
        
    }
}
