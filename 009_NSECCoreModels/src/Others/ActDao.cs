/*
 * Pairs an activation request type with a key and description.
 */
namespace NSEC.Core.Models.Others
{
    public class ActDao
    {
        public ActType type;
        public string key = "";
        public string des = "";
    }
}
