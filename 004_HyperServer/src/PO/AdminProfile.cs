/*
 * Holds one admin's id, name and super-admin flag as filled in by AdminDao.GetAdminProfile.
 */
namespace HyperServer.PO
{
    public class AdminProfile
    {
        public string ID;
        public string AdminName;
        public bool SuperAdmin;
    }
}
