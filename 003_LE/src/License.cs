/*
 * Enforces edition limits by resolving the stored license code to an edition through DORBENIX.License
 * and comparing that edition's limits with live row counts. Each limit check reads the code and
 * gets the edition's maximum. It returns early when the maximum is -1, meaning no limit, and
 * otherwise counts rows in the matching table with a short-lived DataObject. The user and loan
 * management checks consult the edition only. Machine registration stores each computer's name
 * together with its encrypted form in a Registration table. A machine counts as registered only
 * when both values match one row.
 */
using System;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Management;
using Microsoft.CSharp;
using DORBENIX;
using System.Security.Principal;


namespace LE
{
  /// <summary>
  /// Summary description for License.
  /// </summary>
  public class License
  {

    #region Constants
    /// <summary>
    /// Appended after the edition name by GetFormattedEditionForCode.
    /// </summary>
    private const string TEXT_EDITION = "Edition";

    public const string ERROR_FEATUREUNAVAILABLE = "This feature is not available in this edition of the software.";
    public const string ERROR_FEATUREMAXIMUMVALUE = "The maximum number of items has been reached for this edition of the software.";
    public const string ERROR_NOMACHINENAME = "Application cannot start, unable to retrieve machine name.";

    /// <summary>
    /// Each count query returns one row with a single NUM column, which the checks read back.
    /// </summary>
    private const string QUERY_COUNTOFITEMS = "SELECT Count(ID) AS NUM FROM CollectionItem";
    private const string QUERY_COUNTOFUSERS = "SELECT Count(ID) AS NUM FROM [User]";
    private const string QUERY_COUNTOFCOLLECTIONS = "SELECT Count(ID) AS NUM FROM Collection";
    private const string QUERY_COUNTOFREGISTRATIONS = "SELECT Count(ID) AS NUM FROM Registration";

    /// <summary>
    /// MID holds the machine name and SID its encrypted form; SQL_ISREGISTERED requires both to
    /// match the same row.
    /// </summary>
    private const string SQL_ADDREGISTRATION = "INSERT INTO Registration (MID, SID) VALUES(@MID, @SID)";
    private const string SQL_ISREGISTERED = "SELECT Count(ID) AS NUM FROM Registration WHERE MID = @MID AND SID = @SID";

    #endregion // Constants

    public static bool IsValid(string code)
    {
      return DORBENIX.License.IsValid(code);
    }

    public static DORBENIX.License.Edition GetEditionForCode(string code)
    {
      return DORBENIX.License.GetEditionForCode(code);
    }

    public static string GetFormattedEditionForCode(string code)
    {
      // An edition whose enum name is X is shown as "X Edition".
      return GetEditionForCode(code).ToString() + " " + TEXT_EDITION;
    }

    public static DateTime GetBetaExpiryDate()
    {
      return new DateTime(2008, 8, 30);
    }

    /// <summary>
    /// Checks to see if the current number of collection items exceeds the maximum
    /// for this edition of the software.
    /// </summary>
    /// <returns></returns>
    public static bool IsMaximumNoOfCollectionItemsExceeded()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      int maxNoOfCollectionItems = DORBENIX.License.GetMaximumNoOfCollectionItemsForEdition(edition);

      // unlimited
      if (maxNoOfCollectionItems == -1)
        return false;

      // Stays -1 when the query returns no row, and -1 is below any non-negative limit, so the
      // check then reports not exceeded.
      int count = -1;
      DataObject dataObj = new DataObject();
      try
      {
        dataObj.OpenSQLCommand("query", QUERY_COUNTOFITEMS, "");
        if (dataObj.Count > 0)
          count = dataObj.GetFieldAsInt("Num");
      }
      finally
      {
        if (dataObj != null) dataObj.Dispose();
      }

      // more than the edition allows?
      if (count >= maxNoOfCollectionItems)
        return true;

      // Reaching the limit already counts as exceeded: with a limit of 50, a count of 50 returns
      // true and only 49 or fewer reach this line.
      return false;
    }

    static int GetMaximumNoOfCollectionItemsForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.GetMaximumNoOfCollectionItemsForEdition(edition);
    }

    /// <summary>
    /// Checks to see if the current number of users exceeds the maximum
    /// for this edition of the software.
    /// </summary>
    /// <returns></returns>
    public static bool IsMaximumNoOfUsersExceeded()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      int maxNoOfUsers = GetMaximumNoOfUsersForEdition(edition);

      // unlimited
      if (maxNoOfUsers == -1)
        return false;

      int count = -1;
      DataObject dataObj = new DataObject();
      try
      {
        // Same steps as the item check, using the [User] table, whose brackets quote User as a
        // table name.
        dataObj.OpenSQLCommand("query", QUERY_COUNTOFUSERS, "");
        if (dataObj.Count > 0)
          count = dataObj.GetFieldAsInt("Num");
      }
      finally
      {
        if (dataObj != null) dataObj.Dispose();
      }

      // more than the edition allows?
      if (count >= maxNoOfUsers)
        return true;

      return false;
    }

    static int GetMaximumNoOfUsersForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.GetMaximumNoOfUsersForEdition(edition);
    }

    /// <summary>
    /// Checks to see if the current number of collections exceeds the maximum
    /// for this edition of the software.
    /// </summary>
    /// <returns></returns>
    public static bool IsMaximumNoOfCollectionsExceeded()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      int maxNoOfCollections = GetMaximumNoOfCollectionsForEdition(edition);

      // unlimited
      if (maxNoOfCollections == -1)
        return false;

      int count = -1;
      DataObject dataObj = new DataObject();
      try
      {
        // Same steps again, counting rows in the Collection table.
        dataObj.OpenSQLCommand("query", QUERY_COUNTOFCOLLECTIONS, "");
        if (dataObj.Count > 0)
          count = dataObj.GetFieldAsInt("Num");
      }
      finally
      {
        if (dataObj != null) dataObj.Dispose();
      }

      // more than the edition allows?
      if (count >= maxNoOfCollections)
        return true;

      return false;
    }

    static int GetMaximumNoOfCollectionsForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.GetMaximumNoOfCollectionsForEdition(edition);
    }

    /// <summary>
    /// Checks to see if the user can access User Management functionality for the 
    /// current edition of the software.
    /// </summary>
    /// <returns></returns>
    public static bool CanAccessUserManagement()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      // Decided by the edition alone, with no database access.
      return CanAccessUserManagementForEdition(edition);
    }

    static bool CanAccessUserManagementForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.CanAccessUserManagementForEdition(edition);
    }

    /// <summary>
    /// Checks to see if the user can access Loan Management functionality for the 
    /// current edition of the software.
    /// </summary>
    /// <returns></returns>
    public static bool CanAccessLoanManagement()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      return CanAccessLoanManagementForEdition(edition);
    }

    static bool CanAccessLoanManagementForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.CanAccessLoanManagementForEdition(edition);
    }

    /// <summary>
    /// Checks to see if the maximum number of registered machines has been
    /// exceeded for the current edition, used to check for the registration limit
    /// of the software.
    /// </summary>
    /// <returns></returns>
    public static bool IsMaximumNoOfMachinesExceeded()
    {
      string code = Helper.GetLicenseCode();
      DORBENIX.License.Edition edition = GetEditionForCode(code);
      int maxNoOfMachines = GetMaximumNoOfMachinesForEdition(edition);

      // unlimited
      if (maxNoOfMachines == -1)
        return false;

      int count = -1;
      DataObject dataObj = new DataObject();
      try
      {
        // Every row in Registration counts toward the edition's machine limit.
        dataObj.OpenSQLCommand("query", QUERY_COUNTOFREGISTRATIONS, "");
        if (dataObj.Count > 0)
          count = dataObj.GetFieldAsInt("Num");
      }
      finally
      {
        if (dataObj != null) dataObj.Dispose();
      }

      // now count it!
      if (count >= maxNoOfMachines)
        return true;

      return false;
    }

    public static int GetMaximumNoOfMachinesForEdition(DORBENIX.License.Edition edition)
    {
      return DORBENIX.License.GetMaximumNoOfMachinesForEdition(edition);
    }

    /// <summary>
    /// Get the machine name of the computer, or an empty string if it cannot be retrieved.
    /// </summary>
    /// <returns></returns>
    public static string GetMachineName()
    {
      try
      {
        // Environment.MachineName throws InvalidOperationException when the name cannot be read;
        // that and any other exception become an empty string, which the callers treat as failure.
        return Environment.MachineName;
      }
      catch (Exception)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Determines if the machine name can be retrieved.
    /// </summary>
    public static bool CanGetMachineName()
    {
      // An empty string is the failure signal returned by GetMachineName.
      return (GetMachineName() != string.Empty);
    }

    /// <summary>
    /// Encrypts the machine name, returning an empty string on failure.
    /// </summary>
    public static string GetEncryptedMachineName(string name)
    {
      try
      {
        // On any failure the result is empty, and IsRegistered and AddRegistration then pass an
        // empty SID.
        return Helper.EncryptString(name);
      }
      catch
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Checks to see if the machine is registered, checks the Registration table for
    /// the current machine.
    /// </summary>
    /// <returns></returns>
    public static bool IsRegistered()
    {
      string MID = GetMachineName();
      // Without a machine name no lookup is made, and the machine counts as unregistered.
      if (MID == string.Empty)
        return false;

      int count = -1;
      DataObject dataObj = new DataObject();
      try
      {
        // The plain name and its encrypted form are sent together, so a row matches only when both
        // agree.
        dataObj.AddParameter("@MID", MID);
        dataObj.AddParameter("@SID", GetEncryptedMachineName(MID));
        dataObj.OpenSQLCommand("query", SQL_ISREGISTERED, "");
        if (dataObj.Count > 0)
          count = dataObj.GetFieldAsInt("Num");
      }
      finally
      {
        if (dataObj != null) dataObj.Dispose();
      }

      // if count then we are registered.
      if (count > 0)
        return true;

      // Also reached when the query returns no row, because count then stays -1.
      return false;
    }

    /// <summary>
    /// Adds the current machine to the Registration table, storing its name (MID)
    /// and encrypted name (SID).
    /// </summary>
    /// <returns></returns>
		public static bool AddRegistration()
		{
      string MID = GetMachineName();
      // Returns false without writing anything when the name is unavailable.
      if (MID == string.Empty)
        return false;

			DataObject dataObj = new DataObject();
			try 
			{
			  dataObj.AddParameter("@MID", MID);
			  dataObj.AddParameter("@SID", GetEncryptedMachineName(MID));
			  // No existence or limit check is made here, so each call inserts a new row.
			  dataObj.ExecuteSQL(SQL_ADDREGISTRATION);
			}
			finally
			{
				if (dataObj != null) dataObj.Dispose();
			}

			// True means the insert ran without throwing; an exception from ExecuteSQL propagates
			// after the DataObject is disposed.
			return true;
		}
  }

}
