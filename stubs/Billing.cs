// Stand-in for the in-app billing service that the purchase manager calls. Nothing is bought: it
// prints the request and answers at once, unpaid unless a test itself sets AnswerPaid.

public static class BillingService {

	// False: every purchase answers unpaid. Only a test's own code sets it true.
	public static bool AnswerPaid;

	public static void Purchase(string productId, System.Action<string, bool> onResult) {
		bool paid = AnswerPaid;
		System.Console.WriteLine("[billing stand-in] purchase " + productId + ": " + (paid ? "paid" : "unpaid"));
		if (onResult != null) onResult(productId, paid);
	}
}
