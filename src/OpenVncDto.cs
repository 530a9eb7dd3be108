/*
 * Holds three VNC URLs, a plain one, a ws one and a wss one; the parameterless constructor leaves
 * all three null.
 */
namespace FBoxClientDriver.Contract
{
    public class OpenVncDto
    {
        public OpenVncDto()
        {
        }

        public OpenVncDto(string vncURL, string vncWsURL, string vncWssURL)
        {
            this.VncURL = vncURL;
            this.VncWsURL = vncWsURL;
            this.VncWssURL = vncWssURL;
        }

        public string VncURL { get; set; }

        public string VncWsURL { get; set; }

        public string VncWssURL { get; set; }
    }
}
