/*
 * Plain data holder for a named item with an int ID.
 */
namespace Rose.Common.DataAccessLayer
{
    public class VPrimaveraProject
    {
        public string Name { get; set; }
        public int ID { get; set; }
    }
}
