namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// Tree node for a department. ImageIndex defaults to 1.
    /// </summary>
    public class GetDeptInfos
    {
        public GetDeptInfos()
        {
            ImageIndex = 1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public string Parent { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// image index
        /// </summary>
        public int ImageIndex { get; set; }
    }
}
