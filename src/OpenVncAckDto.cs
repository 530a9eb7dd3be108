/*
 * Reply holding a single integer Result; the parameterless constructor leaves it at 0.
 */
namespace FBoxClientDriver.Contract
{
    public class OpenVncAckDto
    {
        public OpenVncAckDto()
        {
        }

        public OpenVncAckDto(int result)
        {
            this.Result = result;
        }

        public int Result { get; set; }
    }
}
