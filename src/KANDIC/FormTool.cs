/*
 * Shows one server page in a read-only scrolling text box. Kind picks the caption and the PHP
 * page, and any unmatched Kind falls back to the notice page; the text is fetched synchronously
 * while the form is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KANDIC
{
	// アップデートサーバのページを表示するツール画面
	public class FormTool : System.Windows.Forms.Form
	{
		private TextBox Page;

		public FormTool(string Kind, bool LicenseUser)
		{
			string url = "http://" + FTPAtach.Server + "/ipa/";
			switch (Kind) {
				case "Manual":
					this.Text = "マニュアル";
					url += "manual.php";
					break;
				case "Itai":
					this.Text = "異体字対応状況";
					url += "itai.php";
					break;
				case "Topics":
					this.Text = "トピックス";
					url += "topics.php";
					break;
				default:
					this.Text = "お知らせ";
					url += "aboutus.php";
					break;
			}
			// bool.ToString puts "True" or "False" in the query.
			url += "?user=" + LicenseUser.ToString();

			Page = new TextBox();
			Page.Name = "Page";
			Page.Multiline = true;
			Page.ReadOnly = true;
			Page.TabStop = false;
			Page.ScrollBars = ScrollBars.Vertical;
			Page.Dock = DockStyle.Fill;
			Page.Font = new Font("IPAmj明朝", 12);
			Page.Text = FTPAtach.Fetch(url);
			// Fetch gives "" on any failure, including a page of only whitespace, so a fixed
			// could-not-fetch message replaces it.
			if (Page.Text == "") {
				Page.Text = "ページを取得できませんでした。";
			}
			this.Controls.Add(Page);
			this.ClientSize = new Size(600, 400);
		}
	}
}
