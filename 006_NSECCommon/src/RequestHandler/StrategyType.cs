namespace NSEC.Common.RequestHandler
{
    /// <summary>
    /// Policy types as the server's request handlers name them; the values are PolicyID's.
    /// </summary>
    public enum StrategyType
    {
        LeakTrack = PolicyID.POLICY_LEAKTRACK
    }
}
