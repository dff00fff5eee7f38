/*
 * Wraps one Payment row. The ID constructor loads an existing row through Payment_GetByID, while
 * the two-argument constructor first inserts a row for a user via New and then loads it. Validate,
 * Save and UpdateSettledStatus compare the loaded Cost with the allocation total returned by
 * PaymentAllocation_GetTotalAllocatedForPaymentID, and Save writes the fields back together with
 * the recomputed IsSettled flag. Remove refuses to delete while allocations exist, and
 * CreatePaymentAndAllocation records a payment and one allocation to a charge in a single call.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;

namespace LE {
  /// The Payment class represents money received from a user, which can be
  /// allocated against that user's charges.
  internal class Payment : DataObject {

    /// Error raised when the payment is smaller than what has already been allocated.
    const string ERROR_PAYMENTLESSTHANALLOCATED = "The value of this payment cannot be less than the total of its allocations.";

    const string ERROR_CANNOTREMOVE = "All allocations associated with the payment must be deleted before the payment can be removed.";

    /// This value is populated for the 'New' payment.
    const string TEXT_NEWPAYMENT = "Payment from user.";

    /// The ID of the payment in this instance.
    private int IDOfPayment;

    /// Gets the ID of the payment.
    public int ID {
      get { return IDOfPayment; }
    }

    /// This constructor will retrieve data from the database associated
    /// with the supplied payment ID.  
    public Payment( int ID ) {
      // This is not a new payment, but a view of an existing payment
      NewlyCreated = false;

      // Save the ID of the payment that we are loading ...
      IDOfPayment = ID;

      // ... then open
      Open();
    }

    /// This constructor is used to create a new payment for the supplied userID.
    public Payment( int userID, int parameter ) {

      //This is about to be a new payment...
      NewlyCreated = true;

      // ... call method to add it to the database ...
      IDOfPayment = New( userID );

      // ... and load it.
      Open();
    }
    ~Payment() {
      Dispose( false );
    }

    public void Dispose() {
      Dispose( true );
      // SuppressFinalize keeps the finalizer from running once disposal has already happened.
      GC.SuppressFinalize( this );
    }

    protected virtual void Dispose( bool isDisposing ) {

      // The disposed check makes every call after the first return at once, whether it comes from
      // Dispose or the finalizer.
      if( disposed )
        return;

      base.Dispose( isDisposing );
      disposed = true;
    }

    /// Opens the payment, if it exists in the database.
    public override bool Open() {

      // -1 is what New returns when Payment_Add fails, so a failed insert in the creating
      // constructor surfaces here as an InvalidOperationException.
      if( IDOfPayment == -1 ) {
        // Null ID is not supported in this class.
        InvalidOperationException ex = Log.InvalidOperationException( GetType(), MethodBase.GetCurrentMethod(), "IDOfPayment" );
        throw ex;
      }
      
      AddParameter( "@ID", IDOfPayment );

      Open( "Payment_GetByID" );

      return true;
    }

    /// Validates the data of this payment, i.e. it checks that the payment has
    /// a value and is not less than what has been allocated from it.
    public override bool Validate( ref StringList errorList ) {

      // The list is cleared first so it holds only this call's errors, and both checks run so both
      // messages can appear together.
      errorList.Clear();
      bool validated = true;
      
      if( GetFieldAsDecimal( "Cost" ) <= 0 ) {
        errorList.Add( String.Format( "{0}: Field cannot both be zero.",
          "Amount of Allocation" ) );
          
        validated = false;
      }

      // Example: Cost 50 against 80 already allocated fails here, while Cost 80 against 80 passes
      // because equality is allowed.
      if( GetFieldAsDecimal( "Cost" ) < GetAllocatedAmount() ) {
        errorList.Add( String.Format( "{0}: {1}",
          "Amount of Allocation", ERROR_PAYMENTLESSTHANALLOCATED ) );

        validated = false;
      }
      
      // isValidated records the outcome of the latest call.
      isValidated = validated;
      return validated;
    }

    /// Updates the 'Payment' table for this payment, including its settled status.
    public override bool Save( ref StringList errorList ) {

      // Nothing is written when validation fails; errorList then holds the reasons.
      if( ! Validate( ref errorList ) )
        return false;
      
      // Update the 'Payment' table ...
      DataObject temp = new DataObject();

      try {
        temp.AddParameter( "@ID", IDOfPayment );
        temp.AddParameter( "@UserID", GetField( "UserID" ) );
        temp.AddParameter( "@StartDate", GetField( "StartDate" ) );
        temp.AddParameter( "@Cost", GetField( "Cost" ) );

        // The flag is recomputed from the current allocations just before it is read into
        // @IsSettled, so the stored flag matches the Cost being saved.
        UpdateSettledStatus();        
        temp.AddParameter( "@IsSettled", GetField( "IsSettled" ) );

        // The finally disposes the update object whether Execute succeeds or throws.
        return temp.Execute( "Payment_UpdateByID" );
      }
      finally {
        temp.Dispose();
      }
    }

    /// Creates a new Payment instance (CreatesA Payment).
    public int New( int userID ) {
      DataObject temp = new DataObject();
      
      try {
        
        temp.AddParameter( "@UserID", userID );
        temp.AddParameter( "StartDate", DateTime.Today );
        temp.AddParameter( "Description", TEXT_NEWPAYMENT );
        // The new ID comes back through this output parameter; -1 is returned when Open reports
        // failure.
        temp.AddParameter( "ID", -1, ParameterDirection.Output );

        int ID = -1;
        if( temp.Open( "Payment_Add", ref ID ) )
          return ID;
        else
          return -1;
      }
      finally {
        temp.Dispose();
      }
    }

    // Removes the payment, provided that no payment allocations are associated with it.
    public bool Remove( ref StringList listOfErrors ) {

      int count = 0;
      DataObject temp = new DataObject();

      // check if any payment allocation exists for this payment
      try {
        temp.AddParameter("@ParentID", ID, ParameterDirection.Input );
        temp.AddParameter("@TotalCount", -1, ParameterDirection.Output );
        // The allocation count comes back through the @TotalCount output parameter into count.
        temp.Open( "PaymentAllocation_GetCountByPaymentID", ref count );

        // If there are associated allocations, cancel the payment delete operation.
        if( count > 0 ) {
          // The error is appended without clearing the list, so earlier messages are kept, and the
          // payment row stays in place.
          listOfErrors.Add( ERROR_CANNOTREMOVE );
          return false;
        }
      }
      finally {
        temp.Dispose();
      }

      // No associated allocations: delete the payment.
      DataObject data = new DataObject();
      try {

        data.AddParameter( "@ID", ID );
        // Reached only when the count was zero; the result of Payment_RemoveByID is returned.
        return data.Execute( "Payment_RemoveByID" );
      }
      finally {
        data.Dispose();
      }
    }

    /// Gets the part of this payment that has not been allocated yet.
    public decimal GetUnallocatedAmount( int excludeValueForAllocationID ) {
      decimal totalAllocated = 0;
      decimal amount = 0;

      DataObject temp = new DataObject();

      try {
        // Get the total amount allocated so far for this allocation.
        temp.AddParameter( "@ParentID", ID );
        // excludeValueForAllocationID goes in as @ID, where GetAllocatedAmount passes -1 to the
        // same procedure.
        temp.AddParameter( "@ID", excludeValueForAllocationID );
        temp.Open( "PaymentAllocation_GetTotalAllocatedForPaymentID" );
        totalAllocated = temp.GetFieldAsDecimal( "Amount" );
      }
      finally {
        temp.Dispose();
      }
      
      // Example: Cost 100 and a returned total of 30 gives 70, while a total above Cost gives a
      // negative value.
      amount = GetFieldAsDecimal( "Cost" );

      // Return the remaining amount (the amount - the allocated).
      return amount - totalAllocated;
    }

    /// Gets the total amount allocated from this payment.
    public decimal GetAllocatedAmount() {
      decimal totalAllocated = 0;

      DataObject temp = new DataObject();

      try {

        temp.AddParameter( "@ParentID", ID );
        temp.AddParameter( "@ID", -1 );
        temp.Open( "PaymentAllocation_GetTotalAllocatedForPaymentID" );
        return totalAllocated = temp.GetFieldAsDecimal( "Amount" );
      }
      finally {
        temp.Dispose();
      }
    }

    /// <summary>
    /// Sets IsSettled only in this object's fields; Save calls it and then writes the flag to the
    /// table.
    /// </summary>
    public void UpdateSettledStatus() {
      decimal amountPaid = 0;
      decimal paymentCost = 0;
      DataObject temp = new DataObject();

      try {

        // Get the total amount paid so far for this allocation.
        temp.AddParameter( "@ParentID", IDOfPayment );
        temp.AddParameter( "@ID", -1 );
        temp.Open( "PaymentAllocation_GetTotalAllocatedForPaymentID" );
        amountPaid = temp.GetFieldAsDecimal( "Amount" );
      }
      finally {
        if( temp != null )
          temp.Dispose();
      }

      paymentCost = GetFieldAsDecimal( "Cost" );

      // Settled needs an exact match: Cost 100 with 100 allocated gives true, 100 with 99.99 or
      // with 120 gives false, and a Cost of zero or less always gives false.
      if( paymentCost <= 0 ) {
        // settled status indeterminate (the cost = 0), remove by default
        SetFieldValue( "IsSettled", false );
      }
      else {
        // check if fully settled
        if( paymentCost == amountPaid )
          SetFieldValue( "IsSettled", true );
        else
          SetFieldValue( "IsSettled", false );
      }
    }

    /// This function creates both a new Payment and a new allocation from the supplied arguments.
    public static bool CreatePaymentAndAllocation( int chargeID, int userID, SqlDateTime date, 
      decimal amountForAllocation, ref StringList listOfErrors ) {
      // A non-positive amount is rejected before any charge, payment or allocation is touched.
      if( amountForAllocation <= 0 ) {

        listOfErrors.Add( "Amount Paid: Field cannot both be zero.");

        return false;
      }

      decimal chargeCost = 0;

      //Get cost of Charge specified by ChargID
      Charge charge = new Charge( chargeID );
      try {
        chargeCost = charge.GetFieldAsDecimal( "Cost" );
      }
      finally {
        if( charge != null )
          charge.Dispose();
      }

      //Create a payment with the amount to add
      int paymentID = -1;
      // The second argument only selects the creating overload; New inserts the row for userID
      // before Cost is set and saved here.
      Payment payment = new Payment( userID, -1 );
      try {
        payment.SetFieldValue( "Cost", amountForAllocation );
        // Save validates first; with nothing allocated yet, a positive Cost passes.
        if( ! payment.Save( ref listOfErrors ) )
          return false;
        paymentID = payment.ID;
      }
      finally {
        if( payment != null )
          payment.Dispose();
      }

      // Calculate allocation amount
      decimal allocationAmount = amountForAllocation;

      // The allocation is the smaller of the amount and the charge cost: 120 against a charge of
      // 100 allocates 100 and leaves 20 of the payment unallocated, while 80 against 100 allocates
      // 80.
      if( amountForAllocation > chargeCost ) {
        allocationAmount = chargeCost;
      }

      if( amountForAllocation < chargeCost ) {
        allocationAmount = amountForAllocation;
      }

      // The allocation is attached to the payment just saved and points at the charge through
      // AllocatedToID.
      PaymentAllocation pa = new PaymentAllocation( paymentID, -1 );
      try {
        pa.SetFieldValue( "Paid", allocationAmount );
        pa.SetFieldValue( "AllocatedToID", chargeID );
        if( ! pa.Save( ref listOfErrors ) )
          return false;
      } 
      finally {
        if( pa != null ) {
          pa.Dispose();
        }
      }
      return true;
    }
  }
}
