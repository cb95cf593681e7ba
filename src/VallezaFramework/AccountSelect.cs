using System.Collections.Generic;

namespace VallezaFramework
{
    /// <summary>
    /// 账户选择: the account picker's items, in order
    /// </summary>
    public class AccountSelect
    {
        public readonly List<LoginData> items = new List<LoginData>();

        public void AddAccountSelectItem(int index, string userName, string password, string name)
        {
            items.Insert(index, new LoginData { userName = userName, password = password, name = name });
        }
    }
}
