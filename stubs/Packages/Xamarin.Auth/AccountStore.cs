// Stand-in for Xamarin.Auth's account store (Account, AccountStore): accounts per service id, kept as
// JSON in the device's files folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account() { }
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class AccountStore
    {
        static readonly object gate = new object();

        public static AccountStore Create() => new AccountStore();
        /// <summary>
        /// The context is ignored here, and the store path comes from Device.Dir("files") alone.
        /// The library's Android Create(Context) uses the context to open its store.
        /// </summary>
        public static AccountStore Create(Context context) => new AccountStore();

        static string FileOf(string serviceId) => Path.Combine(Device.Dir("files"), ".accounts." + serviceId + ".json");

        static List<Account> Load(string serviceId)
        {
            var f = FileOf(serviceId);
            return File.Exists(f) ? JsonConvert.DeserializeObject<List<Account>>(File.ReadAllText(f)) : new List<Account>();
        }

        static void Store(string serviceId, List<Account> accounts) => File.WriteAllText(FileOf(serviceId), JsonConvert.SerializeObject(accounts));

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (gate)
                return Load(serviceId);
        }

        /// <summary>Saves the account, replacing one of the same user name.</summary>
        public void Save(Account account, string serviceId)
        {
            lock (gate)
            {
                var list = Load(serviceId);
                list.RemoveAll(a => a.Username == account.Username);
                list.Add(account);
                Store(serviceId, list);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (gate)
            {
                var list = Load(serviceId);
                list.RemoveAll(a => a.Username == account.Username);
                Store(serviceId, list);
            }
        }
    }
}
