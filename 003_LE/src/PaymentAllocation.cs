/*
 * Wraps one allocation of a payment against a charge, an ALLOC row of UserTransaction whose
 * ParentID is the payment and AllocatedToID the charge. Passing an ID loads the row through
 * PaymentAllocation_GetByID. Passing a payment ID and -1 first adds an allocation under that
 * payment through PaymentAllocation_Add. Save validates and writes the charge and amount through
 * PaymentAllocation_UpdateByID; an allocation needs a charge and an amount above zero that
 * neither the payment's unallocated amount nor the charge's unpaid balance is below. Saving or
 * removing an allocation saves its charge and payment again, so their settled flags follow.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// An allocation of a payment to a charge.
	/// </summary>
	public class PaymentAllocation : DataObject
	{
		#region Class-level declarations

		private int IDOfPaymentAllocation;

		#endregion

		#region Constructors

		public PaymentAllocation(int ID)
		{
			this.NewlyCreated = false;
			this.IDOfPaymentAllocation = ID;
			this.Open();
		}

		/// <summary>
		/// With ID -1, adds an allocation under the payment; otherwise loads the allocation.
		/// </summary>
		public PaymentAllocation(int paymentID, int ID)
		{
			if (ID != -1)
			{
				this.NewlyCreated = false;
				this.IDOfPaymentAllocation = ID;
			}
			else
			{
				this.NewlyCreated = true;
				this.IDOfPaymentAllocation = New(paymentID);
			}
			this.Open();
		}

		#endregion

		#region Properties

		public int ID
		{
			get { return IDOfPaymentAllocation; }
		}

		#endregion

		#region Implementation

		private int New(int paymentID)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", paymentID);
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int result = -1;
				if (data.Open("PaymentAllocation_Add", ref result))
					return result;
				return -1;
			}
		}

		public override bool Open()
		{
			if (IDOfPaymentAllocation == -1)
			{
				InvalidOperationException ex = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfPaymentAllocation");
				throw ex;
			}

			AddParameter("@ID", IDOfPaymentAllocation);
			Open("PaymentAllocation_GetByID");
			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isOK = true;

			int chargeID = GetFieldAsInt("AllocatedToID");
			decimal paid = GetFieldAsDecimal("Paid");

			if (chargeID < 1)
			{
				errorList.Add("Charge: Field cannot be blank.");
				isOK = false;
			}

			if (paid <= 0)
			{
				errorList.Add("Amount: Field must be greater than zero.");
				isOK = false;
			}
			else
			{
				using (Payment payment = new Payment(GetFieldAsInt("ParentID")))
				{
					if (paid > payment.GetUnallocatedAmount(IDOfPaymentAllocation))
					{
						errorList.Add("Amount: Field is more than the unallocated amount of the payment.");
						isOK = false;
					}
				}

				if (chargeID > 0)
				{
					using (Charge charge = new Charge(chargeID))
					{
						if (paid > charge.GetRemainingBalanceForCharge(IDOfPaymentAllocation))
						{
							errorList.Add("Amount: Field is more than the unpaid balance of the charge.");
							isOK = false;
						}
					}
				}
			}

			this.isValidated = isOK;
			return isOK;
		}

		public override bool Save(ref StringList errorList)
		{
			if (Validate(ref errorList) == false)
				return false;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfPaymentAllocation);
				data.AddParameter("@AllocatedToID", GetField("AllocatedToID"));
				data.AddParameter("@Paid", GetField("Paid"));
				if (!data.Execute("PaymentAllocation_UpdateByID"))
					return false;
			}
			UpdateSettledStatus();
			return true;
		}

		public override bool Remove()
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfPaymentAllocation);
				if (!data.Execute("PaymentAllocation_RemoveByID"))
					return false;
			}
			UpdateSettledStatus();
			return true;
		}

		/// <summary>
		/// Saves the charge and the payment of this allocation again, which stores whether each
		/// is now settled.
		/// </summary>
		private void UpdateSettledStatus()
		{
			StringList errorList = new StringList();
			if (GetFieldAsInt("AllocatedToID") > 0)
				using (Charge charge = new Charge(GetFieldAsInt("AllocatedToID")))
					charge.Save(ref errorList);
			using (Payment payment = new Payment(GetFieldAsInt("ParentID")))
				payment.Save(ref errorList);
		}

		#endregion
	}
}
