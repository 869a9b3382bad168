/*
 * Sets or clears one bit of an admin's stored mark: each public method reads the mark through
 * AdminDao, changes that bit, and writes it back only if the read succeeded.
 */
using System;

namespace RequestHandler1.Model
{
    static class AdminHelper
    {
        private static Boolean SetAdminMark(String uid, Int32 mark)
        {
            return RequestHandler1.Dao.AdminDao.SetAdminMark(uid, mark);
        }

        public static Boolean UpdateAdminMark(String uid, Int32 bit)
        {
            Int32 uMark = 0;
            Boolean flag = RequestHandler1.Dao.AdminDao.GetAdminMark(uid, ref uMark);

            if (flag)
            {
                uMark |= (1 << bit);
                flag = SetAdminMark(uid, uMark);
            }

            return flag;
        }

        public static Boolean ResetAdminMark(String uid, Int32 bit)
        {
            Int32 uMark = 0;
            Boolean flag = RequestHandler1.Dao.AdminDao.GetAdminMark(uid, ref uMark);

            // XOR clears the bit only because it is checked as set first; an already-clear bit
            // skips the write and returns true.
            if (flag && (uMark & (1 << bit)) != 0)
            {
                uMark ^= (1 << bit);
                flag = SetAdminMark(uid, uMark);
            }

            return flag;
        }
    }
}
