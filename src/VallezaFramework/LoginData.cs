using System;

namespace VallezaFramework
{
    /// <summary>
    /// 登录账户
    /// </summary>
    [Serializable]
    public class LoginData
    {
        public string userName;
        public string password;
        public string name;
    }
}
