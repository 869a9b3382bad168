/*
 * Holds an admin's ID, name and super-admin flag as plain public fields.
 */
namespace RequestHandler1.PO
{
    public class AdminProfile
    {
        public string ID;
        public string AdminName;
        public bool SuperAdmin;
    }
}
