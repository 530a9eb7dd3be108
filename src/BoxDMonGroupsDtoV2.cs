/*
 * A named group of data monitor items, plus the item type, which extends DMonDtoV2 with an Id, a
 * device-changed flag and a task state.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    public class BoxDMonGroupsDtoV2
    {
        public BoxDMonGroupsDtoV2()
        {
            // Items starts as an empty list, so a new group never has a null Items.
            this.Items = new List<DmonItemDtoV2>();
        }

        public long Id { get; set; }

        public string Name { get; set; }

        public IList<DmonItemDtoV2> Items { get; set; }
    }

    public class DmonItemDtoV2 : DMonDtoV2
    {
        public long Id { get; set; }

        [JsonProperty("deviceChanged")]
        public bool IsDeviceChanged { get; set; }

        [JsonProperty("tstate")]
        public TaskState TaskState { get; set; }
    }
}
