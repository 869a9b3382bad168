/*
 * Holds one entry's Des text and integer Run value, with no logic of its own.
 */
namespace NSEC.Core.Models
{
    public class Soft
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Des
        {
            set;
            get;
        }
        /// <summary>
        /// 运行时间
        /// </summary>
        public int Run
        {
            set;
            get;
        }
    }
}
