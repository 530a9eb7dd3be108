/*
 * Pairs an integer Id, an IP and a port with a Guid token; the parameterless constructor leaves
 * all of them at their defaults.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class VNCTokenDto
    {
        public VNCTokenDto()
        {
        }

        public VNCTokenDto(int id, string iP, int port, Guid token)
        {
            this.Id = id;
            this.IP = iP;
            this.Port = port;
            this.Token = token;
        }

        public int Id { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }

        public Guid Token { get; set; }
    }
}
