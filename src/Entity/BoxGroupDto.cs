/*
 * A named group of box registrations; the constructor starts BoxRegs as an empty list, so it is
 * not null.
 */
using System.Collections.Generic;


namespace FBoxClientDriver.Contract.Entity
{
    public class BoxGroupDto
    {
        public BoxGroupDto()
        {
            this.BoxRegs = new List<BoxRegistrationDto>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public IList<BoxRegistrationDto> BoxRegs { get; set; }
    }
}
