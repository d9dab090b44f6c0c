// Stands in for the billing (in-app payment) service that IAPTools calls: every request is answered "not paid",
// unless a test itself called AnswerPaidForTest(true).
using System;

namespace StandIn
{
	public static class BillingService
	{
		static bool paid;

		public static void Request(int index, Action<bool> onResult)
		{
			bool answer = paid;
			Engine.Emit("billing: request " + index + (answer ? " -> paid" : " -> not paid"));
			if (onResult != null) onResult(answer);
		}

		public static void AnswerPaidForTest(bool paid)
		{
			BillingService.paid = paid;
		}
	}
}
