/*
 * Renames a box group: Uid picks the group and Name holds its new name.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateBoxGroupArgs
    {
        public UpdateBoxGroupArgs()
        {
        }

        public UpdateBoxGroupArgs(long uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public long Uid { get; set; }

        public string Name { get; set; }
    }
}
