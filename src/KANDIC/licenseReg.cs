/*
 * A customer-key dialog whose 登録 button, also reached with Enter, checks the key with the server.
 * An empty trimmed key only shows a prompt; otherwise license.php receives the escaped key and the
 * stored Macaddr value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KANDIC
{
	// ライセンス認証画面
	public class licenseReg : System.Windows.Forms.Form
	{
		private TextBox CustKey;
		private Button Btn_Reg;

		public licenseReg()
		{
			this.Text = "ライセンス認証";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			Label label = new Label();
			label.AutoSize = true;
			label.Text = "お客様キー";
			label.Location = new Point(20, 23);
			CustKey = new TextBox();
			CustKey.Name = "CustKey";
			CustKey.Location = new Point(110, 20);
			CustKey.Size = new Size(220, 27);
			Btn_Reg = new Button();
			Btn_Reg.Name = "Btn_Reg";
			Btn_Reg.Text = "登録";
			Btn_Reg.Location = new Point(140, 60);
			Btn_Reg.Size = new Size(90, 30);
			Btn_Reg.Click += new EventHandler(this.Btn_Reg_Click);
			this.Controls.Add(label);
			this.Controls.Add(CustKey);
			this.Controls.Add(Btn_Reg);
			this.AcceptButton = Btn_Reg;
			this.ClientSize = new Size(360, 105);
		}

		private void Btn_Reg_Click(object sender, EventArgs e)
		{
			string key = CustKey.Text.Trim();
			InfoBox form = null;

			if (key == "") {
				form = new InfoBox("ライセンス認証", "お客様キーを入力してください", "Y", "J");
				form.ShowDialog();
				return;
			}

			// 認証サーバに問い合わせ、OK のときだけ登録する
			Register Regi = new Register();
			string answer = FTPAtach.Fetch("http://" + FTPAtach.Server + "/ipa/license.php?key=" +
							Uri.EscapeDataString(key) + "&mac=" + Uri.EscapeDataString(Regi.strGet("Macaddr")));
			// Only the exact answer "OK" counts; a refusal and a failed fetch, which gives "",
			// both leave the registry untouched and the dialog open.
			if (answer != "OK") {
				form = new InfoBox("ライセンス認証", "ライセンスは認証されませんでした", "Y", "J");
				form.ShowDialog();
				return;
			}
			// Custkey and Activate are written only after approval, and the dialog closes once the
			// restart notice is confirmed.
			Regi.strSet("Custkey", key);
			Regi.strSet("Activate", answer);
			form = new InfoBox("ライセンス認証", "ライセンスを登録しました。\r\n再起動してください。", "Y", "J");
			form.ShowDialog();
			this.Close();
		}
	}
}
