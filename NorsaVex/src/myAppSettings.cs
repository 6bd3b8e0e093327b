/*
 * Keeps a set of string settings mirrored to the web application's root configuration appSettings,
 * one key per public property with the same name. A single shared instance is created when the
 * type is first used; its constructor opens the configuration and Load copies each key into the
 * matching property. Save writes the properties back, saves the file, and swaps in a freshly
 * loaded instance. Get reads a key directly through ConfigurationManager, apart from the shared
 * instance.
 */
using System;
using System.Web;
using System.Configuration;
using System.Reflection;

public class myAppSettings
{
    /// <summary>
    /// Opened once per instance in the constructor; Load and Save both read and change this same
    /// configuration object.
    /// </summary>
    private Configuration cfg;

    /// <summary>
    /// Save replaces this field, so callers that kept an earlier reference keep its old values.
    /// </summary>
    private static myAppSettings _Instance = new myAppSettings();

    #region 公司基本資料
    private string _簡訊密碼;  // private var
    private string _網站參訪計數;  // private var
    public string 網站參訪計數   // public variable
    {
        get { return _網站參訪計數; }
        set { _網站參訪計數 = value; }
    }

    private string _公司名稱;  // private var
    public string 公司名稱   // public variable
    {
        get { return _公司名稱; }
        set { _公司名稱 = value; }
    }

    private string _Email;  // private var
    public string Email
    {
        get { return _Email; }
        set { _Email = value; }
    }

    private string _smtp_account;  // private var
    public string smtp_account   // public variable
    {
        get { return _smtp_account; }
        set { _smtp_account = value; }
    }

    private string _smtp_password;  // private var
    public string smtp_password   // public variable
    {
        get { return _smtp_password; }
        set { _smtp_password = value; }
    }
    private string _smtp_host;  // private var
    public string smtp_host   // public variable
    {
        get { return _smtp_host; }
        set { _smtp_host = value; }
    }

    private string _smtp_port;  // private var
    public string smtp_port   // public variable
    {
        get { return _smtp_port; }
        set { _smtp_port = value; }
    }
    private string _sever_ip;  // private var
    public string sever_ip   // public variable
    {
        get { return _sever_ip; }
        set { _sever_ip = value; }
    }


    public string 簡訊密碼   // public variable
    {
        get { return _簡訊密碼; }
        set { _簡訊密碼 = value; }
    }

    private string _簡訊帳號;  // private var
    public string 簡訊帳號   // public variable
    {
        get { return _簡訊帳號; }
        set { _簡訊帳號 = value; }
    }

    private string _Google_Key;  // private var
    public string Google_Key   // public variable
    {
        get { return _Google_Key; }
        set { _Google_Key = value; }
    }


    #endregion

    #region 設定存取
    
    public static myAppSettings Instance
    {
        get
        {
            return _Instance;
        }
    }

    public myAppSettings()
    {
        cfg = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");
        Load();
    }

    public void Save()
    {
        Type t = this.GetType();
        //1.去取得屬性，把所有 public 屬性存到 AppSettings
        foreach (PropertyInfo p in t.GetProperties())
        {
            // GetProperties also returns the static Instance property; skipping it by name keeps
            // it out of appSettings.
            if (p.Name != "Instance")
            {
                // Keys missing from the file are added first so the assignment below has an entry
                // to set.
                if (cfg.AppSettings.Settings[p.Name] == null)
                    cfg.AppSettings.Settings.Add(p.Name, "");

                cfg.AppSettings.Settings[p.Name].Value = p.GetValue(this, null).ToString();
            }
        }

        //寫入整個 Configuration
        cfg.Save();

        // The new instance reopens the configuration and reloads every property from what was just
        // saved.
        _Instance = new myAppSettings();
    }

    private void Load()
    {
        Type t = this.GetType();
        //1.去取得屬性，從 AppSettings 讀出所有 public 屬性的值
        foreach (PropertyInfo p in t.GetProperties())
        {
            if (p.Name != "Instance")
            {
                // A missing key is added with an empty value only in memory, so after Load every
                // property holds a string rather than null, and a later Save writes that key to
                // the file.
                if (cfg.AppSettings.Settings[p.Name] == null)
                    cfg.AppSettings.Settings.Add(p.Name, "");

                p.SetValue(this, cfg.AppSettings.Settings[p.Name].Value, null);
            }
        }
    }


    /// <summary> 
    /// 從 AppSettings 區段中，取得鍵值為 指定名稱 的設定值
    /// </summary>
    /// <param name="myAppSettingsName">鍵值</param>
    public static string Get(string myAppSettingsName)
    {
        // Returns an empty string rather than null for a missing key, so Get("NoSuchKey") yields
        // "".
        if (System.Configuration.ConfigurationManager.AppSettings[myAppSettingsName] == null)
            return ""; //如果找不到這個設定的話，回傳空字串

        return System.Configuration.ConfigurationManager.AppSettings[myAppSettingsName];
    }


    #endregion

}
