/*
 * Port kinds with implicit values: AgentPort is 0 and ServerPort is 1.
 */
namespace NSEC.Core.Util
{
    //端口类型
    public enum PortType
    {
        AgentPort, ServerPort
    }
}
