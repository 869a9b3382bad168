/*
 * One web access record of a terminal with title, URL, domain, type, summary and a DateTime time.
 * The snake_case members below add the process name, app version, request method, and the HTTP
 * request and response headers and contents as strings.
 */
using System;

namespace HyperWebServer.Model.Monitor.Record
{
    class WebRecordModel
    {
        public int DBId { get; set; }
        public string Cid { get; set; }
        public string Title { get; set; }
        public string Uid { get; set; }
        public string Sid { get; set; }
        public string Url { get; set; }
        public DateTime Time { get; set; }
        public string Domain { get; set; }
        public string Type { get; set; }
        public string Summary { get; set; }

        // web记录新增内容
        // http请求
        public string process_name { get; set; }
        public string app_version { get; set; }
        public string request_method { get; set; }
        public string http_req_header { get; set; }
        public string http_req_content { get; set; }
        public string http_res_header { get; set; }
        public string http_res_content { get; set; }
    }
}
