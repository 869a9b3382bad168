/*
 * Holds one account record of a terminal: its SID, type, name, password text and length, validity
 * and expiration, and the linked staff details such as department, position, phones, email,
 * address and birth date, mostly as strings with a few int flags.
 */
namespace HyperWebServer.Model.Identity
{
    class OmAccountsModel
    {
        public string Uid { get; set; }
        public string Sid { get; set; }
        public int AccountType { get; set; }
        public string AccountName { get; set; }
        public string Password { get; set; }
        public int PasswordLength { get; set; }
        public int Valid { get; set; }
        public int Expiration { get; set; }
        public string ExpirationDate { get; set; }
        public string StaffName { get; set; }
        public string StaffDept { get; set; }
        public string StaffPosition { get; set; }
        public int StaffSex { get; set; }
        public string OfficePhone { get; set; }
        public string StaffTel { get; set; }
        public string StaffEmail { get; set; }
        public string StaffAddress { get; set; }
        public string StaffBirth { get; set; }
        public string Additional { get; set; }
    }
}
