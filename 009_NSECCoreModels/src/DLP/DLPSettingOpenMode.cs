/*
 * Two DLP setting open modes: Default is 0, Process is 1.
 */
namespace NSEC.Core.Models.DLP
{
	public enum DLPSettingOpenMode
	{
		Default = 0,
		Process = 1,
	}
}
