CREATE PROCEDURE [dbo].[CollectionItem_GetLoanSchemeByID]
			@ID int
AS
BEGIN
	SELECT ID,
			LoanSchemeID
	FROM CollectionItem
	WHERE ID = @ID
END
