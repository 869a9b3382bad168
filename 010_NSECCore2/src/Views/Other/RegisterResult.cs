/*
 * Ten result codes numbered 0 to 9 for verification and registration outcomes; 0 is none.
 */
namespace NSEC.Core2.Views.Other
{
    public enum RegisterResult
    {
        none = 0,
        VerSuccess = 1,
        VerFail = 2,
        RegisterSuccess = 3,
        RegisterFail = 4,
        Neterror = 5,
        ProductErr = 6,
        Flg = 7,
        Success = 8,
        ApplyErr = 9
    }
}
