/* The item and its copies that are not out on loan. */
CREATE PROCEDURE [dbo].[Loan_CountOfCopiesAvailableForLoan]
			@CollectionItemID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE ((ID = @CollectionItemID) OR (ParentID = @CollectionItemID AND IsCopy = 1))
	AND IsLoaned = 0
	SET @TotalCount = @Count1
END
