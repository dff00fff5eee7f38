CREATE PROCEDURE [dbo].[LoanScheme_UpdateByID]
			@ID int,
			@Code nvarchar(50),
			@Name nvarchar(100),
			@Description nvarchar(200),
			@AllowLoans bit,
			@DefaultNoOfDays int,
			@DefaultReturnTime DateTime,
			@ApplyOverdueFees bit,
			@DailyOverdueFee Decimal(18,3),
			@AllowRenewals bit,
			@MaxNoOfRenewals int,
			@AllowReservations bit,
			@MaxNoOfReservations int,
			@MaxNoOfLoans int,
			@MaxOverdueDays int,
			@DefaultNewLoansToToday bit
AS
BEGIN
	UPDATE LoanScheme
	SET Code = @Code,
		Name = @Name,
		Description = @Description,
		AllowLoans = @AllowLoans,
		DefaultNoOfDays = @DefaultNoOfDays,
		DefaultReturnTime = @DefaultReturnTime,
		ApplyOverdueFees = @ApplyOverdueFees,
		DailyOverdueFee = @DailyOverdueFee,
		AllowRenewals = @AllowRenewals,
		MaxNoOfRenewals = @MaxNoOfRenewals,
		AllowReservations = @AllowReservations,
		MaxNoOfReservations = @MaxNoOfReservations,
		MaxNoOfLoans = @MaxNoOfLoans,
		MaxOverdueDays = @MaxOverdueDays,
		DefaultNewLoansToToday = @DefaultNewLoansToToday
	WHERE ID = @ID
END
