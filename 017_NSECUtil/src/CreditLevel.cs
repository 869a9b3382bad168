namespace NSEC.Util
{
    /// <summary>
    /// Trust given to a file's signer (SignatureVerification).
    /// </summary>
    public enum CreditLevel
    {
        Others,
        Partner,
        Self,
    }
}
