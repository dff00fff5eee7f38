/*
 * Lists the registered machines (ID and MID from the Registration table) as soon as it is
 * constructed, and deletes one by ID. Callers show QUERY_REMOVEREGISTRATION before a removal and
 * ERROR_CANTDELETEREGISTRATION when it fails.
 */
namespace LE
{
  public class RegistrationList : DataObject
  {
    public const string QUERY_REMOVEREGISTRATION = "You should not remove a machine's registration unless you are certain that it is no longer active.This may otherwise result in unexpected behaviour, including data loss.\r\n\r\nDo you want to remove this machine's registration?";
    public const string ERROR_CANTDELETEREGISTRATION = "Unable to remove the selected machine.";

    #region Constants (2)

    private const string SQL_LIST = "SELECT ID, MID FROM Registration";
    private const string SQL_REMOVE = "DELETE FROM Registration WHERE ID = @ID";

    #endregion Constants


    #region Fields (0)



    #endregion Fields


    #region Constructors (1)

    public RegistrationList()
    {
      this.Open();
    } // RegistrationList()

    #endregion Constructors


    #region Methods (3)


    // Public Methods (3)

    public override bool Open()
    {
      // The list is reloaded with the same SQL, passing "MID" as the third argument.
      return OpenSQLCommand("query", SQL_LIST, "MID");
    } // Open()

    /// <summary>
    /// Refresh is simply a second Open.
    /// </summary>
    public override bool Refresh()
    {
      return this.Open();
    } // Refresh()

    public bool Remove(int ID)
    {
      // The delete runs on a separate DataObject, so the loaded list is unchanged until Refresh is
      // called.
      using (DataObject o = new DataObject())
      {
        o.AddParameter("@ID", ID);
        o.ExecuteSQL(SQL_REMOVE);
      }

      // Always returns true once the delete has run; a failure can only show up as an exception.
      return true;
    } // Remove()

    #endregion Methods

  }
}
