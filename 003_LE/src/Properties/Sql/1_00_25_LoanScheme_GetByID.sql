CREATE PROCEDURE [dbo].[LoanScheme_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Code,
			Name,
			Description,
			AllowLoans,
			DefaultNoOfDays,
			DefaultReturnTime,
			ApplyOverdueFees,
			DailyOverdueFee,
			AllowRenewals,
			MaxNoOfRenewals,
			AllowReservations,
			MaxNoOfReservations,
			MaxNoOfLoans,
			MaxOverdueDays,
			DefaultNewLoansToToday
	FROM LoanScheme
	WHERE ID = @ID
END
