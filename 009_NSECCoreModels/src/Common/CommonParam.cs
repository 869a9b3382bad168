/*
 * Public fields passed between callers: a return string, account name and additional settings, a
 * common parameter, a configurable parse key and value, and an error code starting at
 * CommonError.Info.
 */
namespace NSEC.Core.Models.Common 
{
    public class CommonParam
    {
        /// <summary>
        /// 返回参数
        /// </summary>
        public string retValue;

      
        /// <summary>
        /// 账户通用设定
        /// </summary>
        public string name = "";
        public string additional = "";
        public string commonpara = "";
        //返回error值
        public CommonError retError = CommonError.Info;
        //可变解析参数
        public string strconfig = "";
        public string strconfigvalue = "";
    }
}
