/*
 * Holds the program's settings as one data row, read by the "Setting_Get" procedure when the
 * object is constructed. Each property reads or writes a column by name through the DataObject
 * base, and Save sends every column as a parameter to "Setting_Update". The proxy and e-mail
 * passwords are decrypted on load and encrypted again only when building the Save parameters, so
 * in memory they are always plain text. AcceptChanges after loading makes that state the baseline
 * that Cancel returns to. A separate key code in the Setting table's Code column is read and
 * written with plain SQL, apart from the loaded row.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Data;

namespace LE
{
  public class AppSetting : DataObject
  {
    #region Constants (2) 

    private const string SQL_GETKEY = "SELECT Code FROM Setting";
    private const string SQL_SETKEY = "UPDATE Setting SET Code = @VALUE";

    #endregion Constants 


    #region Fields (0) 



    #endregion Fields 


    #region Constructors (1) 

    /// <summary>
    /// Loading happens in the constructor, so each new instance reads the current settings from the
    /// database.
    /// </summary>
    public AppSetting()
    {
      this.Open();
    }

    #endregion Constructors 


    #region Properties (25) 


    public bool AutoGenerateFilenames
    {
      get { return GetFieldAsBool("AutoGenerateFilenames"); }
      set { SetFieldValue("AutoGenerateFilenames", value); }
    }

    public string ItemSeparator
    {
      get { return GetFieldAsString("ItemSeparator"); }
      set { SetFieldValue("ItemSeparator", value); }
    }

    public bool UseShiftWordsForTitle
    {
      get { return GetFieldAsBool("UseShiftWordsForTitle"); }
      set { SetFieldValue("UseShiftWordsForTitle", value); }
    }

    public string TitleShiftWords
    {
      get { return GetFieldAsString("TitleShiftWords"); }
      set { SetFieldValue("TitleShiftWords", value); }
    }

    public bool UseCapitalsForTitle
    {
      get { return GetFieldAsBool("UseCapitalsForTitle"); }
      set { SetFieldValue("UseCapitalsForTitle", value); }
    }

    public bool UseSimpleCapitals
    {
      get { return GetFieldAsBool("UseSimpleCapitals"); }
      set { SetFieldValue("UseSimpleCapitals", value); }
    }

    public string ExcludedCapitalizedWords
    {
      get { return GetFieldAsString("ExcludedCapitalizedWords"); }
      set { SetFieldValue("ExcludedCapitalizedWords", value); }
    }

    public bool AutoGenerateCodeNumbers
    {
      get { return GetFieldAsBool("AutoGenerateCodeNumbers"); }
      set { SetFieldValue("AutoGenerateCodeNumbers", value); }
    }

    /// <summary>
    /// The property name differs from its column: it maps to AutoGenerateIndexForArtistList, the
    /// same name Save passes as a parameter.
    /// </summary>
    public bool AutoGenerateArtistIndexes
    {
      get { return GetFieldAsBool("AutoGenerateIndexForArtistList"); }
      set { SetFieldValue("AutoGenerateIndexForArtistList", value); }
    }

    public bool AutoConvertISBNNumbers
    {
      get { return GetFieldAsBool("AutoConvertISBNNumbers"); }
      set { SetFieldValue("AutoConvertISBNNumbers", value); }
    }

    public string Name
    {
      get { return GetFieldAsString("Name"); }
      set { SetFieldValue("Name", value); }
    }

    public bool UseProxyServer
    {
      get { return GetFieldAsBool("UseProxyServer"); }
      set { SetFieldValue("UseProxyServer", value); }
    }

    public string ProxyServer
    {
      get { return GetFieldAsString("ProxyServer"); }
      set { SetFieldValue("ProxyServer", value); }
    }

    public int ProxyPort
    {
      get { return GetFieldAsInt("ProxyPort"); }
      set { SetFieldValue("ProxyPort", value); }
    }

    public bool UseDefaultProxyCredentials
    {
      get { return GetFieldAsBool("UseDefaultProxyCredentials"); }
      set { SetFieldValue("UseDefaultProxyCredentials", value); }
    }

    /// <summary>
    /// The column name is ProxyUserName, with a capital N.
    /// </summary>
    public string ProxyUsername
    {
      get { return GetFieldAsString("ProxyUserName"); }
      set { SetFieldValue("ProxyUserName", value); }
    }

    public string ProxyPassword
    {
      get { return GetFieldAsString("ProxyPassword"); }
      set { SetFieldValue("ProxyPassword", value); }
    }

    public bool UseEmailSettings
    {
      get { return GetFieldAsBool("UseEmailSettings"); }
      set { SetFieldValue("UseEmailSettings", value); }
    }

    public string EmailSMTPServer
    {
      get { return GetFieldAsString("EmailSMTPServer"); }
      set { SetFieldValue("EmailSMTPServer", value); }
    }

    public string EmailAddress
    {
      get { return GetFieldAsString("EmailAddress"); }
      set { SetFieldValue("EmailAddress", value); }
    }

    public string EmailUserName
    {
      get { return GetFieldAsString("EmailUserName"); }
      set { SetFieldValue("EmailUserName", value); }
    }

    public string EmailPassword
    {
      get { return GetFieldAsString("EmailPassword"); }
      set { SetFieldValue("EmailPassword", value); }
    }

    public int EmailPort
    {
      get { return GetFieldAsInt("EmailPort"); }
      set { SetFieldValue("EmailPort", value); }
    }


    public bool UseEmailSSL
    {
      get { return GetFieldAsBool("UseEmailSSL"); }
      set { SetFieldValue("UseEmailSSL", value); }
    }

    public bool IsLendingLibrary
    {
      get { return GetFieldAsBool("IsLendingLibrary"); }
      set { SetFieldValue("IsLendingLibrary", value); }
    }

    public string Keywords
    {
      get { return GetFieldAsString("Keywords"); }
      set { SetFieldValue("Keywords", value); }
    }

    public string LicenseCode
    {
      get { return GetFieldAsString("LicenseCode"); }
      set { SetFieldValue("LicenseCode", value); }
    }

    public bool HideTabsForCopies
    {
      get { return GetFieldAsBool("HideTabsForCopies"); }
      set { SetFieldValue("HideTabsForCopies", value); }
    }

    public bool ShowExpandedCategories
    {
      get { return GetFieldAsBool("ShowExpandedCategories"); }
      set { SetFieldValue("ShowExpandedCategories", value); }
    }


    #endregion Properties 


    #region Methods (11) 


    // Public Methods (9) 

    public void Cancel()
    {
      // Rejects edits made since the last AcceptChanges, which Open calls after decrypting the
      // passwords, so cancelling restores the decrypted values as loaded.
      RejectChanges();
    } // Cancel() 

    public bool IsDbInitialized()
    {
      // A separate DataObject runs the procedure, so the settings row held by this object is left
      // as it is.
      using (DataObject o = new DataObject())
      {
        // The output parameter starts as false; after Open, result holds the value the procedure
        // returns.
        o.AddParameter("@Result", false, ParameterDirection.Output);

        bool result = false;
        o.Open("Setting_IsDbInitialized", ref result);

        return result;
      }
    } // IsDbInitialized() 

    public override bool Open()
    {
      try
      {
        this.Open("Setting_Get");
        // The query name is recorded after the load.
        this.nameOfQuery = "Setting_Get";

        // decrypt the password
        string decryptedPassword = this.GetDecryptedPassword(GetFieldAsString("ProxyPassword"));
        // Writing the decrypted values marks the row as changed; AcceptChanges below clears that
        // mark so the decryption does not count as an edit.
        this.SetFieldValue("ProxyPassword", decryptedPassword);

        // decrypt the password
        decryptedPassword = this.GetDecryptedPassword(GetFieldAsString("EmailPassword"));
        this.SetFieldValue("EmailPassword", decryptedPassword);
      }
      catch (System.Exception)
      {
        UI.ShowBusy(false);
        return false;
      }

      this.AcceptChanges();
      return true;
    } // Open() 

    public bool Save()
    {
      // A separate parameter object carries the update, so this object's row stays loaded; the
      // finally block disposes it even if adding a parameter or the update throws.
      DataObject p = new DataObject();

      try
      {
        p.AddParameter("@Name", this.GetField("Name"));
        p.AddParameter("@IsLendingLibrary", this.GetField("IsLendingLibrary"));
        p.AddParameter("@Keywords", this.GetField("Keywords"));
        p.AddParameter("@AutoGenerateFilenames", this.GetField("AutoGenerateFilenames"));
        p.AddParameter("@ItemSeparator", this.GetField("ItemSeparator"));
        p.AddParameter("@UseShiftWordsForTitle", this.GetField("UseShiftWordsForTitle"));
        p.AddParameter("@TitleShiftWords ", this.GetField("TitleShiftWords"));
        p.AddParameter("@UseCapitalsForTitle", this.GetField("UseCapitalsForTitle"));
        p.AddParameter("@UseSimpleCapitals", this.GetField("UseSimpleCapitals"));
        p.AddParameter("@ExcludedCapitalizedWords", this.GetField("ExcludedCapitalizedWords"));
        p.AddParameter("@AutoGenerateCodeNumbers", this.GetField("AutoGenerateCodeNumbers"));
        p.AddParameter("@AutoConvertISBNNumbers", this.GetField("AutoConvertISBNNumbers"));
        p.AddParameter("@AutoGenerateIndexForArtistList", this.GetField("AutoGenerateIndexForArtistList"));
        p.AddParameter("@UseProxyServer", this.GetField("UseProxyServer"));
        p.AddParameter("@ProxyServer", this.GetField("ProxyServer"));
        p.AddParameter("@ProxyPort", this.GetField("ProxyPort"));
        p.AddParameter("@UseDefaultProxyCredentials", this.GetField("UseDefaultProxyCredentials"));
        p.AddParameter("@ProxyUserName", this.GetField("ProxyUserName"));
        // Only the parameter is encrypted; the field in memory keeps the plain text, so saving
        // twice does not encrypt the value twice.
        p.AddParameter("@ProxyPassword", GetEncryptedPassword(this.GetFieldAsString("ProxyPassword")));
        p.AddParameter("@UseEmailSettings", this.GetField("UseEmailSettings"));
        p.AddParameter("@EmailSMTPServer", this.GetField("EmailSMTPServer"));
        p.AddParameter("@EmailAddress", this.GetField("EmailAddress"));
        p.AddParameter("@EmailUserName", this.GetField("EmailUserName"));
        p.AddParameter("@EmailPassword", GetEncryptedPassword(this.GetFieldAsString("EmailPassword")));
        p.AddParameter("@EmailPort", this.GetField("EmailPort"));
        p.AddParameter("@UseEmailSSL", this.GetField("UseEmailSSL"));
        p.AddParameter("@LicenseCode", this.GetField("LicenseCode"));
        p.AddParameter("@HideTabsForCopies", this.GetField("HideTabsForCopies"));
        p.AddParameter("@ShowExpandedCategories", this.GetField("ShowExpandedCategories"));

        // Turning code-number generation off also switches accession numbering off. This happens
        // before the update runs, and whether or not the update then succeeds.
        if (this.GetFieldAsBool("AutoGenerateCodeNumbers") == false)
        {
          AccessionNumber.ToggleNumbering(false);
        }

        return p.Execute("Setting_Update");
      }
      finally
      {
        p.Dispose();
      }
    } // Save() 

    public void SetDbInitialized()
    {
      using (DataObject o = new DataObject())
      {
        o.Execute("Setting_SetDbInitialized");
      }
    } // SetDbInitialized() 

    /// <summary>
    /// Collects every failed rule instead of stopping at the first one. For example, with the proxy
    /// on, an empty server and port 0, two messages are added and the result is false. The outcome
    /// is also stored in isValidated.
    /// </summary>
    public override bool Validate(ref StringList errorList)
    {
      // The caller's list is cleared, so it holds only this run's messages.
      errorList.Clear();

      bool valid = true;

      #region Validate 'ProxyServer'

      if (this.UseProxyServer == true)
      {
        if (this.ProxyServer == string.Empty)
        {
          errorList.Add("Proxy Server: Field cannot be blank.");
          valid = false;
        }

        // Any port below 1 is reported as blank, so 0 and negative values are rejected alike.
        if (this.ProxyPort < 1)
        {
          errorList.Add("Proxy Port: Field cannot be blank.");
          valid = false;
        }

        // A proxy user name is needed only when the default credentials are not used; the password
        // is never checked.
        if (this.UseDefaultProxyCredentials == false)
        {
          if (this.ProxyUsername == string.Empty)
          {
            errorList.Add("Username: Field cannot be blank.");
            valid = false;
          }
        }
      }

      #endregion

      #region Validate 'EmailSettings'

      // E-mail checks cover only the SMTP server and the address; the port and the SSL flag are
      // not checked.
      if (this.UseEmailSettings == true)
      {
        if (this.EmailSMTPServer == string.Empty)
        {
          errorList.Add("SMTP Server: Field cannot be blank.");
          valid = false;
        }

        if (this.EmailAddress == string.Empty)
        {
          errorList.Add("E-mail Address: Field cannot be blank.");
          valid = false;
        }
      }

      #endregion

      this.isValidated = valid;

      return valid;
    } // Validate() 

    #region Private Methods (2) 

    /// <summary>
    /// An empty string is returned as it is, so Helper.DecryptString is called only on stored,
    /// non-empty values.
    /// </summary>
    private string GetDecryptedPassword(string password)
    {
      // decrypt the password
      if (password != string.Empty)
      {
        return Helper.DecryptString(password);
      }
      else
      {
        return string.Empty;
      }
    } // GetDecryptedPassword() 

    /// <summary>
    /// An empty password is passed through unencrypted, so a cleared password is saved as an empty
    /// string.
    /// </summary>
    private string GetEncryptedPassword(string password)
    {
      // encrypt the password
      if (password != string.Empty)
      {
        return Helper.EncryptString(password);
      }
      else
      {
        return string.Empty;
      }
    } // GetEncryptedPassword() 

    #endregion Private Methods 


    #endregion Methods 


    #region Methods (2) 


    // Public Methods (2) 

    public string GetKey()
    {
      // Reads Code straight from the Setting table, not from the row loaded by Open. A null or
      // empty value comes back as string.Empty.
      using (DataObject dp = new DataObject())
      {
        // create the query
        string SQL = SQL_GETKEY;

        // open the command
        dp.OpenSQLCommand("query", SQL, string.Empty);

        // return the key
        string key = dp.GetFieldAsString("Code");
        if (string.IsNullOrEmpty(key))
        {
          return string.Empty;
        }

        return key;
      }
    } // GetKey() 

    public void SetKey(string value)
    {
      using (DataObject dp = new DataObject())
      {
        // create the query
        string SQL = SQL_SETKEY;

        // create the parameter
        dp.AddParameter("@VALUE", value);

        // execute it
        dp.ExecuteSQL(SQL);
      }
    } // SetKey() 

    #endregion Methods 
  } // AppSetting
} // LE
