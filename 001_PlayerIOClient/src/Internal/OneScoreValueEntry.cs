/*
 * Copies score, percentile and top rank from a server OneScore record. A null record leaves all
 * three at zero instead of throwing.
 */
namespace PlayerIOClient.Internal {
	internal class OneScoreValueEntry : OneScoreValue {
		private int score;
		private float percentile;
		private int topRank;
		
		public override int Score { get { return score; } }
		public override float Percentile { get { return percentile; } }
		public override int TopRank { get { return topRank; } }
		
		public OneScoreValueEntry(PlayerIOChannel.OneScore item) {
			if (item != null) {
				score = item.Score; //item.Score;
				percentile = item.Percentile; //item.Percentile;
				topRank = item.TopRank;	//item.TopRank;
			}
		}
	}
}
