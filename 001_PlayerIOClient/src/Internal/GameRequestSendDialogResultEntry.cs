/*
 * Holds a send-dialog result: Recipients returns the array given to the constructor, and the
 * external recipient count is kept in a private field.
 */
namespace PlayerIOClient.Internal {
	internal class GameRequestSendDialogResultEntry : GameRequestSendDialogResult {
		private string[] recipients;
		public override string[] Recipients {
			get { return recipients; }
		}
		private int recipientCountExternal;
		
		public GameRequestSendDialogResultEntry(string[] recipients, int recipientCountExternal) {
			this.recipients = recipients;
			this.recipientCountExternal = recipientCountExternal;
		}
	}
}
