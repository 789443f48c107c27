// Stand-in for the gateway server's database (the real one can't be had here): it keeps the accounts and what
// the client sends (employees, registrations, dossiers, feedback, renewal requests, SMS registrations) in
// <DataFolder>/store.json, and the files sent with registrations and dossiers in <DataFolder>/files/.
// Records are kept as the client's own JSON objects (JavaScriptSerializer, as the client writes and reads them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace GatewayServer
{
    public class GatewayStore
    {
        private readonly string folder;
        private readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly StoreData data;

        public GatewayStore(string folder)
        {
            this.folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Path.Combine(this.folder, "files"));
            string path = Path.Combine(this.folder, "store.json");
            data = File.Exists(path) ? json.Deserialize<StoreData>(File.ReadAllText(path, Encoding.UTF8)) : new StoreData();
        }

        public JavaScriptSerializer Json
        {
            get { return json; }
        }

        /// <summary>Adds an account (or sets its password); the gateway keeps the MD5 hex of the password, as the client sends it.</summary>
        public Account AddAccount(string userName, string password, string maDonVi, string tenToChuc)
        {
            lock (data)
            {
                Account account = FindAccount(userName);
                if (account == null)
                {
                    account = new Account { UserName = userName, Organization = new Dictionary<string, object>() };
                    account.Organization["to_chuc_id"] = Guid.NewGuid().ToString();
                    data.Accounts.Add(account);
                }
                account.PasswordHash = Md5(password);
                account.Organization["ma_don_vi"] = maDonVi ?? userName;
                account.Organization["ten_to_chuc"] = tenToChuc ?? userName;
                Save();
                return account;
            }
        }

        public Account FindAccount(string userName)
        {
            lock (data)
            {
                return data.Accounts.FirstOrDefault(a => string.Equals(a.UserName, userName, StringComparison.OrdinalIgnoreCase));
            }
        }

        public List<Dictionary<string, object>> Records(string kind)
        {
            lock (data)
            {
                List<Dictionary<string, object>> list;
                if (!data.Records.TryGetValue(kind, out list))
                {
                    list = new List<Dictionary<string, object>>();
                    data.Records[kind] = list;
                }
                return list;
            }
        }

        /// <summary>Runs a change under the store's lock and writes the store.</summary>
        public T Change<T>(Func<T> change)
        {
            lock (data)
            {
                T result = change();
                Save();
                return result;
            }
        }

        public T Read<T>(Func<T> read)
        {
            lock (data)
            {
                return read();
            }
        }

        /// <summary>Keeps a file sent with a registration or a dossier; returns its name under files/.</summary>
        public string SaveFile(byte[] content, string extension)
        {
            if (content == null || content.Length == 0)
            {
                return null;
            }
            string name = Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(extension) ? ".bin" : extension);
            File.WriteAllBytes(Path.Combine(folder, "files", name), content);
            return name;
        }

        public byte[] ReadFile(string name)
        {
            string path = name == null ? null : Path.Combine(folder, "files", Path.GetFileName(name));
            return path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        private void Save()
        {
            File.WriteAllText(Path.Combine(folder, "store.json"), json.Serialize(data), Encoding.UTF8);
        }

        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
            }
        }
    }

    public class StoreData
    {
        public List<Account> Accounts { get; set; } = new List<Account>();

        /// <summary>employees, registrations, dossiers, feedback, renewals, sms: lists of the client's JSON objects.</summary>
        public Dictionary<string, List<Dictionary<string, object>>> Records { get; set; } = new Dictionary<string, List<Dictionary<string, object>>>();
    }

    public class Account
    {
        public string UserName { get; set; }
        public string PasswordHash { get; set; }

        /// <summary>The organization of the account, in the client's Organization fields (to_chuc_id, ma_don_vi, ten_to_chuc, ...).</summary>
        public Dictionary<string, object> Organization { get; set; }
    }
}
