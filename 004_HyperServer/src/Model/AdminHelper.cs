/*
 * Sets or clears one bit in an admin's stored mark through AdminDao, then copies the new value
 * into the admin's console session after a successful write. Both public methods read the current
 * mark first, and bit is a zero-based position. For example, setting bit 3 on mark 5 gives 5 | 8 =
 * 13.
 */
using RequestHandler1.Dao;
using HyperServer.Service.Others;
using NSEC.Util;

namespace HyperServer.Model
{
    static class AdminHelper
    {
        static bool SetAdminMark(string uid, int mark)
        {
            bool res = AdminDao.SetAdminMark(uid, mark);
            if (res)
            {
                ConsoleSessionPool.GetInstance().SetSessionMark(uid, mark);
            }

            return res;
        }

        public static bool UpdateAdminMark(string uid, int bit)
        {
            int mark = 0;
            bool res = AdminDao.GetAdminMark(uid, ref mark);
            if (res)
            {
                mark |= (1 << bit);
                res = SetAdminMark(uid, mark);
            }
            return res;
        }

        public static bool ResetAdminMark(string uid, int bit)
        {
            int mark = 0;
            bool res = AdminDao.GetAdminMark(uid, ref mark);
            if (res)
            {
                // If the bit is already clear, nothing is written and the method still returns
                // true, since res keeps the successful read result.
                if ((mark & (1 << bit)) != 0)
                {
                    mark ^= (1 << bit);
                    res = SetAdminMark(uid, mark);
                }
            }
            return res;
        }
    }
}
