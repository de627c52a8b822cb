// Stand-in for the viewer's SECMCOMLib type library: the user list behind the security manager, read
// from settings/users.xml (the settings folder of stubs/CFGLib):
//   <users>
//     <user login="jdoe" password_sha256="<hex SHA-256 of the UTF-8 password>" id="1" group="radiologists"
//           first="Jane" last="Doe" middle="" title="Dr." signature_text="..." speech_name="..."
//           permissions="STICKY_VIEW WFLW_VIEW_REPORTS ..." />
//   </users>
// A signed-in user is process-wide, as the viewer's session is (Authenticate checks a password without
// signing in, for the security broker's other sessions); sign-in also sets the configuration
// properties CurrUser and CurrGroup, so the user profile (UPLib) reads that user's levels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using CFGLib;

namespace SECMCOMLib
{
    public class SECM_User
    {
        public string Login = "";
        public string PasswordHash = "";
        public string Id = "";
        public string Group = "";
        public string FirstName = "";
        public string LastName = "";
        public string MiddleName = "";
        public string Title = "";
        public string SignatureText = "";
        public string SpeechName = "";
        public HashSet<string> Permissions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    public static class SECM_UserStore
    {
        private static readonly object s_lock = new object();
        private static List<SECM_User> s_users;
        private static SECM_User s_current;
        private static readonly HashSet<string> s_features = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public static string UsersFile
        {
            get { return Path.Combine(CFG_Store.SettingsFolder, "users.xml"); }
        }

        private static List<SECM_User> Users
        {
            get
            {
                lock (s_lock)
                {
                    if (s_users == null)
                        s_users = Load(UsersFile);
                    return s_users;
                }
            }
        }

        private static List<SECM_User> Load(string file)
        {
            List<SECM_User> list = new List<SECM_User>();
            if (!File.Exists(file))
                return list;
            foreach (XElement e in XDocument.Load(file).Root.Elements("user"))
            {
                SECM_User u = new SECM_User();
                u.Login = (string)e.Attribute("login") ?? "";
                u.PasswordHash = ((string)e.Attribute("password_sha256") ?? "").ToLowerInvariant();
                u.Id = (string)e.Attribute("id") ?? u.Login;
                u.Group = (string)e.Attribute("group") ?? "";
                u.FirstName = (string)e.Attribute("first") ?? "";
                u.LastName = (string)e.Attribute("last") ?? "";
                u.MiddleName = (string)e.Attribute("middle") ?? "";
                u.Title = (string)e.Attribute("title") ?? "";
                u.SignatureText = (string)e.Attribute("signature_text") ?? "";
                u.SpeechName = (string)e.Attribute("speech_name") ?? "";
                foreach (string p in ((string)e.Attribute("permissions") ?? "").Split(new[] { ' ', ',', ';', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                    u.Permissions.Add(p);
                list.Add(u);
            }
            return list;
        }

        /// <summary>Reads the user list again and signs out (tests, or a changed settings folder).</summary>
        public static void Reload()
        {
            lock (s_lock)
            {
                s_users = null;
                s_current = null;
            }
        }

        public static SECM_User Find(string sLogin)
        {
            return Users.FirstOrDefault(u => string.Equals(u.Login, sLogin, StringComparison.OrdinalIgnoreCase));
        }

        public static SECM_User FindById(string sId)
        {
            return Users.FirstOrDefault(u => string.Equals(u.Id, sId, StringComparison.OrdinalIgnoreCase))
                ?? Find(sId);
        }

        public static SECM_User Current
        {
            get { lock (s_lock) return s_current; }
        }

        public static string Hash(string sPassword)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(sPassword ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in h)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>The listed user whose password matches (null: unknown user or wrong password); signs nobody in.</summary>
        public static SECM_User Authenticate(string sLogin, string sPassword)
        {
            SECM_User u = Find(sLogin);
            return u != null && u.PasswordHash.Length > 0 && u.PasswordHash == Hash(sPassword) ? u : null;
        }

        /// <summary>Signs in when the user is listed and the password matches; a failed check leaves the signed-in user as it was.</summary>
        public static bool SignIn(string sLogin, string sPassword)
        {
            SECM_User u = Authenticate(sLogin, sPassword);
            if (u == null)
                return false;
            lock (s_lock)
                s_current = u;
            CFG_CFGClass cfg = new CFG_CFGClass();
            cfg.set_Properties("CurrUser", u.Login);
            cfg.set_Properties("CurrGroup", u.Group);
            return true;
        }

        public static void SignOut()
        {
            lock (s_lock)
                s_current = null;
            CFG_CFGClass cfg = new CFG_CFGClass();
            cfg.set_Properties("CurrUser", null);
            cfg.set_Properties("CurrGroup", null);
        }

        /// <summary>Whether the signed-in user holds the permission (nobody signed in: no).</summary>
        public static bool IsPermitted(string sPermission)
        {
            SECM_User u = Current;
            return u != null && u.Permissions.Contains(sPermission);
        }

        // ---- licence features: none is licensed unless a test's own call sets it ----

        public static bool IsLicensed(string sFeature)
        {
            lock (s_features)
                return s_features.Contains(sFeature ?? "");
        }

        /// <summary>For tests only: marks a licence feature as licensed (false: not licensed again).</summary>
        public static void SetFeatureLicensed(string sFeature, bool bLicensed)
        {
            lock (s_features)
            {
                if (bLicensed)
                    s_features.Add(sFeature ?? "");
                else
                    s_features.Remove(sFeature ?? "");
            }
        }
    }
}
