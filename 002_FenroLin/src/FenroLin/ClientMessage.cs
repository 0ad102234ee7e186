/*
 * Holds one chat message: its id, its text, the sender and receiver ids, and an integer
 * same-user-other-device flag.
 */
namespace FenroLin
{
	public class ClientMessage
	{
		public long ChatMsgId { get; set; }
		public string Msg { get; set; }
		public int SenderFenroLinId { get; set; }
		public int ReceiverFenroLinId { get; set; }
		public int IsSameUserOtherDevice { get; set; }
	}
}
