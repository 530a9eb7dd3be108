namespace FBoxClientDriver.Contract
{

    public enum ConnectionType
    {
        /// <summary>
        /// Explicit values begin at 1; 0 matches no member.
        /// </summary>
        PG = 1,//Upload and Download
        OP=2,
        PC=3,//In PC
    }
}
