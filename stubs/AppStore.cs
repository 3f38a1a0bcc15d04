// Stand-in for the app store: it answers unpaid, no receipt and every purchase fails, unless a test says otherwise.
public static class AppStore
{
	static HashSet<string> receipts = new();
	static bool purchasesPass;

	public static bool HasReceipt(string productId) => receipts.Contains(productId);

	public static void Purchase(string productId, Action<bool> done) => done(purchasesPass);

	// These two are for tests only.
	public static void SetReceipt(string productId, bool has)
	{
		_ = has ? receipts.Add(productId) : receipts.Remove(productId);
	}

	public static void LetPurchasesPass(bool pass) => purchasesPass = pass;
}
