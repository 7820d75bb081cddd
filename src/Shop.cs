/// <summary>
/// Buys count items at unitPrice coins each; returns the count bought, or 0 when coins are short.
/// </summary>
public class Shop {
	public static int Buy(int count, int unitPrice) {
		PlayerR player = PlayerRManager.player;
		int cost = count * unitPrice;
		if (player.coins < cost) {
			ShowMessage.msg.showMsg(GameStringR.noCoins);
			return 0;
		}
		player.setCoins(player.coins - cost);
		ShowMessage.msg.showMsg(GameStringR.buySuccess.Replace("$", "" + cost));
		return count;
	}
}
