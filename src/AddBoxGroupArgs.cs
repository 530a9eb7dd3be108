using System;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Arguments for creating a box group; only the name is sent.
    /// </summary>
    public class AddBoxGroupArgs
    {
        /// <summary>
        /// Constructor. Used for element instantiation.
        /// </summary>
        public AddBoxGroupArgs() { }

        /// <summary>
        /// Creates a new <see cref="AddBoxGroupArgs">argument instance</see>.
        /// </summary>
        /// <param name="name">Box group name.</param>
        public AddBoxGroupArgs(string name)
        {
            // Stored as given, so a null or empty name is not rejected here.
            Name = name;
        }

        /// <summary>
        /// Gets / sets the box group name.
        /// </summary>
        public String Name { get; set; }
    }
}
