/*
 * Keeps the collections linked to one membership role, loaded through
 * MembershipRoleCollectionLink_List on construction and reloaded by Refresh. New refuses a
 * collection that is already linked; otherwise it adds the link and returns its ID. Remove deletes
 * a link by ID. Both work through a separate DataObject, so this list's rows change only after
 * Refresh, and GetIDs and IsCollectionIDInList read only those loaded rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LE
{
    public class MembershipRoleCollectionList : DataObject
    {
        #region Class-level declarations

        private const string ERROR_LINKFORCOLLECTIONEXISTS = "The specified collection is already selected for this role.";
        public const string QUERY_REMOVELINK = "Would you like to remove the link with this collection?";

        /// <summary>
        /// The role whose links are listed; set once in the constructor and sent with every query,
        /// add and existence check.
        /// </summary>
        private int IDOfMembershipRoleGroup;

        #endregion

        #region Constructors

        public MembershipRoleCollectionList(int membershipRoleGroupID)
        {
            IDOfMembershipRoleGroup = membershipRoleGroupID;
            Open();
        }

        #endregion

        #region Properties

        public int MembershipRoleGroupID => IDOfMembershipRoleGroup;

        #endregion

        #region Implementation

        // Override

        public override bool Open()
        {
            // Parameters are cleared and the role ID added again on every Open and Refresh, so
            // each load filters by this role.
            ClearParameters();
            AddParameter("@MembershipRoleID", IDOfMembershipRoleGroup);
            return Open("MembershipRoleCollectionLink_List", "Name");
        }

        // Override

        public override bool Refresh()
        {
            ClearParameters();
            AddParameter("@MembershipRoleID", IDOfMembershipRoleGroup);
            return base.Refresh();
        }

        /// <summary>
        /// Returns -1 in two cases: when the link already exists, which also adds a message to
        /// errorList, and when the insert fails, which adds none. Callers tell the two apart by
        /// checking errorList.
        /// </summary>
        public int New(int collectionID, ref StringList errorList)
        {
            if (DoesCollectionLinktExist(collectionID))
            {
                errorList.Add(ERROR_LINKFORCOLLECTIONEXISTS);
                return -1;
            }

            var tempDataObject = new DataObject();
            try
            {
                tempDataObject.AddParameter("@CollectionID", collectionID);
                tempDataObject.AddParameter("@MembershipRoleID", IDOfMembershipRoleGroup);
                tempDataObject.AddParameter("@ID", -1, ParameterDirection.Output);

                var result = -1;
                if (tempDataObject.Open("MembershipRoleCollectionLink_Add", ref result))
                    return result;
                return -1;
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        /// <summary>
        /// The output parameter and the local result both start as false, so false is returned
        /// unless the procedure reports a link.
        /// </summary>
        public bool DoesCollectionLinktExist(int collectionID)
        {
            var tempDataObject = new DataObject();
            try
            {
                tempDataObject.AddParameter("@CollectionID", collectionID);
                tempDataObject.AddParameter("@MembershipRoleID", IDOfMembershipRoleGroup);
                tempDataObject.AddParameter("@Result", false, ParameterDirection.Output);

                var result = false;
                tempDataObject.Open("MembershipRoleCollectionLink_DoesLinkExistForRole", ref result);
                return result;
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        public bool Remove(int ID)
        {
            var tempDataObject = new DataObject();
            try
            {
                tempDataObject.AddParameter("@ID", ID);
                return tempDataObject.Execute("MembershipRoleCollectionLink_Remove");
            }
            finally
            {
                tempDataObject.Dispose();
            }
        }

        /// <summary>
        /// Reads the CollectionID column of each loaded row in list order; an empty list gives an
        /// empty result.
        /// </summary>
        public List<int> GetIDs()
        {
            var result = new List<int>();

            for (var i = 0; i < Count; i++)
            {
                var dr = GetRow(i);
                var id = Convert.ToInt32(dr["CollectionID"]);
                result.Add(id);
            }

            return result;
        }

        /// <summary>
        /// AllowViewAllCollections is read from Security.MembershipRole, not from the role this
        /// list was opened for. When that flag is set, every ID counts as present without looking
        /// at the rows.
        /// </summary>
        public bool IsCollectionIDInList(int ID)
        {
            if (Security.MembershipRole.GetFieldAsBool("AllowViewAllCollections"))
                return true;

            for (var i = 0; i < Count; i++)
            {
                var dr = GetRow(i);
                if (Convert.ToInt32(dr["CollectionID"]) == ID)
                    return true;
            }

            return false;
        }

        #endregion
    }
}
