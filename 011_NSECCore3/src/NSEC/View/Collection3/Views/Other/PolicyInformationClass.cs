/*
 * One display row pairing a terminal's department, user, device name and IP with an applied
 * policy's name, description and update time.
 */
namespace NSEC.View.Collection3.Views.Other
{
    public class PolicyInformationClass
    {
        public string Deptname { get; set; }
        public string Username { get; set; }
        public string Devicename { get; set; }
        public string Ip { get; set; }
        public string Policyname { get; set; }
        public string Des { get; set; }
        public string Time { get; set; }
    }
}
