/*
 * A box group with a Uid, a full name and the boxes it contains.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class BoxGroup
    {
        public BoxGroup()
        {
            Boxes = new List<Box>();
        }

        /// <summary>
        /// First chains to the parameterless constructor, which sets an empty list, and then
        /// replaces Boxes with the list passed in; passing null leaves Boxes null.
        /// </summary>
        public BoxGroup(long uid, string name, IList<Box> boxes):this()
        {
            Uid = uid;
            Name = name;
            Boxes = boxes;
        }

        /// <summary>
        /// 分组编号
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 分组全称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 分组下的盒子
        /// </summary>
        public IList<Box> Boxes { get; set; }
    }
}
