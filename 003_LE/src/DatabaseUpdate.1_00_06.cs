/*
 * Upgrades the database to 1.00.06 as one fixed sequence of helper calls. AddColumn with
 * ExecuteSQL adds the new Setting and Template columns. AddFunc, AddSproc and AddTable install
 * scripts read from Properties.Resources. Existing DatabaseField rows are replaced, a default
 * address is added, and each system template goes through a parameterised ExecuteSQL. NextStep
 * marks the boundary between groups of work, and the method shares listOfErrors, shouldRestart,
 * currentStep and countOfSteps with the rest of the partial class, resetting them before any
 * database work.
 */
namespace LE {
    public partial class DatabaseUpdate {
        /// <summary>
        /// Runs the updates for 1.00.06
        /// </summary>
        /// <returns>True if successful.</returns>
        private bool RunUpdatesFor10006() {
            // One string is reused by every step; each step overwrites it with its own resource
            // script before passing it on.
            string script = string.Empty;

            // Update for: 1.00.06
            listOfErrors.Clear();
            // shouldRestart is set before any database work, so it is already true if a later step
            // throws partway through the upgrade.
            shouldRestart = true;
            currentStep = 0;

            // currentStep and countOfSteps are both set before the first NextStep call; if steps
            // are added or removed below, this total is the value to revisit.
            countOfSteps = 49;

            NextStep();

            // Table changes...

                AddColumn("Template","Description","nvarchar(200)",true);

            NextStep();

                AddColumn("Template","Code","nvarchar(50)",true);

            NextStep();

                AddColumn("Setting","UseProxyServer","bit",true);
                // Only rows still NULL are set, so existing Setting rows get a concrete bit value
                // and running this statement again changes nothing.
                ExecuteSQL("UPDATE Setting SET UseProxyServer = 0 WHERE UseProxyServer IS NULL");

            NextStep();

                AddColumn("Setting","ProxyServer","nvarchar(200)",true);

            NextStep();

                AddColumn("Setting","ProxyPort","int",true);
                // Existing rows get port 0 rather than staying NULL, matching the pattern used for
                // the other int and bit columns.
                ExecuteSQL("UPDATE Setting SET ProxyPort = 0 WHERE ProxyPort IS NULL");

            NextStep();

                AddColumn("Setting","UseDefaultProxyCredentials","bit",true);
                // Unlike the other new bit flags, which default to 0, this one is backfilled to 1
                // for existing rows.
                ExecuteSQL("UPDATE Setting SET UseDefaultProxyCredentials = 1 WHERE UseDefaultProxyCredentials IS NULL");

            NextStep();

                AddColumn("Setting","ProxyUserName","nvarchar(50)",true);

            NextStep();

                AddColumn("Setting","ProxyPassword","nvarchar(50)",true);

            NextStep();

                AddColumn("Setting","UseEmailSettings","bit",true);
                ExecuteSQL("UPDATE Setting SET UseEmailSettings = 0 WHERE UseEmailSettings IS NULL");

            NextStep();

                AddColumn("Setting","EmailSMTPServer","nvarchar(200)",true);

            NextStep();

                AddColumn("Setting","EmailAddress","nvarchar(200)",true);

            NextStep();

                AddColumn("Setting","EmailUserName","nvarchar(50)",true);

            NextStep();

                AddColumn("Setting","EmailPassword","nvarchar(50)",true);

            NextStep();

                AddColumn("Setting","EmailPort","int",true);
                // Same backfill as ProxyPort: existing Setting rows get EmailPort 0 instead of
                // NULL.
                ExecuteSQL("UPDATE Setting SET EmailPort = 0 WHERE EmailPort IS NULL");


            NextStep();

                AddColumn("Setting","UseEmailSSL","bit",true);
                // UseEmailSSL is backfilled to 0, so e-mail SSL starts off on existing rows.
                ExecuteSQL("UPDATE Setting SET UseEmailSSL = 0 WHERE UseEmailSSL IS NULL");



            NextStep();


            // Fix stored procedures...

            // * Address_GetByParentID
                script = Properties.Resources._1_00_06_Address_GetByParentID;
                // Each script comes from a compiled resource string and is handed to the helper
                // together with the object name it installs.
                AddSproc("Address_GetByParentID",script);

            NextStep();

            // * ConvertOrdinalToTime
                script = Properties.Resources._1_00_06_ConvertOrdinalToTime;
                // These two scripts go through AddFunc instead of AddSproc, so they are installed
                // as functions, not procedures.
                AddFunc("ConvertOrdinalToTime",script);

            NextStep();

            // * ConvertOrdinalToDate
                script = Properties.Resources._1_00_06_ConvertOrdinalToDate;
                AddFunc("ConvertOrdinalToDate",script);

            NextStep();

            // * [Keyword_Create] 
                script = Properties.Resources._1_00_06_Keyword_Create;
                // Both keyword tables are added before any Keyword or KeywordLink procedure below
                // is installed.
                AddTable("Keyword",script);

            // * [KeywordLink_Create] 
                script = Properties.Resources._1_00_06_KeywordLink_Create;
                AddTable("KeywordLink",script);

            // * [Charge_GetCountByUserID] 
                script = Properties.Resources._1_00_06_Charge_GetCountByUserID;
                // Charge_GetCountByUserID and Keyword_Add fall in the same step as the two table
                // scripts, with no NextStep in between, so these four installs count as a single
                // step.
                AddSproc("Charge_GetCountByUserID",script);

            // * [Keyword_Add] 
                script = Properties.Resources._1_00_06_Keyword_Add;
                AddSproc("Keyword_Add",script);

            NextStep();

            // * [Keyword_UpdateByID] 
                script = Properties.Resources._1_00_06_Keyword_UpdateByID;
                AddSproc("Keyword_UpdateByID",script);

            NextStep();

            // * [Keyword_DoesWordAlreadyExist] 
                script = Properties.Resources._1_00_06_Keyword_DoesWordAlreadyExist_Create;
                AddSproc("Keyword_DoesWordAlreadyExist",script);

            NextStep();

            // * [KeywordLink_ListByItemID] 
                script = Properties.Resources._1_00_06_KeywordLink_ListByItemID;
                AddSproc("KeywordLink_ListByItemID",script);

            NextStep();

            // * [KeywordLink_Add] 
                script = Properties.Resources._1_00_06_KeywordLink_Add;
                AddSproc("KeywordLink_Add",script);

            NextStep();

            // * [KeywordLink_GetByID] 
                script = Properties.Resources._1_00_06_KeywordLink_GetByID;
                AddSproc("KeywordLink_GetByID",script);

            NextStep();

            // * [KeywordLink_RemoveByID] 
                script = Properties.Resources._1_00_06_KeywordLink_RemoveByID;
                AddSproc("KeywordLink_RemoveByID",script);

            NextStep();

            // * [Setting_Get] 
                script = Properties.Resources._1_00_06_Setting_Get;
                // Setting_Get and Setting_Update are installed only after all the Setting columns
                // above have been added, so any of those columns the scripts name already exists.
                AddSproc("Setting_Get",script);

            NextStep();

            // * [Setting_Update] 
                script = Properties.Resources._1_00_06_Setting_Update;
                AddSproc("Setting_Update",script);

            NextStep();
                
            // * [Template_UpdateByID] 
                script = Properties.Resources._1_00_06_Template_UpdateByID;
                AddSproc("Template_UpdateByID",script);

            NextStep();

            // * [Template_GetByID] 
                script = Properties.Resources._1_00_06_Template_GetByID;
                AddSproc("Template_GetByID",script);

            NextStep();

            // * [Template_ListByType] 
                script = Properties.Resources._1_00_06_Template_ListByType;
                AddSproc("Template_ListByType",script);

            NextStep();

            // * [Template_GetByCode]
                script = Properties.Resources._1_00_06_Template_GetByCode;
                // Template_GetByCode is installed after the Template.Code column was added at the
                // start of this method.
                AddSproc("Template_GetByCode",script);

            NextStep();

            // * [Template_GetByType]
                script = Properties.Resources._1_00_06_Template_GetByType;
                AddSproc("Template_GetByType",script);


            NextStep();

            // Fix database fields...

            ExecuteSQL("DELETE FROM DatabaseField");
            // DatabaseField has just been emptied, so afterwards its contents come only from this
            // resource script and not from rows left by earlier versions.
            script = Properties.Resources._1_00_06_DatabaseFields;
            ExecuteSQL(script);

            NextStep();

            // Fix other miscellaneous updates...
            ExecuteSQL(Properties.Resources._1_00_06_Address_Default_Add);

            NextStep();

            // Fix system templates...
                System.Collections.Generic.Dictionary<string,string> p = new System.Collections.Generic.Dictionary<string,string>();
                script = Properties.Resources._1_00_06_Template_Insert;

                // REPORT: Most Popular Artists
                p.Clear();
                // p.Clear above is required before refilling, because Dictionary.Add throws
                // ArgumentException on a key already present and every template block adds the
                // same five keys.
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Popular Artists");
                p.Add("@DESCRIPTION","List of top 10 item artists.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfTop10Artists);
                // Every template goes through the two-argument ExecuteSQL overload with the five @
                // keys as parameters; all values, including @MEDIATYPE, are passed as strings.
                ExecuteSQL(script,p);

                NextStep();

                // REPORT: Most Popular Categories
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Popular Categories");
                p.Add("@DESCRIPTION","List of top 10 item categories.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfTop10Categories);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Unread Items
                p.Clear();
                // This report uses @MEDIATYPE 2, while the neighbouring reports use 1; the label
                // block at the end uses 2 as well.
                p.Add("@MEDIATYPE","2");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Unread Items");
                p.Add("@DESCRIPTION","List of all unread items.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfUnreadItems);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Most Highly Rated
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Highly Rated");
                p.Add("@DESCRIPTION","List of top 25 most highly rated items.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfTop25Rated);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Most Frequently Loaned
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Frequently Loaned");
                p.Add("@DESCRIPTION","List of top 20 most loaned items.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfTop20MostLoaned);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Items for Sale
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Items for Sale");
                p.Add("@DESCRIPTION","List of items marked for sale.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfItemsForSale);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Most Valuable
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Valuable Items");
                p.Add("@DESCRIPTION","List of top 20 most valuable items.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfTop20MostValuable);
                ExecuteSQL(script,p);


                NextStep();

                // REPORT: Most Recently Changed
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","REPORT");
                p.Add("@NAME","Most Recently Changed Items");
                p.Add("@DESCRIPTION","List of items added/changed within the last month.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_ListOfRecentlyChanged);
                ExecuteSQL(script,p);


                NextStep();

                // LOAN REMINDER LETTER
                p.Clear();
                p.Add("@MEDIATYPE","1");
                // The letter and e-mail blocks differ from the reports only in @TYPE, so each is
                // told apart by a distinct type string rather than by its name.
                p.Add("@TYPE","LOANREMINDERLETTER");
                p.Add("@NAME","User Loans Reminder");
                p.Add("@DESCRIPTION","Reminder letter for outstanding loans.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_UserLoanReminder);
                ExecuteSQL(script,p);


                NextStep();

                // LOAN REMINDER EMAIL
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","LOANREMINDEREMAIL");
                p.Add("@NAME","Reminder of outstanding library loans");
                // The two e-mail templates store an empty description, and their layout is a
                // literal message body rather than a resource.
                p.Add("@DESCRIPTION",string.Empty);
                p.Add("@LAYOUT","Please see the attached file listing your current loans.");
                ExecuteSQL(script,p);


                NextStep();

                // USER ACCOUNT LETTER
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","USERACCOUNTLETTER");
                p.Add("@NAME","User Account Statement");
                p.Add("@DESCRIPTION","Statement of unpaid user account charges.");
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_UserAccountStatement);
                ExecuteSQL(script,p);


                NextStep();

                // USER ACCOUNT EMAIL
                p.Clear();
                p.Add("@MEDIATYPE","1");
                p.Add("@TYPE","USERACCOUNTEMAIL");
                p.Add("@NAME","Reminder of unpaid user account charges");
                p.Add("@DESCRIPTION",string.Empty);
                // As with the loan e-mail, the body text points to an attached file instead of
                // holding the charges itself.
                p.Add("@LAYOUT","Please see the attached file listing your currently unpaid account charges.");
                ExecuteSQL(script,p);


                NextStep();

                // PRINT LABEL
                p.Clear();
                p.Add("@MEDIATYPE","2");
                p.Add("@TYPE","LABEL");
                p.Add("@NAME","Default Print Item Label");
                p.Add("@DESCRIPTION","Generic 3 x 1.8 in. labels(12 per sheet).");
                // The label is the last template inserted, so its NextStep call below is the final
                // one in this method.
                p.Add("@LAYOUT",LE.Properties.Resources._1_00_06_Report_PrintItemLabel);
                ExecuteSQL(script,p);


                NextStep();

            // This is the method's only return statement, so it yields true whenever the sequence
            // runs to the end without throwing.
            return true;
        }


    }
}
