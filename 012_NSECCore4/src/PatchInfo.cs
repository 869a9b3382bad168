/*
 * Holds a single date-time value, given as a string when constructed.
 */
using System;
namespace NSEC.Core4
{
	public class PatchInfo
	{
		public PatchInfo(String time)
		{
			Time = time;
		}

		/// <summary>
		/// 日期时间
		/// </summary>
		public String Time { get;  set; }
	}
}
