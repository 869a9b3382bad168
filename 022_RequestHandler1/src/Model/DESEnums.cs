namespace Model
{
    /// <summary>
    /// Policy types read through PolicyPool. The DLP policy (PolicyID.POLICY_DLP_UPDATE, the console's
    /// DLPPolicyForm) holds in additional the tbl_des_zone id whose parameter carries dlp/normal/decrypt.
    /// </summary>
    internal enum POLICY_TYPE
    {
        PLCY_TYPE_DLP_DECRYPTION = NSEC.Common.PolicyID.POLICY_DLP_UPDATE
    }

    /// <summary>
    /// Result of one approval link or processor: 1 allow, 0 refuse, 2 undecided (ApprovalResult).
    /// </summary>
    internal enum PROCESS_RESULT
    {
        RESULT_UNPASSED = 0,
        RESULT_PASSED = 1,
        RESULT_UNPROCESS = 2
    }

    /// <summary>
    /// State of a decryption application (tbl_des_deapp.state); a new DeApp waits (2), as the
    /// console's message list asks for state 2.
    /// </summary>
    internal enum DECRYPTION_STATE
    {
        STATE_REFUSED = 0,
        STATE_ACCREDITED = 1,
        STATE_WAITING = 2
    }
}
