/*
 * Loads the allocations of one payment, newest first, with the description of the charge each
 * one pays, through PaymentAllocation_ListByPaymentID. Remove opens the allocation by ID and
 * deletes it.
 */
namespace LE
{
	public class PaymentAllocationList : DataObject
	{
		private int IDOfPayment;

		public PaymentAllocationList(int paymentID)
		{
			IDOfPayment = paymentID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ParentID", IDOfPayment);
			return Open("PaymentAllocation_ListByPaymentID");
		}

		public bool Remove(int ID)
		{
			using (PaymentAllocation allocation = new PaymentAllocation(ID))
			{
				return allocation.Remove();
			}
		}
	}
}
