namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// The network-control policy (general, web, IM, mail and outgoing-file pages), kept in the
    /// policy's additional field as Base64 JSON by NSEC.Core3.JsonTool.NetJsonTool. The pages that
    /// read and set its settings are not in the source, so it holds none of its own yet.
    /// </summary>
    public class NetInfo
    {
    }
}
