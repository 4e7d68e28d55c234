/*
 * Builds a fixed-size centered dialog in one of two layouts. One is a message with an OK or yes/no
 * choice, plus the database-update picture when a release number is given. The other shows a
 * kanji's details beside the character drawn at 50 points in a chosen font. Both constructors call
 * Init first, because Init creates the Message label they fill. Layout runs downward, each block
 * placed below the previous one's Bottom, and the height ends at the last top plus 45 for the
 * button row. Callers read OK or No from ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KANDIC
{
	// メッセージボックス
	public class InfoBox : System.Windows.Forms.Form
	{
		private Label Message;

		/// <summary>
		/// Btn "Y" は OK、"YN" は はい(OK)/いいえ(No)
		/// Kind "J"/"A" 以外はリリース番号で、DB更新ボタンの図を添える
		/// </summary>
		public InfoBox(string Title, string Msg, string Btn, string Kind)
		{
			Init(Title);
			Message.Text = Msg;
			int top = Message.Bottom + 10;

			// Any Kind but "J" or "A" is treated as a release: "6.2" adds the picture and the
			// label "Rel.6.2".
			if (Kind != "J" && Kind != "A") {
				System.ComponentModel.ComponentResourceManager resources =
				 new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
				PictureBox pic = new PictureBox();
				pic.Image = (Image)resources.GetObject("DbUpdate.Image");
				pic.SizeMode = PictureBoxSizeMode.StretchImage;
				pic.Size = new Size(34, 34);
				pic.Location = new Point(20, top);
				Label rel = new Label();
				rel.AutoSize = true;
				rel.Text = "Rel." + Kind;
				rel.Location = new Point(60, top + 8);
				this.Controls.Add(pic);
				this.Controls.Add(rel);
				top = pic.Bottom + 10;
			}

			if (Btn == "YN") {
				// With 90-pixel buttons, はい spans 100–190 and いいえ 200–290; the first button added
				// becomes AcceptButton, so Enter answers OK.
				AddButton("はい", DialogResult.OK, 100, top);
				AddButton("いいえ", DialogResult.No, 200, top);
			}
			else {
				AddButton("OK", DialogResult.OK, 150, top);
			}
			// Width is at least 380 and grows to the message's right edge plus 20.
			this.ClientSize = new Size(Math.Max(380, Message.Right + 20), top + 45);
		}

		/// <summary>
		/// 漢字情報の表示
		/// </summary>
		public InfoBox(string Label, string Sokaku, string BusyuSokaku, string Unicode, string Ivs,
						string Yomi, string Kanji, string BusyuImg, string FontName)
		{
			Init("漢字情報");
			Label big = new Label();
			big.AutoSize = true;
			big.Font = new Font(FontName, 50);
			big.Text = Kanji;
			big.Location = new Point(20, 10);
			this.Controls.Add(big);

			Message.Location = new Point(150, 15);
			Message.Text = Label + Sokaku + "\r\n" +
							"部首画数" + BusyuSokaku + "\r\n" +
							"UNICODE " + Unicode + "\r\n" +
							"IVS     " + Ivs + "\r\n" +
							"部首 " + BusyuImg + "\r\n" +
							Yomi;
			int top = Math.Max(big.Bottom, Message.Bottom) + 10;
			AddButton("OK", DialogResult.OK, 150, top);
			this.ClientSize = new Size(Math.Max(380, Message.Right + 20), top + 45);
		}

		private void Init(string Title)
		{
			this.Text = Title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			Message = new Label();
			Message.Name = "Message";
			Message.AutoSize = true;
			Message.Font = new Font("IPAmj明朝", 12);
			Message.Location = new Point(20, 20);
			this.Controls.Add(Message);
		}

		private void AddButton(string Text, DialogResult Result, int Left, int Top)
		{
			Button btn = new Button();
			btn.Text = Text;
			btn.DialogResult = Result;
			btn.Location = new Point(Left, Top);
			btn.Size = new Size(90, 30);
			this.Controls.Add(btn);
			if (this.AcceptButton == null) {
				this.AcceptButton = btn;
			}
		}
	}
}
