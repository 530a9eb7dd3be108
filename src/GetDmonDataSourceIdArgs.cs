/*
 * Query arguments that identify one data monitor item by its long ID within the box given by
 * BoxNo.
 */
namespace FBoxClientDriver.Contract
{
    public class GetDmonDataSourceIdArgs
    {
        public GetDmonDataSourceIdArgs()
        {
        }
        public GetDmonDataSourceIdArgs(string boxNo, long dmonId)
        {
            BoxNo = boxNo;
            DmonId = dmonId;
        }

        public string BoxNo { get; set; }

        public long DmonId { get; set; }
    }
}
