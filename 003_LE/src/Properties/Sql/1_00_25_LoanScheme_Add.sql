CREATE PROCEDURE [dbo].[LoanScheme_Add]
			@Name nvarchar(100),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO LoanScheme(Name, AllowLoans, DefaultNoOfDays, ApplyOverdueFees, DailyOverdueFee, AllowRenewals, MaxNoOfRenewals,
						AllowReservations, MaxNoOfReservations, MaxNoOfLoans, MaxOverdueDays, DefaultNewLoansToToday)
	VALUES(@Name, 1, 14, 0, 0, 0, 0,
			0, 0, 0, 0, 0)
	SET @ID = SCOPE_IDENTITY()
END
