/*
 * Brings an existing database up to the 1.00.05 schema in one fixed sequence of steps run by
 * RunUpdatesFor10005. It first resets the error list and progress counters held by DatabaseUpdate.
 * It then adds the Holiday and Reservation tables and new columns, filling the new columns' NULLs
 * with starting values. Next it passes each stored procedure script to AddSproc, either as an
 * inline string or from the project resources, and it finishes by reloading DatabaseField and
 * adding more procedures. Most procedures work over UserTransaction, where the Type column tells
 * charges, payments, allocations and loans apart and the ParentID and AllocatedToID columns link
 * them.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LE
{
    public partial class DatabaseUpdate
    {
        /// <summary>
        /// Runs every 1.00.05 step in a fixed order and calls NextStep after each unit of work. The
        /// order matters where one step relies on an earlier one: each backfill UPDATE runs
        /// straight after the AddColumn for the same column because it needs that column to exist,
        /// and the DatabaseField rows are deleted just before the reload. Its only return statement
        /// yields true.
        /// </summary>
        private bool RunUpdatesFor10005()
        {
            string SQL = string.Empty;

            // Emptied first so the list holds nothing from an earlier run. listOfErrors,
            // shouldRestart, currentStep and countOfSteps are members of DatabaseUpdate, so the
            // rest of the class sees the values set here.
            listOfErrors.Clear();
            shouldRestart = true;
            // The step counter restarts at 0 and the total is a fixed figure for this version,
            // because the number of steps below does not depend on the data.
            currentStep = 0;
            countOfSteps = 80;

            NextStep();

            LE.CollectionView2.DeleteGridSettings();

            // The Holiday table is added before the Holiday_ procedures that read and write its
            // Type, Day, Month, Year and Ordinal columns.
            SQL = Properties.Resources._1_00_05_Holiday_Create;
            AddTable("Holiday", SQL);
            NextStep();

            //
            //  Add new columns to tables.
            //

            AddColumn("UserTransaction", "AllocatedToID", "int", true);
            NextStep();

            AddColumn("UserTransaction", "ToDoID", "int", true);
            NextStep();

            // LoanSchemeID is added to CollectionItem. Loan rows in UserTransaction carry their
            // own LoanSchemeID, which Loan_GetCountByLoanSchemeID counts.
            AddColumn("CollectionItem", "LoanSchemeID", "int", true);
            NextStep();

            AddColumn("CollectionItem", "IsLoaned", "bit", true);
            // The UPDATE touches only rows that are still NULL, so existing items read as not on
            // loan (0). Running it again leaves any value already set by Loan_CheckOut or
            // Loan_CheckIn unchanged. Loan_IsCollectionItemOnLoan returns this flag as it stands.
            ExecuteSQL("UPDATE CollectionItem SET IsLoaned = 0 WHERE IsLoaned IS NULL");
            NextStep();

            AddColumn("Setting", "Name", "nvarchar(200)", true);
            // Same pattern: existing Setting rows get a default Name only where none is set, and a
            // Name that is already there is kept.
            ExecuteSQL("UPDATE Setting SET Name = 'Demonstration Collection' WHERE Name IS NULL");
            NextStep();

            AddColumn("User", "MembershipRenewalChargeID", "int", true);
            // User is bracketed because USER is a reserved word in T-SQL. Existing users get -1
            // for MembershipRenewalChargeID, and rows that already hold a value are left alone.
            ExecuteSQL("UPDATE [User] SET MembershipRenewalChargeID = -1 WHERE MembershipRenewalChargeID IS NULL");
            NextStep();

            //
            //  Create new tables.
            //
            SQL = Properties.Resources._1_00_05_Reservation_Create;
            // The Reservation table comes from a resource script and is added before the
            // Reservation_ procedures that work on it.
            AddTable("Reservation", SQL);
            NextStep();

            //
            //  Add (or update) sprocs.
            //
            SQL = " CREATE PROCEDURE [dbo].[Charge_Add]\r\n" +
			        "\t\t\t        @ParentID int,\r\n" +
			        "\t\t\t        @UserID int,\r\n" +
			        "\t\t\t        @Description nvarchar(255),\r\n" +
			        "\t\t\t        @Date DateTime,\r\n" +
			        "\t\t\t        @Cost Decimal(18,2),\r\n" +
			        "\t\t\t        @ID int OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
	        "\t-- Add charge.\r\n" +
	        "\tINSERT INTO UserTransaction(Type,\r\n" +
						        "\t\t\t\t\t\t\t\tParentID,\r\n" +
						        "\t\t\t\t\t\t\t\tUserID,\r\n" +
						        "\t\t\t\t\t\t\t\tDescription,\r\n" +
						        "\t\t\t\t\t\t\t\tStartDate,\r\n" +
						        "\t\t\t\t\t\t\t\tCost,\r\n" +
						        "\t\t\t\t\t\t\t\tIsSettled) \r\n" +
	        "\tVALUES('CHRG',\r\n" +
			        "\t\t\t@ParentID,\r\n" +
			        "\t\t\t@UserID,\r\n" +
			        "\t\t\t@Description,\r\n" +
			        "\t\t\t@Date,\r\n" +
			        "\t\t\t@Cost,\r\n" +
			        "\t\t\t0)\r\n" +
	        "\tSET @ID = SCOPE_IDENTITY()\r\n" +
            " END";
            // Charge_Add inserts a CHRG row that starts unsettled (IsSettled 0). Its ParentID ties
            // the charge to a parent row; Charge_GetCountByLoanID counts charges by this column,
            // using a loan's ID as the ParentID. DueDate is not set here; Charge_UpdateByID can
            // fill it in. SCOPE_IDENTITY returns the identity made by this INSERT, which is passed
            // back through @ID.
            AddSproc("Charge_Add", SQL);
            NextStep();

            // Charge_GetByID looks the row up by ID alone, so a row of any Type matches. The ID
            // itself is not among the returned columns.
            SQL = " CREATE PROCEDURE [dbo].[Charge_GetByID]\r\n" +
		            " \t\t\t        @ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
	            " \tSELECT Type,\r\n" +
			            " \t\t\tParentID,\r\n" +
			            " \t\t\tUserID,\r\n" +
			            " \t\t\tDescription,\r\n" +
			            " \t\t\tStartDate,\r\n" +
			            " \t\t\tDueDate,\r\n" +
			            " \t\t\tCost,\r\n" +
			            " \t\t\tIsSettled\r\n" +
	            " \tFROM UserTransaction\r\n" +
	            " \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Charge_GetByID", SQL);
            NextStep();

            // Charge_GetBalanceByUserID returns the payments total minus the charges total for one
            // user, so a positive Balance means payments exceed charges. For example, charges of
            // 5.00 and 2.50 with one payment of 10.00 give 10.00 - 7.50 = 2.50. SUM skips NULL
            // Cost values, such as a payment not yet given a Cost by Payment_UpdateByID. If the
            // user has no PYMT rows or no CHRG rows, that SUM is NULL and counts as 0 in the Balance.
            SQL = " CREATE PROCEDURE [dbo].[Charge_GetBalanceByUserID]\r\n" +
                "                   @UserID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
	        " \tDECLARE @Charge Decimal(18,2)\r\n" +
	        " \tDECLARE @Payment Decimal(18,2)\r\n\r\n" +

	        " \tSELECT @Charge = Sum(Cost)\r\n" +
	        " \tFROM UserTransaction\r\n" +
	        " \tWHERE (Type = 'CHRG')\r\n" +
	        " \tAND UserID = @UserID\r\n\r\n" +

	        " \tSELECT @Payment = Sum(Cost)\r\n" +
	        " \tFROM UserTransaction\r\n" +
	        " \tWHERE (Type = 'PYMT')\r\n" +
	        " \tAND UserID = @UserID\r\n\r\n" +

	        " \tSELECT IsNull(@Payment, 0) - IsNull(@Charge, 0) AS Balance\r\n" +
            " END";
            AddSproc("Charge_GetBalanceByUserID", SQL);
            NextStep();

            // With @ListAll = 0, only unsettled CHRG rows pass, whatever @ShowSettled is. With
            // @ListAll = 1, both CHRG and PYMT rows pass, and @ShowSettled decides whether settled
            // ones are kept. For example, ListAll 1 with ShowSettled 0 gives unsettled charges and
            // payments, and ListAll 1 with ShowSettled 1 gives all of them. Rows come back newest
            // StartDate first.
            SQL = " CREATE PROCEDURE [dbo].[Charge_ListByUserID]\r\n" +
				" \t\t\t\t    @UserID int,\r\n" +
				" \t\t\t\t    @ListAll bit,\r\n" +
				" \t\t\t\t    @ShowSettled bit\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tSELECT ID,\r\n" +
						" \t\t\tType,\r\n" +
						" \t\t\tParentID,\r\n" +
						" \t\t\tCollectionItemID,\r\n" +
						" \t\t\tUserID,\r\n" +
						" \t\t\tDescription,\r\n" +
						" \t\t\tStartDate,\r\n" +
						" \t\t\tCost,\r\n" +
						" \t\t\tPaid,\r\n" +
						" \t\t\tIsSettled\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE ((Type = 'CHRG') OR (Type = 'PYMT' AND @ListAll = 1))\r\n" +
				" \tAND (@ListAll = 1 OR IsSettled = 0)\r\n" +
				" \tAND (IsSettled = 0 OR @ShowSettled = 1)\r\n" +
				" \tAND UserID = @UserID\r\n\r\n" +

				" \tORDER BY StartDate DESC\r\n" +
            " END";
            AddSproc("Charge_ListByUserID", SQL);
            NextStep();

            // Charge_UpdateByID overwrites every listed column, IsSettled included, so callers
            // must pass the current values of the fields they are not changing. Type and ParentID
            // are not in the SET list, so a charge keeps its kind and its parent link.
            SQL = " CREATE PROCEDURE [dbo].[Charge_UpdateByID]\r\n" +
					" \t\t\t\t\t@ID int,\r\n" +
					" \t\t\t\t\t@UserID int,\r\n" +
					" \t\t\t\t\t@Description nvarchar(255),\r\n" +
					" \t\t\t\t\t@StartDate DateTime,\r\n" +
					" \t\t\t\t\t@DueDate DateTime,\r\n" +
					" \t\t\t\t\t@Cost Decimal(18,2),\r\n" +
					" \t\t\t\t\t@IsSettled bit\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
					" \tUPDATE UserTransaction\r\n" +
					" \tSET UserID = @UserID,\r\n" +
					" \t\tDescription = @Description,\r\n" +
					" \t\tStartDate = @StartDate,\r\n" +
					" \t\tDueDate = @DueDate,\r\n" +
					" \t\tCost = @Cost,\r\n" +
					" \t\tIsSettled = @IsSettled\r\n\r\n" +

					" \tWHERE ID = @ID\r\n" +
                "  END";
            AddSproc("Charge_UpdateByID", SQL);
            NextStep();

            // Charge_RemoveByID deletes the row with that ID whatever its Type, and no other row
            // is changed.
            SQL = " CREATE PROCEDURE [dbo].[Charge_RemoveByID]\r\n" +
				    " \t\t\t\t    @ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
			    "\tDELETE\r\n\r\n" +
    			
			    "\tFROM UserTransaction\r\n\r\n" +
    					
			    "\tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Charge_RemoveByID", SQL);
            NextStep();

            // Charge_GetCountByLoanID counts CHRG rows whose ParentID equals the given ID. The
            // count goes through a local variable into the OUTPUT parameter; COUNT always returns
            // a number, so the result is 0, never NULL, when there are no charges.
            SQL = " CREATE PROCEDURE [dbo].[Charge_GetCountByLoanID]\r\n" +
			        " \t\t\t\t    @ParentID int,\r\n" +
			        " \t\t\t\t    @TotalCount int output\r\n\r\n" +
            " AS\r\n\r\n" +
            " BEGIN\r\n" +
             "     DECLARE @Count1 int\r\n" +
             "     SELECT  @Count1 = Count(ID)\r\n\r\n" +

             "     FROM UserTransaction\r\n\r\n" +

             "     WHERE ParentID = @ParentID\r\n" +
             "     AND Type = 'CHRG'\r\n\r\n" +

             "     SET @TotalCount = @Count1\r\n" +
            " END";
            AddSproc("Charge_GetCountByLoanID", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Charge_ListByUserID]\r\n" +
					"   \t\t\t\t@UserID int,\r\n" +
					"   \t\t\t\t@ListAll bit,\r\n" +
					"   \t\t\t\t@ShowSettled bit\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tSELECT ID,\r\n" +
						"\t\t\tType,\r\n" +
						"\t\t\tParentID,\r\n" +
						"\t\t\tCollectionItemID,\r\n" +
						"\t\t\tUserID,\r\n" +
						"\t\t\tDescription,\r\n" +
						"\t\t\tStartDate,\r\n" +
						"\t\t\tCost,\r\n" +
						"\t\t\tPaid,\r\n" +
						"\t\t\tIsSettled\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE ((Type = 'CHRG') OR (Type = 'PYMT' AND @ListAll = 1))\r\n" +
				"\tAND (@ListAll = 1 OR IsSettled = 0)\r\n" +
				"\tAND (IsSettled = 0 OR @ShowSettled = 1)\r\n" +
				"\tAND UserID = @UserID\r\n\r\n" +

				"\tORDER BY StartDate DESC\r\n" +
            " END";
            AddSproc("Charge_ListByUserID", SQL);
            NextStep();

            // DatabaseField_ListByType joins each field to its Media row through the comma join
            // and the WHERE clause, so a field whose MediaTypeID has no Media row is left out.
            // Passing @MediaTypeID 1 returns every data field, and fields whose own MediaTypeID is
            // 1 are returned for any argument. Other fields appear only when their type matches.
            // Only rows with IsDataField = 1 are listed, sorted by the field's CustomName.
            SQL = " CREATE PROCEDURE [dbo].[DatabaseField_ListByType]\r\n" +
			        " \t\t\t\t    @MediaTypeID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
            "   SELECT  DatabaseField.ID,\r\n" +
					" \t\t\tDatabaseField.Name,\r\n" +
					" \t\t\tDatabaseField.MediaTypeID,\r\n" +
					" \t\t\tMedia.Name As MediaType,\r\n" +
					" \t\t\tMedia.CustomName as CustomMediaTypeName,\r\n" +
					" \t\t\tDefaultName,\r\n" +
					" \t\t\tDatabaseField.CustomName,\r\n" +
					" \t\t\tJoinTableName,\r\n" +
					" \t\t\tJoinTableField,\r\n" +
					" \t\t\tDataType,\r\n" +
					" \t\t\tSubType,\r\n" +
					" \t\t\tLength,\r\n" +
					" \t\t\tDatabaseField.DefaultHint,\r\n" +
					" \t\t\tDatabaseField.CustomHint,\r\n" +
					" \t\t\tDatabaseField.IsCalculated,\r\n" +
					" \t\t\tDatabaseField.IsImportable\r\n" +
				" \tFROM DatabaseField, Media\r\n" +
				" \tWHERE Media.ID = DatabaseField.MediaTypeID\r\n" +
				" \tAND ((DatabaseField.MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1) OR (MediaTypeID = 1))\r\n" +
				" \tAND IsDataField = 1\r\n" +
				" \tORDER BY DatabaseField.CustomName\r\n" +
            " END";
            AddSproc("DatabaseField_ListByType", SQL);
            NextStep();

            // Holiday_Add creates a row holding only Type 0 and Day 1, with the other columns at
            // their table defaults, and returns its ID. Holiday_UpdateByID is the procedure here
            // that sets all of a holiday's columns afterwards.
            SQL = " CREATE PROCEDURE [dbo].[Holiday_Add]\r\n" +
		            "\t\t\t\t    @ID int OUTPUT\r\n" +
            " AS\r\n" +
            " INSERT INTO Holiday(Type, [Day])\r\n" +
            " VALUES (0, 1)\r\n" +
            " SET @ID = SCOPE_IDENTITY()";
            AddSproc("Holiday_Add", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Holiday_GetByID]\r\n" +
					"   \t\t\t\t@ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tSELECT  ID,\r\n" +
						"\t\t\tType,\r\n" +
						"\t\t\t[Day],\r\n" +
						"\t\t\t[Month],\r\n" +
						"\t\t\t[Year],\r\n" +
						"\t\t\tOrdinal\r\n\r\n" +

				"\tFROM Holiday\r\n\r\n" +

				"\tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Holiday_GetByID", SQL);
            NextStep();

            // Holiday_List returns every holiday sorted by Type only, so rows that share a Type
            // come back in no guaranteed order.
            SQL = " CREATE PROCEDURE [dbo].[Holiday_List]\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tSELECT  ID,\r\n" +
						"\t\t\tType,\r\n" +
						"\t\t\t[Day],\r\n" +
						"\t\t\t[Month],\r\n" +
						"\t\t\t[Year],\r\n" +
						"\t\t\tOrdinal\r\n\r\n" +

				"\tFROM Holiday\r\n" +
				"\tORDER BY Type\r\n" +
            " END";
            AddSproc("Holiday_List", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Holiday_RemoveByID]\r\n" +
				    "\t\t            @ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tDELETE\r\n" +
				"\tFROM Holiday\r\n" +
				"\tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Holiday_RemoveByID", SQL);
            NextStep();

            // Holiday_UpdateByID replaces every column at once, so a caller changing one value
            // must still pass the current values of the rest.
            SQL = " CREATE PROCEDURE [dbo].[Holiday_UpdateByID]\r\n" +
					" \t\t\t@ID int,\r\n" +
					" \t\t\t@Type int,\r\n" +
					" \t\t\t@Day int,\r\n" +
					" \t\t\t@Month int,\r\n" +
					" \t\t\t@Year int,\r\n" +
					" \t\t\t@Ordinal int\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
					" \tUPDATE Holiday\r\n\r\n" +

					" \tSET Type = @Type,\r\n" +
					" \t\t[Day] = @Day,\r\n" +
					" \t\t[Month] = @Month,\r\n" +
					" \t\t[Year] = @Year,\r\n" +
					" \t\tOrdinal = @Ordinal\r\n\r\n" +

					" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Holiday_UpdateByID", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Loan_CheckIn]\r\n" +
			        " \t\t\t        @CollectionItemID int,\r\n" +
			        " \t\t\t        @ReturnedDate DateTime\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
			    " \t-- Mark the assoicated ToDo item as complete.\r\n" +
			    " \tDECLARE @ToDoID int\r\n" +
			    " \tSELECT @ToDoID = ToDoID FROM UserTransaction\r\n" +
			    " \t\t\t\tWHERE CollectionItemID = @CollectionItemID\r\n" +
			    " \t\t\t\tAND ReturnedDate IS NULL\r\n" +
			    " \tUPDATE ToDo SET IsComplete = 1, PercentComplete = 100 WHERE ID = @ToDoID\r\n\r\n" +
    			
			    " \t-- Set the loan to checked in.\r\n" +
			    " \tUPDATE UserTransaction\r\n\r\n" +
    			
			    " \tSET ReturnedDate = @ReturnedDate\r\n\r\n" +
    			
			    " \tWHERE CollectionItemID = @CollectionItemID\r\n" +
			    " \tAND ReturnedDate IS NULL\r\n\r\n" +

			    " \t-- Mark the collection item as not on loan.\r\n" +
			    " \tUPDATE CollectionItem SET IsLoaned = 0 WHERE ID = @CollectionItemID\r\n" +
            " END";
            AddSproc("Loan_CheckIn", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Loan_CheckOut]\r\n" +
				" \t\t\t\t@ParentID int,\r\n" +
				" \t\t\t\t@CollectionItemID int,\r\n" +
				" \t\t\t\t@UserID int,\r\n" +
				" \t\t\t\t@LoanSchemeID int,\r\n" +
				" \t\t\t\t@OverdueFeeRate Decimal(18,3),\r\n" +
				" \t\t\t\t@StartDate DateTime,\r\n" +
				" \t\t\t\t@DueDate DateTime,\t\r\n" +
				" \t\t\t\t@Details ntext,\t\r\n" +
				" \t\t\t\t@Title nvarchar(255),\r\n" +
				" \t\t\t\t@ID int OUTPUT\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
					" \t-- Add todo item.\r\n" +
					" \tDECLARE @ToDoID int\r\n" +
					" \tEXECUTE ToDo_Add @UserID, 'Loan Reminder...', @ID = @ToDoID OUTPUT\r\n\r\n" +

					" \tUPDATE ToDo SET Details = @Details, DueDate = @DueDate\r\n" +
					" \tWHERE ID = @ToDoID\r\n\r\n" +

					" \t-- Add loan.\r\n" +
					" \tINSERT INTO UserTransaction(Type,\r\n" +
									" \t\t\t\t\t\t\t\tParentID,\r\n" +
									" \t\t\t\t\t\t\t\tCollectionItemID,\r\n" +
									" \t\t\t\t\t\t\t\tUserID,\r\n" +
									" \t\t\t\t\t\t\t\tLoanSchemeID,\r\n" +
									" \t\t\t\t\t\t\t\tDescription,\r\n" +
									" \t\t\t\t\t\t\t\tOverdueFeeRate,\r\n" +
									" \t\t\t\t\t\t\t\tStartDate,\r\n" +
									" \t\t\t\t\t\t\t\tDueDate,\r\n" +
									" \t\t\t\t\t\t\t\tIsSettled,\r\n" +
									" \t\t\t\t\t\t\t\tToDoID)\r\n\r\n" +

					" \tVALUES('LOAN',\r\n" +
					" \t\t\t@ParentID,\r\n" +
					" \t\t\t@CollectionItemID,\r\n" +
					" \t\t\t@UserID,\r\n" +
					" \t\t\t@LoanSchemeID,\r\n" +
					" \t\t\t@Title,\r\n" +
					" \t\t\t@OverdueFeeRate,\r\n" +
					" \t\t\t@StartDate,\r\n" +
					" \t\t\t@DueDate,\r\n" +
					" \t\t\t0,\r\n" +
					" \t\t\t@ToDoID)\r\n\r\n" +

					" \tSET @ID = SCOPE_IDENTITY()\r\n\r\n" +

					" \t-- Mark collection item to on loan.\r\n" +
					" \tUPDATE CollectionItem SET IsLoaned = 1 WHERE ID = @CollectionItemID\r\n" +
            " END";
            AddSproc("Loan_CheckOut", SQL);
            NextStep();

            // Loan_GetActiveCountByUserID counts the user's LOAN rows that are still out, meaning
            // ReturnedDate is NULL. COUNT gives 0 for a user with no such loans.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetActiveCountByUserID]\r\n" +
					"\t\t\t\t\t\t@UserID int,\r\n" +
					"\t\t\t\t\t\t@Result int output\r\n" +
            " AS\r\n" +
            " BEGIN\r\n\r\n" +
				"\tDECLARE @Count1 int\r\n" +
                "   SELECT  @Count1 = Count(ID)\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE UserID = @UserID\r\n" +
				"\tAND Type = 'LOAN'\r\n" +
				"\tAND ReturnedDate IS NULL\r\n\r\n" +

                "     SET @Result = @Count1\r\n" +
             "  END";
            AddSproc("Loan_GetActiveCountByUserID", SQL);
            NextStep();

            // Loan_GetByID matches on ID alone, so it also returns a non-loan row if given that
            // row's ID.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetByID]\r\n" +
				    " \t\t\t\t    @ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tSELECT ID,\r\n" +
						" \t\t\tType,\r\n" +
						" \t\t\tParentID,\r\n" +
						" \t\t\tCollectionItemID,\r\n" +
						" \t\t\tUserID,\r\n" +
						" \t\t\tLoanSchemeID,\r\n" +
						" \t\t\tDescription,\r\n" +
						" \t\t\tOverdueFeeRate,\r\n" +
						" \t\t\tStartDate,\r\n" +
						" \t\t\tDueDate,\r\n" +
						" \t\t\tReturnedDate,\r\n" +
						" \t\t\tCost,\r\n" +
						" \t\t\tPaid,\r\n" +
						" \t\t\tIsSettled\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Loan_GetByID", SQL);
            NextStep();

            // Loan_GetCountByLoanSchemeID counts every UserTransaction row with that LoanSchemeID,
            // of any Type, whether or not it has been returned. For example, a scheme used by two
            // returned loans and one open loan gives 3.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetCountByLoanSchemeID]\r\n" +
					"\t\t\t\t\t\t@LoanSchemeID int,\r\n" +
					"\t\t\t\t\t\t@TotalCount int output\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
                "    DECLARE @Count1 int\r\n" +
                "    SELECT  @Count1 = Count(ID)\r\n" +
                "    FROM UserTransaction\r\n" +
                "    WHERE LoanSchemeID = @LoanSchemeID\r\n" +
                "    SET @TotalCount = @Count1\r\n" +
            " END";
            AddSproc("Loan_GetCountByLoanSchemeID", SQL);
            NextStep();

            // Loan_GetCountOfDaysOverdue passes the open loan's DueDate and @Date to
            // dbo.GetDaysBetweenDates. If the item has no row with ReturnedDate NULL, the SELECT
            // assigns nothing and @Result keeps whatever value the caller passed in.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetCountOfDaysOverdue]\r\n" +
					"  \t\t\t\t    @CollectionItemID int,\r\n" +
					" \t\t\t\t\t@Date DateTime,\r\n" +
					" \t\t\t\t\t@Result int OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"   SELECT @Result =\r\n" +
					" \tdbo.GetDaysBetweenDates(DueDate, @Date)\r\n\r\n" +

					" \tFROM UserTransaction\r\n\r\n" +

					" \tWHERE CollectionItemID = @CollectionItemID\r\n" +
					" \tAND ReturnedDate IS NULL\r\n" +
            " END";
            AddSproc("Loan_GetCountOfDaysOverdue", SQL);
            NextStep();

            // T-SQL adds an int to a datetime as whole days. With @NoOfDays 3, a loan due on day
            // 10 is counted when @CurrentDate is day 13 or later; with 0, rows due on or before
            // @CurrentDate count. Only LOAN rows with ReturnedDate NULL are considered, and a row with
            // no DueDate never satisfies the comparison.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetCountOfOverdueByDaysForUserID]\r\n" +
					" \t\t\t\t    @UserID int,\r\n" +
					"\t\t\t\t\t@NoOfDays int,\r\n" +
					"\t\t\t\t\t@CurrentDate DateTime,\r\n" +
					"\t\t\t\t\t@Result int OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\t\r\n\r\n" +
				"\tSELECT @Result = Count(ID)\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE UserID = @UserID\r\n" +
				"\tAND Type = 'LOAN'\r\n" +
				"\tAND ReturnedDate IS NULL\r\n" +
				"\tAND @CurrentDate >= DueDate + @NoOfDays\r\n\r\n" +

             " END";
            AddSproc("Loan_GetCountOfOverdueByDaysForUserID", SQL);
            NextStep();

            // Loan_GetCountOfRenewalsForLoan counts LOAN rows for the item whose ParentID equals
            // @ParentID, so loans filed under the same parent are counted together. A loan of the
            // same item under a different ParentID is not counted.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetCountOfRenewalsForLoan]\r\n" +
					" \t\t\t\t    @CollectionItemID int,\r\n" +
					"\t\t\t\t\t@ParentID int,\r\n" +
					"\t\t\t\t\t@Result int OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\t\r\n\r\n" +
				"\tSELECT @Result = Count(ID)\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE Type = 'LOAN'\r\n" +
				"\tAND CollectionItemID = @CollectionItemID\r\n" +
				"\tAND ParentID = @ParentID\r\n" +
            " END";
            AddSproc("Loan_GetCountOfRenewalsForLoan", SQL);
            NextStep();

            // Loan_GetCurrentLoanForCollectionItem returns the item's LOAN rows with no
            // ReturnedDate. Loan_CheckIn sets that date, so a returned loan no longer appears
            // here.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetCurrentLoanForCollectionItem]\r\n" +
					"   \t\t\t\t@CollectionItemID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tSELECT ID,\r\n" +
						"\t\t\tType,\r\n" +
						"\t\t\tParentID,\r\n" +
						"\t\t\tCollectionItemID,\r\n" +
						"\t\t\tUserID,\r\n" +
						"\t\t\tLoanSchemeID,\r\n" +
						"\t\t\tDescription,\r\n" +
						"\t\t\tOverdueFeeRate,\r\n" +
						"\t\t\tStartDate,\r\n" +
						"\t\t\tDueDate,\r\n" +
						"\t\t\tReturnedDate,\r\n" +
						"\t\t\tCost,\r\n" +
						"\t\t\tPaid,\r\n" +
						"\t\t\tIsSettled\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE  Type = 'LOAN'\r\n" +
				"\tAND CollectionItemID = @CollectionItemID\r\n" +
				"\tAND ReturnedDate IS NULL\r\n" +
            " END";
            AddSproc("Loan_GetCurrentLoanForCollectionItem", SQL);
            NextStep();

            // MAX skips NULL, so a loan still out does not affect the result. An item that has
            // never had a loan returned gives one row with ReturnedDate NULL rather than no row.
            SQL = " CREATE PROCEDURE [dbo].[Loan_GetLastReturnedDateByCollectionItem]\r\n" +
					"   \t\t\t\t@CollectionItemID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tSELECT Max(ReturnedDate) AS ReturnedDate\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE Type = 'LOAN'\r\n" +
				"\tAND CollectionItemID = @CollectionItemID\r\n" +
            " END";
            AddSproc("Loan_GetLastReturnedDateByCollectionItem", SQL);
            NextStep();

            // Loan_IsCheckOutValidForDates sets @Result to 1 when some loan of the item has
            // StartDate <= @StartDate < ReturnedDate, and 0 otherwise. For example, with a loan
            // from day 5 returned on day 12, a @StartDate of day 8 gives 1 and day 12 gives 0. A
            // loan still out has ReturnedDate NULL, so the comparison is unknown and that loan is
            // never counted.
            SQL = " CREATE PROCEDURE [dbo].[Loan_IsCheckOutValidForDates]\r\n" +
					" \t\t\t\t    @CollectionItemID int,\r\n" +
					"\t\t\t\t\t@StartDate DateTime,\r\n" +
					"\t\t\t\t\t@Result bit OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\t\r\n\r\n" +

				"\tDECLARE @Count int\r\n" +
				"\tSELECT @Count = Count(ID)\r\n\r\n" +

				"\tFROM UserTransaction\r\n\r\n" +

				"\tWHERE CollectionItemID = @CollectionItemID\r\n" +
				"\tAND Type = 'LOAN'\r\n" +
				"\tAND @StartDate >= StartDate AND (@StartDate < ReturnedDate)\r\n\r\n" +

				"\tIF @Count > 0\r\n" +
					"\t\tSET @Result = 1\r\n" +
				"\tELSE\r\n" +
					"\t\tSET @Result = 0\r\n" +
            " END";
            AddSproc("Loan_IsCheckOutValidForDates", SQL);
            NextStep();

            // Loan_IsCollectionItemOnLoan reads the flag that Loan_CheckOut sets to 1 and
            // Loan_CheckIn sets to 0. For an ID with no CollectionItem row, nothing is assigned
            // and @Result keeps the caller's value.
            SQL = " CREATE PROCEDURE [dbo].[Loan_IsCollectionItemOnLoan]\r\n" +
					"\t\t           @CollectionItemID int,\r\n" +
					"\t\t           @Result bit output\r\n" +
            " AS\r\n" +
            " BEGIN\r\n\r\n" +

                "    SELECT @Result = IsLoaned\r\n" +
                "    FROM CollectionItem\r\n" +
                "    WHERE ID = @CollectionItemID\r\n" +
            " END";
            AddSproc("Loan_IsCollectionItemOnLoan", SQL);
            NextStep();

            // @DueDate starts equal to @Date, so with no open loan the test @Date > @DueDate is
            // false and @Result is 0. With an open loan due on day 10, a @Date of day 11 gives 1
            // and day 10 gives 0, because the comparison is strict.
            SQL = " CREATE PROCEDURE [dbo].[Loan_IsOverdueByDate]\r\n" +
					"  \t\t\t\t    @CollectionItemID int,\r\n" +
					" \t\t\t\t\t@Date DateTime,\r\n" +
					" \t\t\t\t\t@Result bit OUTPUT\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tDECLARE @IsOverdue bit\r\n" +
				" \tDECLARE @DueDate DateTime\t\r\n" +
				" \tSET @DueDate = @Date\r\n\r\n" +

				" \tSELECT @DueDate = DueDate\r\n" +
				" \tFROM UserTransaction\r\n" +
				" \tWHERE CollectionItemID = @CollectionItemID\r\n" +
				" \tAND ReturnedDate IS NULL\r\n\r\n" +

				" \tIF @Date > @DueDate \r\n" +
					" \t\tSET @Result = 1\r\n" +
				" \tELSE\r\n" +
					" \t\tSET @Result = 0\r\n" +
            " END";
            AddSproc("Loan_IsOverdueByDate", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Loan_RemoveByID]\r\n" +
				    "   \t\t\t\t@ID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"\tDELETE FROM UserTransaction\r\n" +
				"\tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Loan_RemoveByID", SQL);
            NextStep();

            // Payment_Add creates an unsettled PYMT row with no Cost and no ParentID. The amount
            // is set later through Payment_UpdateByID, and until then the row adds nothing to the
            // SUM in Charge_GetBalanceByUserID.
            SQL = " CREATE PROCEDURE [dbo].[Payment_Add]\r\n" +
					" \t\t\t\t@UserID int,\r\n" +
					" \t\t\t\t@Description nvarchar(255),\r\n" +
					" \t\t\t\t@StartDate DateTime,\r\n" +
					" \t\t\t\t@ID int OUTPUT\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
				" \t-- Add Payment.\r\n" +
				" \tINSERT INTO UserTransaction(Type,\r\n" +
								" \t\t\t\t\t\t\t\tUserID,\r\n" +
								" \t\t\t\t\t\t\t\tDescription,\r\n" +
								" \t\t\t\t\t\t\t\tStartDate,\r\n" +
								" \t\t\t\t\t\t\t\tIsSettled)\r\n\r\n" +

				" \tVALUES('PYMT',\r\n" +
						" \t\t\t@UserID,\r\n" +
						" \t\t\t@Description,\r\n" +
						" \t\t\t@StartDate,\r\n" +
						" \t\t\t0)\r\n\r\n" +

				" \tSET @ID = SCOPE_IDENTITY()\r\n" +
            " END";
            AddSproc("Payment_Add", SQL);
            NextStep();

            // Payment_GetByID matches on ID without checking Type, and returns ParentID and Cost
            // alongside the payment fields.
            SQL = " CREATE PROCEDURE [dbo].[Payment_GetByID]\r\n" +
					" \t\t\t\t@ID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tSELECT ID,\r\n" +
						" \t\t\tType,\r\n" +
						" \t\t\tParentID,\r\n" +
						" \t\t\tUserID,\r\n" +
						" \t\t\tDescription,\r\n" +
						" \t\t\tStartDate,\r\n" +
						" \t\t\tCost,\r\n" +
						" \t\t\tIsSettled\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Payment_GetByID", SQL);
            NextStep();

            // Payment_UpdateByID sets the payment's amount in Cost, the same column charges use,
            // which is why Charge_GetBalanceByUserID can sum both by Type. Description is not
            // changed here.
            SQL = " CREATE PROCEDURE [dbo].[Payment_UpdateByID]\r\n" +
				    " \t\t\t\t\t@ID int,\r\n" +
				    " \t\t\t\t\t@UserID int,\r\n" +
				    " \t\t\t\t\t@StartDate DateTime,\r\n" +
				    " \t\t\t\t\t@Cost Decimal(18,2),\r\n" +
				    " \t\t\t\t\t@IsSettled bit\r\n" +
            "  AS\r\n" +
            "  BEGIN\r\n\r\n" +

				" \tUPDATE UserTransaction\r\n" +
				" \tSET UserID = @UserID,\r\n" +
				" \t\tStartDate = @StartDate,\r\n" +
				" \t\tCost = @Cost,\r\n" +
				" \t\tIsSettled = @IsSettled\r\n\r\n" +

				" \tWHERE ID = @ID\r\n" +
                "  END\r\n";
            AddSproc("Payment_UpdateByID", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[Payment_RemoveByID]\r\n" +
				    " \t\t            @ID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tDELETE\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("Payment_RemoveByID", SQL);
            NextStep();

            // PaymentAllocation_Add creates an ALLOC row whose ParentID is the payment it draws
            // from. AllocatedToID and Paid stay NULL until PaymentAllocation_UpdateByID names the
            // charge and the amount.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_Add]\r\n" +
				    " \t\t\t\t@ParentID int,\r\n" +
				    " \t\t\t\t@ID int OUTPUT\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
				" \t-- Add Payment.\r\n" +
				" \tINSERT INTO UserTransaction(Type,\r\n" +
								" \t\t\t\t\t\t\t\tParentID,\r\n" +
								" \t\t\t\t\t\t\t\tIsSettled) \r\n\r\n" +

				" \tVALUES('ALLOC', \r\n" +
						" \t\t\t@ParentID,\r\n" +
						" \t\t\t0)\r\n\r\n" +

				" \tSET @ID = SCOPE_IDENTITY()\r\n" +
            " END";
            AddSproc("PaymentAllocation_Add", SQL);
            NextStep();

            // PaymentAllocation_GetByID also filters on Type 'ALLOC', so the ID of a charge or
            // payment returns no row.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_GetByID]\r\n" +
		            " \t\t\t\t@ID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
	            " \tSELECT ID,\r\n" +
				        " \t\t\tType,\r\n" +
				        " \t\t\tParentID,\r\n" +
				        " \t\t\tAllocatedToID,\r\n" +
				        " \t\t\tStartDate,\r\n" +
				        " \t\t\tPaid\r\n\r\n" +

	            " \tFROM UserTransaction\r\n\r\n" +

	            " \tWHERE (Type = 'ALLOC')\r\n" +
	            " \tAND ID = @ID\r\n" +
            " END";
            AddSproc("PaymentAllocation_GetByID", SQL);
            NextStep();

            // PaymentAllocation_GetCountByChargeID counts rows pointing at a charge through
            // AllocatedToID, even though the parameter is named @ParentID. A charge with no
            // allocations gives 0.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_GetCountByChargeID]\r\n" +
					" \t\t\t\t\t\t@ParentID int,\r\n" +
					" \t\t\t\t\t\t@TotalCount int output\r\n\r\n" +

            " AS\r\n\r\n" +

            " BEGIN\r\n\r\n" +
                "     DECLARE @Count1  int\r\n" +
                "     SELECT  @Count1 = Count(ID)\r\n\r\n" +

                "     FROM UserTransaction\r\n\r\n" +

                "     WHERE AllocatedToID = @ParentID\r\n\r\n" +

                "     SET @TotalCount = @Count1\r\n" +
            " END";
            AddSproc("PaymentAllocation_GetCountByChargeID", SQL);
            NextStep();

            // PaymentAllocation_GetCountByPaymentID counts every row whose ParentID is the given
            // ID, with no Type filter.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_GetCountByPaymentID]\r\n" +
					" \t\t\t\t\t\t@ParentID int,\r\n" +
					" \t\t\t\t\t\t@TotalCount int output\r\n\r\n" +

            " AS\r\n\r\n" +

            " BEGIN\r\n\r\n" +
                "     DECLARE @Count1  int\r\n" +
                "     SELECT  @Count1 = Count(ID)\r\n\r\n" +

                "     FROM UserTransaction\r\n\r\n" +

                "     WHERE ParentID = @ParentID\r\n\r\n" +

                "     SET @TotalCount = @Count1\r\n" +
            " END";
            AddSproc("PaymentAllocation_GetCountByPaymentID", SQL);
            NextStep();

            // Leaving out @ID makes the sum cover only the other allocations, for example while
            // one allocation is being edited. If payment 7 has allocation 11 for 3.00 and
            // allocation 12 for 4.00, passing @ParentID 7 and @ID 12 returns 3.00. An @ID that
            // matches none of them returns 7.00, and with no other rows the Amount is NULL.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_GetTotalAllocatedForPaymentID]\r\n" +
					"\t\t\t\t@ParentID int,\r\n" +
					"\t\t\t\t@ID int\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				"   -- Returns the total amount allocated from a payment,\r\n" +
				"   -- EXCLUDING the allocation identified by @ID.\r\n" +
				"   SELECT Sum(Paid) AS Amount\r\n\r\n" +

				"   FROM UserTransaction\r\n\r\n" +

				"   WHERE ParentID = @ParentID\r\n" +
				"   AND ID <> @ID\r\n" +
            " END";
            AddSproc("PaymentAllocation_GetTotalAllocatedForPaymentID", SQL);
            NextStep();

            // PaymentAllocation_GetTotalAllocatedToChargeID follows the same pattern, keyed on
            // AllocatedToID. For a charge with allocations of 2.00 (ID 20) and 5.00 (ID 21),
            // passing @ID 21 returns 2.00. The result is NULL when no other allocation points at
            // the charge.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_GetTotalAllocatedToChargeID]\r\n" +
					"   \t\t\t\t@ParentID int,\r\n" +
					" \t    \t\t\t@ID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \t-- Returns the total amount allocated to a specified charge,\r\n" +
				" \t-- EXCLUDING the allocation identified by @ID.\r\n" +
				" \tSELECT Sum(Paid) AS Amount\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE AllocatedToID = @ParentID\r\n" +
				" \tAND ID <> @ID\r\n" +
            " END";
            AddSproc("PaymentAllocation_GetTotalAllocatedToChargeID", SQL);
            NextStep();

            // UserTransaction is joined to itself: ALLOC is the allocation, and CHRG is the row
            // its AllocatedToID points at, which supplies the Description. The join is inner, so
            // an allocation whose AllocatedToID is still NULL, as PaymentAllocation_Add leaves it,
            // is not listed until PaymentAllocation_UpdateByID sets it. Rows come back newest
            // first.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_ListByPaymentID]\r\n" +
					"   \t\t\t\t@ParentID int\r\n\r\n" +
            " AS\r\n" +
            " BEGIN\r\n" +
				" \tSELECT ALLOC.ID,\r\n" +
						" \t\t\tALLOC.Type,\r\n" +
						" \t\t\tALLOC.ParentID,\r\n" +
						" \t\t\tALLOC.AllocatedToID,\r\n" +
						" \t\t\tALLOC.StartDate,\r\n" +
						" \t\t\tALLOC.Paid,\r\n" +
						" \t\t\tCHRG.Description\r\n\r\n" +

				" \tFROM UserTransaction AS ALLOC, UserTransaction AS CHRG\r\n\r\n" +

				" \tWHERE (ALLOC.Type = 'ALLOC')\r\n" +
				" \tAND ALLOC.ParentID = @ParentID\r\n" +
				" \tAND CHRG.ID = ALLOC.AllocatedToID\r\n\r\n" +

				" \tORDER BY ALLOC.StartDate DESC\r\n" +
            " END";
            AddSproc("PaymentAllocation_ListByPaymentID", SQL);
            NextStep();

            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_RemoveByID]\r\n" +
				    " \t\t            @ID int\r\n\r\n" +

            " AS\r\n" +
            " BEGIN\r\n" +
				" \tDELETE\r\n\r\n" +

				" \tFROM UserTransaction\r\n\r\n" +

				" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("PaymentAllocation_RemoveByID", SQL);
            NextStep();

            // PaymentAllocation_UpdateByID is the step that gives an allocation its charge and
            // amount. It changes neither ParentID nor Type, so the allocation stays tied to its
            // payment.
            SQL = " CREATE PROCEDURE [dbo].[PaymentAllocation_UpdateByID]\r\n" +
				    " \t\t\t\t\t@ID int,\r\n" +
				    " \t\t\t\t\t@AllocatedToID int,\r\n" +
				    " \t\t\t\t\t@Paid Decimal(18,2)\r\n" +
            " AS\r\n" +
            " BEGIN\r\n\r\n" +

				" \tUPDATE UserTransaction\r\n" +
				" \tSET AllocatedToID = @AllocatedToID,\r\n" +
					" \t\tPaid = @Paid\r\n" +
				" \tWHERE ID = @ID\r\n" +
            " END";
            AddSproc("PaymentAllocation_UpdateByID", SQL);
            NextStep();

            // PrintItem_Add takes only the identifying columns, IsSerial, and the serial volume
            // and issue from parameters. Every other listed column, IsLoaned included, starts at
            // 0, so a new item reads as not on loan to Loan_IsCollectionItemOnLoan. @ID returns
            // the new CollectionItem identity from SCOPE_IDENTITY.
            SQL = " CREATE PROCEDURE  [dbo].[PrintItem_Add]\r\n" +
		        " \t\t\t@CreatedByUserID int,\r\n" +
		        " \t\t\t@DateOfLastChange datetime,\r\n" +
		        " \t\t\t@MediaTypeID int,\r\n" +
		        " \t\t\t@ParentID int,\r\n" +
		        " \t\t\t@IsTemplate bit,\r\n" +
		        " \t\t\t@IsCopy bit,\r\n" +
		        " \t\t\t@SubscriptionID int,\r\n" +
		        " \t\t\t@IsSerial bit,\r\n" +
		        " \t\t\t@SerialVolume int,\r\n" +
		        " \t\t\t@SerialIssue int,\r\n" +
		        " \t\t\t@Title nvarchar(200),\r\n" +
		        " \t\t\t@Code nvarchar(50),\r\n" +
		        " \t\t\t@ID int OUTPUT\r\n" +
            " AS\r\n" +
            " INSERT INTO \tCollectionItem(\r\n" +
                            " \t\t\t\tCreatedByUserID,\r\n" +
                            " \t\t\t\tDateOfLastChange,\r\n" +
                            " \t\t\t\tMediaTypeID,\r\n" +
                            " \t\t\t\tParentID,\r\n" +
                            " \t\t\t\tIsTemplate,\r\n" +
                            " \t\t\t\tIsCopy,\r\n" +
                            " \t\t\t\tSubscriptionID,\r\n" +

                            " \t\t\t\t/* Title */\r\n" +
                            " \t\t\t\tTitle,\r\n" +
                            " \t\t\t\tCode,\r\n" +
 
                            " \t\t\t\t/* Description */\r\n" +
                            " \t\t\t\tIsSerial,\r\n" +
                            " \t\t\t\tIsIllustrated,\r\n" +
                            " \t\t\t\tIsCollectable,\r\n" +
                            " \t\t\t\tIsAutographed,\r\n" +
                            " \t\t\t\tIsElectronic,\r\n" +
                            " \t\t\t\tRunningTime,\r\n" +
 
                            " \t\t\t\t/* Publication */\r\n" +
                            " \t\t\t\tDateOfPublication,\r\n" +
                            " \t\t\t\tDateOfCopyright,\r\n" +
                            " \t\t\t\tOriginalDateOfPublication,\r\n" +
                            " \t\t\t\tOriginalDateOfCopyright,\r\n" +

                            " \t\t\t\t/* Valuation */\r\n" +
                            " \t\t\t\tDateOfPurchase,\r\n" +
                            " \t\t\t\tIsForSale,\r\n" +
                            " \t\t\t\tDateOfSale,\r\n" +
 
                            " \t\t\t\t/* Serial */\r\n" +
                            " \t\t\t\tSerialVolume,\r\n" +
                            " \t\t\t\tSerialIssue,\r\n" +

                            " \t\t\t\t/* Rating */\r\n" +
                            " \t\t\t\tRating,\r\n" +
                            " \t\t\t\tIsRead,\r\n" +
                            " \t\t\t\tDateLastRead,\r\n" +
                            " \t\t\t\t/* Library */\r\n" +
                            " \t\t\t\tIsLoaned,\r\n" +
 
            		        " \t\t\t\t/* User */\r\n" +
		                    " \t\t\t\tUserDate1,\r\n" +
		                    " \t\t\t\tUserDate2,\r\n" +
		                    " \t\t\t\tUserDate3,\r\n" +
		                    " \t\t\t\tUserDate4,\r\n" +
		                    " \t\t\t\tUserDate5,\r\n" +
		                    " \t\t\t\tUserCheck1,\r\n" +
		                    " \t\t\t\tUserCheck2,\r\n" +
		                    " \t\t\t\tUserCheck3,\r\n" +
		                    " \t\t\t\tUserCheck4,\r\n" +
		                    " \t\t\t\tUserCheck5\r\n" +

            " \t\t\t  )\r\n" +
            "  VALUES (\r\n" +
 
                " \t@CreatedByUserID,\r\n" +
                " \t@DateOfLastChange,\r\n" +
                " \t@MediaTypeID,\r\n" +
                " \t@ParentID,\r\n" +
                " \t@IsTemplate,\r\n" +
                " \t@IsCopy, \r\n" +
                " \t@SubscriptionID,\r\n" +

                " \t/* Title */\r\n" +
                " \t@Title,\r\n" +
                " \t@Code,\r\n" +
 
                " \t/* Description */\r\n" +
                " \t@IsSerial, /* Is serial */\r\n" +
                " \t0, /* Is illustrated */\r\n" +
                " \t0, /* Is collectable */\r\n" +
                " \t0, /* Is autographed */\r\n" +
                " \t0, /* Is EBook */\r\n" +
                " \t0, /* Running time */\r\n" +
                " \t/* Publication */\r\n" +
                " \t0, /* Published date */\r\n" +
                " \t0, /* Copyright date  */\r\n" +
                " \t0, /* Original Published date */\r\n" +
                " \t0, /* Original Copyright date */\r\n" +

                " \t/* Valuation */\r\n" +
                " \t0, /* Purchase date */\r\n" +
                " \t0, /* Is for sale */\r\n" +
                " \t0, /* Date of sale */\r\n" +
 
                " \t/* Serial */\r\n" +
                " \t@SerialVolume,\r\n" +
                " \t@SerialIssue,\r\n" +

                " \t/* Rating */\r\n" +
                " \t0, /* Rating */\r\n" +
                " \t0, /* Read */\r\n" +
                " \t0, /* Last read */\r\n" +

                " \t/* Library */\r\n" +
                " \t0,\r\n" +

                " \t/* User */\r\n" +
                " \t0, /* User date 1 */\r\n" +
                " \t0, /* User date 2 */\r\n" +
                " \t0, /* User date 3 */\r\n" +
                " \t0, /* User date 4 */\r\n" +
                " \t0, /* User date 5 */\r\n" +
                " \t0, /* User check 1 */\r\n" +
                " \t0, /* User check 2 */\r\n" +
                " \t0, /* User check 3 */\r\n" +
                " \t0, /* User check 4 */\r\n" +
                " \t0  /* User check 5 */\r\n" +
            "  )\r\n" +
            "  SET @ID = SCOPE_IDENTITY()";
            AddSproc("PrintItem_Add", SQL);
            NextStep();

            // From here on, the procedure scripts come from project resources named for this
            // version rather than from inline strings. Each one is still passed to AddSproc under
            // the name given beside it.
            SQL = Properties.Resources._1_00_05_PrintItem_GetByID;
            AddSproc("PrintItem_GetByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_PrintItem_UpdateByID;
            AddSproc("PrintItem_UpdateByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_Add;
            AddSproc("Reservation_Add", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_ListByCollectionItem;
            AddSproc("Reservation_ListByCollectionItem", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_GetByID;
            AddSproc("Reservation_GetByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_RemoveByID;
            AddSproc("Reservation_RemoveByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_RemoveByUserID;
            AddSproc("Reservation_RemoveByUserID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_GetNextUserByCollectionItem;
            AddSproc("Reservation_GetNextUserByCollectionItem", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_HasUserReservationForCollectionItem;
            AddSproc("Reservation_HasUserReservationForCollectionItem", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_GetCountByUserID;
            AddSproc("Reservation_GetCountByUserID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Setting_Get;
            AddSproc("Setting_Get", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Setting_Update;
            AddSproc("Setting_Update", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_User_GetByCode;
            AddSproc("User_GetByCode", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_User_GetMembershipRenewalChargeID;
            AddSproc("User_GetMembershipRenewalChargeID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_User_GetByID;
            AddSproc("User_GetByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_User_Add;
            AddSproc("User_Add", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_User_SetMembershipRenewalChargeID;
            AddSproc("User_SetMembershipRenewalChargeID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_UserTransaction_GetTypeByID;
            AddSproc("UserTransaction_GetTypeByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_UserTransaction_SetSettledStatus;
            AddSproc("UserTransaction_SetSettledStatus", SQL);
            NextStep();

            /**************************************************
             * Update database fields.
             **************************************************/
            ExecuteSQL("DELETE FROM DatabaseField");
            
            // DatabaseField is emptied just above, so this script's rows replace the old field
            // definitions instead of adding to them. DatabaseField_ListByType, installed earlier,
            // reads these reloaded rows.
            SQL = Properties.Resources._1_00_05_DatabaseFields;
            ExecuteSQL(SQL);
            NextStep();


            /**************************************************
             * Add new sprocs.
             **************************************************/
            SQL = Properties.Resources._1_00_05_CollectionItem_GetLoanSchemeByID;
            // These procedures are added after the field reload, each from its resource script
            // under the name given. Each is followed by its own NextStep call.
            AddSproc("CollectionItem_GetLoanSchemeByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_IsLoaned;
            AddSproc("CollectionItem_IsLoaned", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_Reservation_ListByUser;
            AddSproc("Reservation_ListByUser", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_IsCopy;
            AddSproc("CollectionItem_IsCopy", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_IsSubItem;
            AddSproc("CollectionItem_IsSubItem", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_GetParentByID;
            AddSproc("CollectionItem_GetParentByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_GetCountOfCopyItemsByParentID;
            AddSproc("CollectionItem_GetCountOfCopyItemsByParentID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItem_GetTitleByID;
            AddSproc("CollectionItem_GetTitleByID", SQL);
            NextStep();

            SQL = Properties.Resources._1_00_05_CollectionItemLoan_ListByCollectionItemID;
            AddSproc("CollectionItemLoan_ListByCollectionItemID", SQL);
            NextStep();

            // Reached once every step above has been called; true is the only value this method
            // returns.
            return true;
        }
    }
}
