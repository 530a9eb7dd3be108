/*
 * Pairs a box number with its connection state. The empty constructor leaves BoxNo null and State
 * at the enum default; the second constructor sets both.
 */
namespace FBoxClientDriver.Contract
{
    public class BoxStateEntity
    {
        public BoxStateEntity()
        {
        }

        public BoxStateEntity(string boxNo, BoxConnectionState state)
        {
            BoxNo = boxNo;
            State = state;
        }

        /// <summary>
        /// 盒子编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 远程盒子的状态
        /// </summary>
        public BoxConnectionState State { get; set; }

       

    }
}
