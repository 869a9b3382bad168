/*
 * Chat message in a second, all-string shape carrying client type, both parties' accounts and
 * nicknames, content, time, message type, department, end-user name and MAC address.
 */
namespace HyperServer.PO.Record
{
    public class PostIMRecord
    {
        public string clientType;
        public string sendAccount;
        public string sendNickName;
        public string recipientAccount;
        public string recipientNickName;
        public string chatContent;
        public string chatTime;
        public string messageType;
        public string departmentName;
        public string endUserName;
        public string macAddress;
    }
}
