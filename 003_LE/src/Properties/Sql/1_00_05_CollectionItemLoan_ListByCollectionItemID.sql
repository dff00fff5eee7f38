/* Loans of an item or of a user (-1 for either means any), with the item's title; only current loans unless @ShowAll is set. */
CREATE PROCEDURE [dbo].[CollectionItemLoan_ListByCollectionItemID]
			@CollectionItemID int,
			@UserID int,
			@ShowAll bit
AS
BEGIN
	SELECT UserTransaction.ID,
			UserTransaction.CollectionItemID,
			UserTransaction.UserID,
			UserTransaction.LoanSchemeID,
			UserTransaction.StartDate,
			UserTransaction.DueDate,
			UserTransaction.ReturnedDate,
			dbo.GetFullName([User].LastName, [User].FirstName) AS Name,
			(SELECT CollectionItem.Title FROM CollectionItem WHERE CollectionItem.ID = UserTransaction.CollectionItemID) AS Title
	FROM UserTransaction, [User]
	WHERE UserTransaction.Type = 'LOAN'
	AND [User].ID = UserTransaction.UserID
	AND ((UserTransaction.CollectionItemID = @CollectionItemID) OR (@CollectionItemID = -1))
	AND ((UserTransaction.UserID = @UserID) OR (@UserID = -1))
	AND ((@ShowAll = 1) OR (UserTransaction.ReturnedDate IS NULL))
	ORDER BY UserTransaction.StartDate DESC
END
