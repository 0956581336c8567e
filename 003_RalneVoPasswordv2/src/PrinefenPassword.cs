/*
 * Wraps one of two password components, chosen once in the constructor from an ini setting or,
 * failing that, from whether CNCTPA32.exe sits in the executable's folder. Logins and level
 * queries are forwarded to the chosen component. Its password request is re-raised as
 * SendPassword, posted to the subscriber's form thread when needed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PswComLib;
using PrinefenPass32;
using RalneVo.ClassLibraries;

namespace RalneVo.Password.v2
{
    public class PrinefenPassword
    {
        /// <summary>
        /// True selects _password32 and false selects _password16; only the selected field is
        /// constructed, so every member branches on this flag.
        /// </summary>
        private bool _albatros32;
        private PasswordClass _password16 = null;
        private CLoggedUserServerClass _password32 = null;

        public PrinefenPassword()
        {
            _albatros32 = GetAlbatrosVersion();
            if (_albatros32)
            {
                _password32 = new CLoggedUserServerClass();
                _password32.SendPassword += password_SendPassword;
            }
            else
            {
                _password16 = new PasswordClass();
                _password16.SendPassword += password_SendPassword;
            }
        }

        // Elenco di valori possibili per password

        public enum PasswordLevel : short
        {
            UserLevel = 0,               // Autorizzazione di base
            ServiceLevel = 1,            // Autorizzazione Service
            ManufacturerLevel = 2,       // Autorizzazione Costruttore
            PrinefenLevel = 3                 // Autorizzazione PRINEFEN
        }

        // Funzione per richiedere una password cui passare il livello di password

        public delegate void SendPasswordEventHandler(short passwordLevel);
        public virtual event SendPasswordEventHandler SendPassword;

        public virtual short CurrentPasswordLevel
        {
            get
            {
                if(_albatros32)
                    return _password32.CurrentPasswordLevel;
                
                return _password16.CurrentPasswordLevel;
            }
        }

        public bool Login(string psw)
        {
            return _albatros32 ? _password32.Login(psw) : _password16.Login(psw);
        }

        // Funzione per richiamare form logon

        private void password_SendPassword(short passwordLevel)
        {
            // Solo se è settato evento su richiesta password
            if (SendPassword != null)
            {
                // On a multicast delegate, Target is the last subscriber's object. If that is a
                // Form and the call is on another thread, the whole event is queued with
                // BeginInvoke on its UI thread. Otherwise handlers run at once on the calling
                // thread.
                object parent = SendPassword.Target;
                if (parent is Form)
                {
                    Form tempForm = (Form) parent;
                    if (tempForm.InvokeRequired)
                    {
                        tempForm.BeginInvoke(SendPassword, passwordLevel);
                        return;
                    }
                }
                SendPassword(passwordLevel);
            }
        }

        private bool GetAlbatrosVersion()
        {
            // The default "-1" means no stored value and leads to the file probe. The probe writes
            // back "0" or "1", so later runs skip it.
            string albatros32 = PrinefenIni.GetIniStringInSection("PRINEFEN", "Albatros32", "-1");
            try
            {
                switch (albatros32)
                {
                    case "0":
                        return false;
                    case "1":
                        return true;
                    default:
                        string app = PrinefenIni.GetDirExe() + @"\CNCTPA32.exe";
                        // Collapses a doubled separator, so "C:\App\" + "\CNCTPA32.exe" becomes
                        // "C:\App\CNCTPA32.exe".
                        if (app.Contains(@"\\"))
                            app = app.Replace(@"\\", @"\");

                        var result = File.Exists(app) ? 1 : 0;
                        PrinefenIni.PutIniStringInSection("PRINEFEN","Albatros32",result.ToString());
                        return result == 1;
                }
            }
            catch
            {
                // Any exception in the probe or the ini write selects the PasswordClass component.
                return false;
            }
        }
    }
}
