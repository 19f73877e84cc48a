/*
 * Holds a login and a password as public fields, set by the constructor and writable afterwards.
 */
namespace WebProcessor
{
    public class LoginInfo
    {
        public string m_login;
        public string m_password;

        public LoginInfo(string login, string password)
        {
            this.m_login = login;
            this.m_password = password;
        }
    }
}
