/*
 * Runs the kanji lookup window over an SQLite database opened with a password: the user gives a
 * reading, a radical chosen by its stroke count, a total stroke count, or a code point, and
 * matching characters are listed 100 at a time in a large text box. Btn_Serch_Click builds a
 * parameterised WHERE clause in the shared fields whereStr, whereParams and localFont and counts
 * the hits into CNT; PrevList and the forward and back buttons then page through the same query by
 * moving offsetval. At start-up the constructor checks the database file, sets the font, seeds
 * registry values on first run, reads the database release and decides whether the update button
 * is shown; MainForm_Shown then shows a release notice and news. Selected characters can be copied
 * and inspected, and menu items download program or database updates.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Ionic.Zip;
using System.Data.SQLite;

namespace KANDIC
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		
		public	bool 			BreakFlg = false ;		// 中断ボタン押下フラグ
		public 	bool 			Rtnval = false ;
		public 	InfoBox 		form = null;
		public 	bool 			LimitOut = false ;
		public 	CodeBook 		CodeBook = null;
		public 	bool 			LicenseUser = false;		// ライセンスユーザ
		public  Register 		Regi = new Register();
		public 	bool 			result = true;
		public 	DataRow 		row;

	    public 	FTPAtach 		FTP = new FTPAtach();
		public  String 			strSQL = "" ;

	    public 	String 			DbFile = "";		// データベースファイル
		public 	String 			VerStr = "";		// バージョン
		public 	String 			ToPics = "";
		public 	String 			FontList = "";		// フォントリスト
		public 	int 			GWidth = 0;
		public 	String 			MASTERTABLE = "";

		public 	String 			WhereSubStr = "";
		public String			DataSource = "";
		public String			DbFolder = "";
		public String			DsPasswd = "";
		public String			Title = "";
		public String			Content = "";
		public String			YomiGana = "";
		public String			BusyuYomi = "";
		public String			SokakuSu = "";
		public String			BusyuSokaku = "";
		public String			BUSYUIMG = "";
		public String			UNICODE = "";
		public String			IVSHEX = "";
		public String			GAIJI = "";
		public String 			YomiStr = "";		// よみ
		public String 			YomiBackStr = "";	// よみバックアップ
		public String 			getDbDate = "";
		
		public String 			DBVer = "";
		public 	String 			Current = "";
		public 	String 			NewRel = "";
		public 	bool 			flgNewRelShow = false;
		public String 			IVS = "";
		public String 			Custkey = "";
		public String			TargetUrl = "";
		public String			whereStr = "";
		/// <summary>
		/// Holds the values for the @-placeholders in whereStr; it is filled by Btn_Serch_Click and
		/// read again by PrevList on every page, so the two must stay in step.
		/// </summary>
		private Dictionary<string, object> whereParams = new Dictionary<string, object>();
		/// <summary>
		/// Name of the table that is searched, copied from MASTERTABLE at each search and then
		/// possibly switched by a code lookup; it is concatenated into the SQL text.
		/// </summary>
		public String			localFont = "";
		/// <summary>
		/// Row offset of the page shown, moved in steps of 100 by the paging buttons.
		/// </summary>
		public int				offsetval = 0;		// 表示位置
		/// <summary>
		/// Hit count from the last search; 0 makes the paging buttons ask for a search first.
		/// </summary>
		public int				CNT = 0;			// 件数
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_yomi;
		private System.Windows.Forms.TextBox Yomi;
		private System.Windows.Forms.TextBox Busyu;
		private System.Windows.Forms.Label label_busyu;
		private System.Windows.Forms.TextBox Sokaku;
		private System.Windows.Forms.Label label_sokaku;
		private System.Windows.Forms.Label label_yomi_comment;
		private System.Windows.Forms.Label label_busyu_comment;
		private System.Windows.Forms.Button Btn_Serch;
		private System.Windows.Forms.Button Btn_Exit;
		private System.Windows.Forms.ComboBox		BusyuCombo;
		private System.Windows.Forms.TextBox		BusyuCode;
		private System.Windows.Forms.Label 			JiSu;
		private System.Windows.Forms.Label			label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btn_Calcel;
		private System.Windows.Forms.Label IvsStr;
		private System.Windows.Forms.Label label_WaitFor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Ucode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStripButton toolStripExit;
		private System.Windows.Forms.ToolStripButton toolStripCopy;
		private System.Windows.Forms.ToolStripSplitButton toolStripTools;
		private System.Windows.Forms.ToolStripMenuItem MenuItemManual;
		private System.Windows.Forms.ToolStripMenuItem MenuItemItai;
		private System.Windows.Forms.ToolStripMenuItem MenuItemTopics;
		private System.Windows.Forms.ToolStripMenuItem MenuItemVerUp;
		private System.Windows.Forms.ToolStripMenuItem MenuItemInst;
		private System.Windows.Forms.ToolStripButton toolStripAboutUs;
		private System.Windows.Forms.ToolStripTextBox LicenseDSP;
		private System.Windows.Forms.ToolStripComboBox FontCombo;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.PictureBox PictureBox2;
		private System.Windows.Forms.ToolStripButton DbUpdate;
		private System.Windows.Forms.Button BackWard;
		private System.Windows.Forms.Button ForWard;
        private TextBox Kanji_Plain;
		
		/// <summary>
		/// 必要なコンストラクタです。
		/// </summary>
		public MainForm()
		{

			// The designer controls must exist before any of the steps below touch them.
			InitializeComponent();
			VerStr       = "6.0";
            SqliteDBInfo SqDb = new SqliteDBInfo();
			DbFile 		 = "KanjiMaster.DB";
            DataSource = SqDb.DataSource;
			DsPasswd	=	SqDb.DsPasswd;

            // Without the database file the form stays open, but the search inputs are disabled
            // and nothing else is set up.
            if (!File.Exists(DbFile)) {
                BadUser();
            }
            else {
                // A leftover folder from an earlier program update under the user profile is
                // removed with all of its contents.
                string downloads = System.Environment.ExpandEnvironmentVariables("%USERPROFILE%") + @"\kanjihakase\downloads";
                if (Directory.Exists(downloads)) {
					Directory.Delete(downloads,true);
                }

                // FontSet runs before anything can list characters, because it sets FontList,
                // MASTERTABLE and the reference width GWidth that PrevList compares against.
                FontSet();
				ResetData();

				// Registry values are seeded only when the Register instance reports that its key
				// did not exist yet.
				if (!Regi.Status) // レジストリ未作成
				{
					licenseInit();
				}

				LicenseUser = SetLicenseUser();
			    bool FlgRtnRel = false;
                // DBRelSet may create the CONSTANT table, and it stores the release it reads in
                // the registry.
                Current = DBRelSet();
                // 最新のリリース情報
                NewRel = "";
			    flgNewRelShow = false;

			    bool flg = false;

                // flg is never set, so this block runs once; each break is an early exit that
                // leaves DbUpdate in its final visibility.
                do {

					if (!FTP.FtpConn) {
                        break;
                    }

					if (!LicenseUser) {
						DbUpdate.Visible = false;
						break;
					} else {
						// 最新リリースファイルの取得
						NewRel = DbRelCheck(LicenseUser);
					}

                    // 当バージョンと最新リリースが同じならDB更新ボタンは押せない
                    if (Current == NewRel) {
                        DbUpdate.Visible = false;
                        break;
                    }
                    else {
                        // DbRelDate returns true when the server's update date differs from the
                        // stored one; only then does flgNewRelShow make the Shown handler announce
                        // the release.
                        FlgRtnRel = DbRelDate();
                        if (Current != NewRel & FlgRtnRel == false) {
                            DbUpdate.Visible = true;
                            break;
                        }
                        else if (Current != NewRel & FlgRtnRel == true) {
                            DbUpdate.Visible = true;
                            flgNewRelShow = true;
                            break;
                        }
                    }

                } while (flg);

				// An empty release means no DBREL row was read, so only the program version is
				// shown.
				if (Current == "")
				{
					label2.Text = "Ver." + VerStr + ")";
				}
				else
				{
					label2.Text = "Ver." + VerStr + " Rel." + Current + ")";
				}

                // Fills the font drop-down only after the font state is set, so that list changes
                // cannot run before FontSet.
                ComboChrSer();

				// 残り物片づけ
				if (File.Exists(@"downloads.zip")) { File.Delete(@"downloads.zip"); }
				// Removes files left in the working folder by earlier update runs.
				if (File.Exists(@"IPAVerUp.zip")) { File.Delete(@"IPAVerUp.zip"); }
				if (File.Exists(@"IPAVerUp.exe")) { File.Delete(@"IPAVerUp.exe"); }
				if (File.Exists(@"_base.jpg")) { File.Delete(@"_base.jpg"); }
				if (File.Exists(@"_hakase.jpg")) { File.Delete(@"_hakase.jpg"); }
				if (File.Exists(@"_init.jpg")) { File.Delete(@"_init.jpg"); }
				if (File.Exists(@"_input.jpg")) { File.Delete(@"_input.jpg"); }
				if (File.Exists(@"_output.jpg")) { File.Delete(@"_output.jpg"); }
				if (File.Exists(@"_write.jpg")) { File.Delete(@"_write.jpg"); }
				// Re-applies hiragana input mode to the reading box after the initialisation
				// above.
				Yomi.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			}
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Refresh paints the waiting label before the network checks below block the UI
			// thread.
			label_WaitFor.Visible = true;
			this.Refresh();

			// Without a connection only the connection error is shown, and the release and news
			// checks are skipped.
			if (!FTP.FtpConn) {
				FTP.AtachErr();
			}
			else
			{
				if (flgNewRelShow)
				{
					DbRelAlart(NewRel);
				}

				// getNewsDate also updates the stored topics date, so the notice is shown only
				// once per new date on the server.
				bool f = getNewsDate();

				label_WaitFor.Visible = false;
				if (f) {
					TopicsShow();
				}
			}
		}

        private void TopicsShow()
		{
			// 新着情報チェック
			string ResStr = "新着情報";
			string ResStr1 = "新着情報がありますトピックスをご覧ください";
			
			form = new InfoBox(ResStr, ResStr1, "Y", "J");
			form.ShowDialog();
		}
		/// <summary>
		/// 部首画数の変更
		/// </summary>
		private void Busyu_TextChanged(object sender, System.EventArgs e)
		{
			
			// Each change reloads the radical drop-down with the radicals that have this stroke
			// count; an empty text gives only the placeholder row.
			SetBox(Busyu.Text);
		}

		/// <summary>
		/// 数値として扱える入力は整数で渡す
		/// </summary>
		private static object SqlNumber(string text)
		{
			// Digit text becomes an int so the comparison with the numeric column is numeric; for
			// example "25" gives 25, while "2a" is passed on as the string "2a".
			int num;
			if (int.TryParse(text, out num)) {
				return num;
			}
			return text;
		}

		/// <summary>
		/// 検索ボタン押下
		/// </summary>
		private void Btn_Serch_Click(object sender, System.EventArgs e)
		{
			// Marks in the registry that at least one search was made.
			Regi.strSet("DBInit", "YES");
			string	Ccod = "";

			if (LimitOut)
			{
				this.Close();
			}

			IvsStr.Text = "";
			localFont = MASTERTABLE;

			// A code point takes priority, and the reading, radical and stroke fields are then
			// ignored.
			if (Ucode.Text != "") 	
			{
				// Normalises to the "U+XXXX" form stored in UCS; for example "u+4e00" and "4E00"
				// both become "U+4E00".
				Ccod = Ucode.Text.ToUpper();
				Ccod = Ccod.Replace("U+","");
				Ccod = "U+" + Ccod;

				using (SQLiteConnection conn = new SQLiteConnection()){
					conn.ConnectionString = DataSource;
					conn.SetPassword(DsPasswd);
					conn.Open();
					// With the IPAMAS table selected, the GAIJI flag in widemas decides which of
					// the two tables holds this code; with no matching row localFont keeps its
					// value.
					if (localFont=="IPAMAS"){
						using (SQLiteCommand command = conn.CreateCommand()){
							command.CommandText = "SELECT GAIJI FROM widemas where UCS = @ucs" ;
							command.Parameters.AddWithValue("@ucs", Ccod);
							using (SQLiteDataReader reader = command.ExecuteReader()){
								try{
									while (reader.Read()){
										if (reader["GAIJI"].ToString() == "Y"){
											localFont = "widemas";
										}else{
											localFont = "ipamas";
										}
									}
								}catch{
									// A read failure ends the search with a message and leaves CNT
									// and the list unchanged.
									Title = "コード検索エラー";
									Content = Ccod + "に該当する漢字はありません。";
									form = new InfoBox(Title, Content, "Y", "J");
									form.ShowDialog();
									return;
								}
							}
						}
					}
				}
				// The same WHERE clause and parameter are used by PrevList for every page.
				whereStr = "UCS = @ucs" ;
				whereParams.Clear();
				whereParams["@ucs"] = Ccod;
			}
			else 
			{
				whereStr = "";
				whereParams.Clear();

				if (Yomi.Text != "") 	{
					string WhereSubStr = " YOMI like @yomi";
					whereStr = WhereSubStr;
					// Readings are matched between "・" delimiters, so entering "かん" gives the
					// pattern "%・かん・%" and matches only a complete reading in the YOMI list.
					whereParams["@yomi"] = "%" + "・" + Yomi.Text + "・" + "%";
				}

				if (Sokaku.Text != "") 	{
					string WhereSubStr = " SOKAKU =  @sokaku" ;
					whereParams["@sokaku"] = SqlNumber(Sokaku.Text);
					if (whereStr != "") {
						whereStr = whereStr + " and " + WhereSubStr;
					}else{
						whereStr = WhereSubStr;
					}
				}

				if (Busyu.Text != "") 	{
					string WhereSubStr = " BUSYU = @busyu" ;
					// The radical filter uses BusyuCode, the ID of the radical picked in the
					// combo, not the stroke count typed into Busyu.
					whereParams["@busyu"] = SqlNumber(BusyuCode.Text);
					if (whereStr != "") {
						whereStr = whereStr + " and " + WhereSubStr;
					}else{
						whereStr = WhereSubStr;
					}
				}
				// With no criterion filled, CNT is reset to 0, so the paging buttons also ask for
				// a new search.
				if (whereStr == ""){
					CNT = 0;
					string ResStr = "漢字検索" ;
					string ResStr1 = "検索項目を入力してください" ;
					form = new InfoBox(ResStr, ResStr1, "Y", "J");
					form.ShowDialog();
					return ;
				}
			}

			using (SQLiteConnection conn = new SQLiteConnection()){
				conn.ConnectionString = DataSource;
				conn.SetPassword(DsPasswd);
				conn.Open();
				string orderby = "";

				if (Current == "") 
				{
					Current = "0.0";
				} 

				// A release above 5 adds no ordering; for example "4.7" is below it and gets "
				// order by BUSYU,SOKAKU". An empty release was set to "0.0" above so that Parse
				// does not fail.
				if (Double.Parse(Current) > 5) 
				{
					orderby = "";
				}
				else 
				{
					orderby = " order by BUSYU,SOKAKU";
				}
				using (SQLiteCommand command = conn.CreateCommand()){
					command.CommandText = "select count(SEQ) as CNT from " + localFont + " where " + whereStr + orderby;
					foreach (KeyValuePair<string, object> param in whereParams) {
						command.Parameters.AddWithValue(param.Key, param.Value);
					}
					using (SQLiteDataReader reader = command.ExecuteReader()){
						while (reader.Read()){
							// count() returns a single row, so CNT holds the total hits of the
							// query.
							CNT = int.Parse(reader["CNT"].ToString());
						}
					}
				}
				conn.Close();
			}
			// Every new search starts at the first page, and PrevList is called with no
			// end-of-range flag.
			offsetval = 0;
			PrevList("");
		}

		/// <summary>
		/// 再検索初期化
		/// </summary>
		private void ResetData()
		{
			// Enables the inputs again, clears every search field and shows the list box empty.
			Yomi.Enabled = true;
			Busyu.Enabled = true;
            BusyuCombo.Enabled = true;
            Sokaku.Enabled = true;
            Btn_Serch.Visible = true;

			Yomi.Text = "";
			Busyu.Text = "";
            BusyuCombo.Enabled = true;
			Sokaku.Text = "";
			Ucode.Text = "";
			Kanji_Plain.Text = "";
			Btn_Serch.Visible = true;

			// Resets the radical combo to its single placeholder row.
			SetBox("0");

			Kanji_Plain.Visible = true;
			BusyuCombo.Visible = true;
			BusyuCode.Text = "";
			BusyuCode.Visible = false;
			btn_Calcel.Visible = true;
			IvsStr.Visible = false;
		}

		private void Btn_Exit_Click(object sender, System.EventArgs e)
		{
			// Reads the Activate value before the registry handle is closed and the form exits.
			String Check = Regi.strGet("Activate");
			Regi.Close();
			this.Close();
		}

		public void SetBox(String where)
		{
			// Builds the combo's data as ID/NAME pairs: ID is the radical number stored in
			// BusyuCode, NAME is the character shown.
			var source = new DataTable();
			source.Columns.Add("ID", typeof(string));
			source.Columns.Add("NAME", typeof(string));

			// null and "" are treated like "0", which yields the single "▼" placeholder row with
			// ID "0".
			if ((where ?? "") == "")
			{
				where = "0";
			}

			if (where == "0")
			{
				row = source.NewRow();
				row["ID"] = "0";
				row["NAME"] = "▼";
				source.Rows.Add(row);
			}
			else
			{
				string where_Sokaku = "WHERE SOKAKU =  @sokaku";

				using (SQLiteConnection conn = new SQLiteConnection())
				{
					conn.ConnectionString = DataSource;
					conn.SetPassword(DsPasswd);
					conn.Open();

					using (var command = conn.CreateCommand())
					{
						try
						{
							command.CommandText = "SELECT BUSYU,UCS FROM busyu " + where_Sokaku + " order by SOKAKU";
							command.Parameters.AddWithValue("@sokaku", SqlNumber(where));
							using (var reader = command.ExecuteReader())

							{
								while (reader.Read())
								{

									row = source.NewRow();
									row["ID"] = reader["BUSYU"].ToString();
									// UCS holds values such as "U+4E00"; the first two characters
									// are dropped, the rest is parsed as hex, and ConvertFromUtf32
									// turns it into the character, including code points above
									// U+FFFF that need two UTF-16 units.
									var ustring = reader["UCS"].ToString().Substring(2);
									int val = Convert.ToInt32(ustring, 16);
									String strmoji = Char.ConvertFromUtf32(val);
									row["NAME"] = strmoji;

									source.Rows.Add(row);
								}
							}
						}
						catch (Exception e)
						{
							// The message keeps the exception text up to just before its first
							// "場所"; without one it keeps the first 100 characters. The method then
							// returns without rebinding the combo.
							int pos = e.ToString().IndexOf("場所");
							string emsg = "";
							if (pos > 0) {
								emsg = e.ToString().Substring(0,pos - 1);
							} else {
								emsg = e.ToString().Substring(0,100) + "...";
							}
							MessageBox.Show(emsg);
							return ;
						}
					}
					conn.Close();
				}

			}

			source.AcceptChanges();
			// Binding the table selects its first row, which raises
			// BusyuCombo_SelectedIndexChanged and copies that row's ID into BusyuCode.
			BusyuCombo.DataSource = source;
			BusyuCombo.DisplayMember = "NAME";
			BusyuCombo.ValueMember = "ID";
		}

		private void BusyuCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedValue is the ID column, so BusyuCode always holds the radical number that
			// Btn_Serch_Click uses as @busyu.
			BusyuCode.Text = BusyuCombo.SelectedValue.ToString();
		}
		private bool Watch()
		{
			bool rtnval = false;
			// Lets pending UI messages run between rows so the window stays responsive during a
			// long listing.
			Application.DoEvents();

			if (BreakFlg)
			{
				Title = "漢字検索";
				Content = "漢字検索を中止しますか？\r\n\r\n「はい」を押すと終了します\r\n「いいえ」を押すと続行します";
				form = new InfoBox(Title, Content, "YN", "J");
				form.ShowDialog();
				// Any answer other than No counts as a request to stop, and PrevList then ends its
				// read loop.
				if (form.DialogResult != DialogResult.No)
				{
					rtnval = true;
				}
			}
			return rtnval;

		}
		private void toolStripExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void toolStripCopy_Click(object sender, System.EventArgs e)
		{
			IvsStr.Text = "";
			// PickupChr also fills the character detail fields that the second dialog below
			// displays.
			string wstr = PickupChr();

			if (wstr == "") {
				Title = "漢字コピー";
				Content = "コピーボタンを押しましたが漢字が選択されていません。\r\n\r" +
							  "漢字を選択してください。";
				form = new InfoBox(Title, Content, "Y", "J");
				form.ShowDialog();
			}
			else {
				Clipboard.Clear();
				try {
					// The second argument keeps the clipboard data after the program exits.
					Clipboard.SetDataObject(wstr, true);
				}
				catch {
					Title = "クリップボードエラー" + wstr;
					Content = wstr + "はクリップボードにコピーできませんでした。\r\n";
					form = new InfoBox(Title, Content, "Y", "J");
					form.ShowDialog();
				}

				// Opens the detail dialog, with the numeric values right-aligned to six
				// characters.
				form = new InfoBox("総画数", SokakuSu.PadLeft(6) 
												, BusyuSokaku.PadLeft(6) 
												, UNICODE.PadLeft(6) 
												, IVSHEX.PadLeft(6) 
												, YomiGana
												, wstr
												, BUSYUIMG
												, FontList);
				form.Height = 250 ;
				form.ShowDialog();

				if (form.DialogResult != DialogResult.No)
				{
					this.Rtnval = true;
				}
			}
		}

		private string PickupChr()
		{

			if (LimitOut)
			{
				this.Close();
			}

			IvsStr.Visible = false;

			string		wchr = "";

			// 選択された文字列
			if (Kanji_Plain.Visible) {
				// Only the text highlighted in the list box is looked up; no selection gives an
				// empty string.
				wchr = Kanji_Plain.SelectedText;
			}

			PickUpCharInfo CharInfo = new PickUpCharInfo(wchr, MASTERTABLE);
			YomiGana = CharInfo.YomiGana ;

			// An empty release counts as 0, so the readings are then passed on as stored.
			decimal dbver = (Current == "") ? 0m : decimal.Parse(Current);
			if (dbver >= 5.0m)
			{
				if (YomiGana != "")
				{
					// From release 5.0 the stored reading is split at "$" into on and kun parts;
					// for example "カン$かまびすしい" becomes "[音]カン" and "[訓] かまびすしい" on the next line,
					// and an empty reading shows "  未詳".
					YomiGana = "[音]" + CharInfo.YomiGana.Replace("$", "\r\n[訓] ");
				}
				else
				{
					YomiGana = "  未詳";
				}
			}
			BusyuYomi = CharInfo.BusyuYomi ;
			SokakuSu = CharInfo.Sokaku ;
			BusyuSokaku = CharInfo.BusyuSokaku;
			BUSYUIMG = CharInfo.BUSYUIMG;
			UNICODE = CharInfo.UNICODE ;
			IVSHEX = CharInfo.IVSCODE ;
			GAIJI = CharInfo.GAIJI ;

			// rtnChar is what is copied to the clipboard; an empty value leads to the "no kanji
			// selected" message.
			return CharInfo.rtnChar;
		}


		private void MenuItemManual_Click(object sender, EventArgs e)
		{

			if (!FTP.FtpConn) {
				FTP.AtachErr();
			}
			else {
				if (LimitOut)
				{
					this.Close();
				}
				// The tool window is opened modeless, with the license state passed in.
				FormTool toolform = new FormTool("Manual", LicenseUser);
				toolform.Show();
			}

		}

		private void MenuItemItai_Click(object sender, EventArgs e)
		{
			if (!FTP.FtpConn) {
				FTP.AtachErr();
			}
			else {
				if (LimitOut) {
					this.Close();
				}
				FormTool toolform = new FormTool("Itai", LicenseUser);
				toolform.Show();
			}

		}

		private void MenuItemTopics_Click(object sender, System.EventArgs e)
		{
			if (!FTP.FtpConn) {
				FTP.AtachErr();
			}
			else {
				// Records a topics view through FTP.Counter before the topics window is shown.
				FTP.Counter("Topics", "");
				FormTool toolform = new FormTool("Topics", LicenseUser);
				toolform.Show();
			}
		}

		private void MenuItemVerUp_Click(object sender, System.EventArgs e)
		{
			if (!FTP.FtpConn) {
				FTP.AtachErr();
			}
			else {
				string ResStr = "", ResStr1 = "";
				if (LimitOut) {
					this.Close();
				}

				// バージョンチェック
				string		Vpath = System.Environment.ExpandEnvironmentVariables("%USERPROFILE%");

				if (LimitOut)
				{
					this.Close();
				}

				label_WaitFor.Visible = true;
				this.Refresh();

				TargetUrl = "ftp://updates.example/www/ipa/exec/ver.txt";
				// The version text on the server is compared as a string with VerStr, so any
				// difference counts as a newer version.
				string chk = FTP.VerCHK(TargetUrl);

				label_WaitFor.Visible = false;

				if (chk == VerStr) {
					ResStr = "バージョンアップ";
					ResStr1 = "現在のバージョンは最新です";
					form = new InfoBox(ResStr, ResStr1, "Y", "J");
					form.ShowDialog();
				}
				else {
					ResStr = "バージョンアップ";
					ResStr1 = "最新のバージョンは" + chk + "です" + "\r\n" +
								   "バージョンアップしますか";
					form = new InfoBox(ResStr, ResStr1, "YN", "J");
					form.ShowDialog();

					// The download starts only when the dialog result is OK.
					if (form.DialogResult.ToString() == "OK") {
						string Target1 = "";
						string Dest1 = "";

						string dir1 = Vpath + @"\kanjihakase\";
						Target1 = dir1 + @"downloads\downloads.zip";
						// 展開先ディレクトリ
						Dest1 = dir1 + @"downloads";

						if (!Directory.Exists(Dest1)) {
							// Directoryがなければ作成
							Directory.CreateDirectory(Dest1);
						}

						TargetUrl = "ftp://updates.example/www/ipa/exec/IPAVerUp.zip";
						label_WaitFor.Visible = true;
						this.Refresh();
						// DownLoad returns the saved path, or an empty string on failure, in which
						// case the method returns quietly.
						Target1 = FTP.DownLoad(TargetUrl, Target1);

						result = (Target1 != "");

						label_WaitFor.Visible = false;

						if (result == false) {
							return;
						}
						else {
							result = true;
						}

						try {

							// Entry names in the archive are decoded as Shift-JIS, and existing
							// files in the downloads folder are overwritten.
							using (ZipFile zip = new ZipFile(Target1, System.Text.Encoding.GetEncoding("shift-jis"))) {
								// 展開
								zip.ExtractAll(Dest1, ExtractExistingFileAction.OverwriteSilently);
							}
						}
						catch {
							form = new InfoBox(ResStr, Target1 + "はありません", "Y", "J");
							form.ShowDialog();
							return;
						}

						string vwork = Dest1 + @"\IPAVerUp.exe";

						// The extracted updater is started and this form closes after the version
						// is recorded.
						Process.Start(vwork);

						FTP.Counter("PgVer", chk);
						this.Close();
					}
				}
			}
		}

		private string DBRelSet()
		{
			SQLiteDataReader reader = null;

			SQLiteConnection conn = new SQLiteConnection();
			conn.ConnectionString = DataSource;
			conn.SetPassword(DsPasswd);
			conn.Open();

			SQLiteCommand command = conn.CreateCommand();
			// This probe only checks that the CONSTANT table can be read.
			command.CommandText = "SELECT name FROM CONSTANT limit 1" ;

			try {
				reader = command.ExecuteReader();
				reader.Close();
			}
            catch (SQLiteException ) {
				// On failure the CONSTANT table is rebuilt with a fixed DBREL release value and
				// widemas gains an IVS column, all in one batch; an error inside this batch is not
				// caught here.
				command.CommandText = "DROP TABLE IF EXISTS CONSTANT;";
				command.CommandText += "CREATE TABLE CONSTANT ( name text, value text);";
				command.CommandText += "CREATE index indexkey on CONSTANT (name);";
				command.CommandText +=
					"INSERT INTO CONSTANT VALUES ('DBREL', '4.7');";
				// V3.6でWIDEMASテーブルカラム追加 
				command.CommandText += "ALTER TABLE WIDEMAS ADD COLUMN IVS text";
				command.ExecuteNonQuery();
			}
			finally {
				command.Dispose();
				// The finally block runs in both cases and reads DBREL whether the table already
				// existed or was just created.
				command = conn.CreateCommand();
				command.CommandText = "SELECT name,value FROM CONSTANT where  name = 'DBREL';" ;

                try
                {
                    using (var reader1 = command.ExecuteReader()) {
                        while (reader1.Read()) {
                            // With several DBREL rows the last one read wins; with none, Current
                            // keeps its earlier value.
                            Current = reader1["value"].ToString();
                        }
                    }
                }
                catch (SQLiteException)
                {
	                string ResStr2 = "ＤＢエラー";
	                string ResStr3 = "リリース情報取得に失敗しました";
	                form = new InfoBox(ResStr2, ResStr3, "Y", "J");
	                form.ShowDialog();
                }
				command.Dispose();

				conn.Close();
				conn.Dispose();
			}
			// The release is stored in the registry as DataBaseVersion on every call.
			Regi.strSet("DataBaseVersion", Current);
			return Current;
		}
        
        private string DbRelCheck(bool LicenseUser)
		{
			// Unlicensed users get "", and no request is made to the server.
			if (!LicenseUser) {
				return "";
			}
			TargetUrl = "ftp://updates.example/www/ipa/exec/DBver.txt";
			return FTP.VerCHK(TargetUrl);
        }

		private void DbRelAlart(string NewRel)
		{
			string ResStr = "漢太郎ＤＢ情報";
			string ResStr1 = "新しいリリースが利用可能になりました。" + "\r\n" +
					"ツールバーのアイコン(下図)をクリックしてリリースアップ" + "\r\n" + "してください。";

			// NewRel is passed as the fourth InfoBox argument, where other calls pass "J".
			form = new InfoBox(ResStr, ResStr1, "Y", NewRel);
			form.ShowDialog();
        }
        
		
		private bool DbRelDate()
		{
			string ResStr = "";
			string ResStr1 = "";
			string	URL = "http://updates.example/ipa/Dbverup.php";

			// The date text from the server is compared with the DbVerUpDate value stored in the
			// registry.
			getDbDate = FTP.GetUrlDate(URL);
			string targetdate = Regi.strGet("DbVerUpDate");

			// No stored date counts as a new release, and no value is written in that case.
			if (targetdate == "") {
				return true;
			}
			else {
				if (targetdate != getDbDate) {
					
					// A changed date is stored so that the notice appears once per date; if
					// storing fails, false is returned and no notice is given.
					if (!Regi.strSet("DbVerUpDate", getDbDate))
					{
						ResStr = "ＤＢバージョン情報エラー";
						ResStr1 = "ＤＢバージョン情報収集に失敗しました";
						form = new InfoBox(ResStr, ResStr1, "Y", "A");
						form.ShowDialog();
						return false;
					}
					return true;
				}
				else {
                    return false;
				}
			}
		}

		private void licenseInit()
		{
			NodeResponce MACADR = new NodeResponce();

			// MACADDR 取得
			string local = MACADR.Macadr();

			if (!Regi.strSet("Macaddr", local))
			{
			}// MACADDR登録
			else
			{
				// The first ten characters of the current date and time in the local format are
				// encrypted and stored as the registration date.
				string RegDate = System.DateTime.Now.ToString().Substring(0, 10);
				var RegDateEncrypt = CodeBook.Encrypt(RegDate);

			    if (!Regi.strSet("Date", RegDateEncrypt))
			    {
					return;
			    }// 日付登録

			    // Each value is written in turn; the first failure stops the sequence, and InitDB
			    // runs only after all of them succeed.
			    if (!Regi.strSet("DBadmin", "User")) { return; }// ライセンス
				if (!Regi.strSet("Activate", "")) { return; } // 一応Clear
				if (!Regi.strSet("Custkey", "")) { return; }       // 一応Clear
				if (!Regi.strSet("TopicsDate", "2015/01/23")) { return; }       // 一応セット
				if (!Regi.strSet("DbVerUpDate", "2015/01/23")) { return; }       // 一応セット
				InitDB();

			}
		}

		// ライセンス登録
		private void MenuItemInst_Click(object sender, EventArgs e)
		{
			// Without a connection the click does nothing, not even the connection error shown by
			// the other menu items.
			if (!FTP.FtpConn) {
			}
			else {
				if (LimitOut)
				{
					this.Close();
				}
				licenseReg LicenseDialog = new licenseReg();
				LicenseDialog.Show();
			}
		}

		// 漢字博士　for　AboutUs
		private void toolStripAboutUs_Click(object sender, System.EventArgs e)
		{
			if (!FTP.FtpConn) {
				FTP.AtachErr();
}
else {
	FormTool toolform = new FormTool("AboutUs", LicenseUser);
	toolform.Show();
}
}

private int CharWidth(string STR)
{
	// The text is drawn into a bitmap the size of PictureBox2 with the selected font at 25 points,
	// and its rendered width in pixels is returned.
	using (Bitmap bmp = new Bitmap(PictureBox2.Width, PictureBox2.Height ))
	using (Graphics PicGra = Graphics.FromImage( bmp ))
	using (Font flagfont = new System.Drawing.Font(FontList , 25.0f )) {
		return TextRenderer.MeasureText(PicGra, STR, flagfont).Width;
	}
}

private void FontCombo_SelectedIndexChanged(object sender, System.EventArgs e)
{
	// The chosen font is applied to the list and IVS label, the reference width is measured again,
	// and both displays are cleared.
	FontList = FontCombo.SelectedItem.ToString();
	
	Kanji_Plain.Font = new Font(FontList , 50 );  // 明朝 50
	IvsStr.Font = new Font(FontList , 25 ); 
			
	// 全角小文字の高さ計測
	GWidth = CharWidth( "安" )  ;
	Kanji_Plain.Text ="";
	IvsStr.Text ="";

	// These three fonts search the IPAMAS table; every other font searches WIDEMAS.
	switch (FontList) 
	{
		case "IPAmj明朝" :
		case "花園明朝A" :
		case "Adobe Ming Std L" :
				MASTERTABLE = "IPAMAS";
				break;
		default :
				MASTERTABLE = "WIDEMAS";
				break;
	}
}

		private void BadUser()
		{
			// Shows the error and then disables the inputs and hides the list and search button,
			// so no search can start.
			form = new InfoBox("不正使用", "整合性が合わないため利用できません" 
											+ "\r\n" + "システム辞書を元に戻してください", "Y", "J");
			form.ShowDialog();

			Yomi.Enabled = false;
			Busyu.Enabled = false;
            BusyuCombo.Enabled = false;
            Sokaku.Enabled = false;
            Kanji_Plain.Visible = false;
            Btn_Serch.Visible = false;
		}

		private void FontSet()
		{
			// フォント取得
			FontList = "IPAmj明朝";

			Kanji_Plain.Font = new Font(FontList, 50);		// 明朝 50
			IvsStr.Font = new Font(FontList, 25);

			MASTERTABLE = "IPAMAS";
			// 全角小文字の高さ計測
			GWidth = CharWidth("安");
		}

		private void ComboChrSer()
		{
			// Get an array of FontFamily objects, each of
			// which represents one font in the memory 
			// collection.
			InstalledFontCollection insFontCollect = new InstalledFontCollection();
			FontFamily[] fontFamilies = insFontCollect.Families;
			// 半角文字の確認
			Encoding enc = Encoding.GetEncoding("Shift_JIS");
			string fnam = "";

			foreach (FontFamily font in fontFamilies)
			{
				fnam = font.Name;

				// Shift_JISでの文字列のバイト数を取得し、文字数と比較
				if (enc.GetByteCount(fnam) != fnam.Length)
				{
					FontCombo.Items.Add(fnam);
				}
			}
		}

		
		private bool getNewsDate()
		{
			bool rtn = false;
			string ResStr ="" ;
			string ResStr1 = "";
			string URL = "http://updates.example/ipa/hotnews.php";
            // The date text from the server is compared with the TopicsDate value in the registry.
            string NewsCheck = FTP.GetUrlDate(URL);
            string NewsStatus = Regi.strGet("TopicsDate");

			// With no stored value, a fixed start date is written and news counts as new; if the
			// write fails the error is shown and false is returned.
			if (NewsStatus == "")
			{
				rtn = true;
				if (!Regi.strSet("TopicsDate", "2015/01/23")) {
					ResStr = "トピックスエラー";
					ResStr1 = "トピックスの情報収集に失敗しました";
					form = new InfoBox(ResStr, ResStr1, "Y", "J");
					form.ShowDialog();
					rtn = false;
				}
			}
			else {
				// A different date is stored so that the same news is not announced again.
				if (NewsStatus != NewsCheck) {
					rtn = true;
					if (!Regi.strSet("TopicsDate", NewsCheck))
					{
						ResStr = "トピックスエラー";
						ResStr1 = "トピックスの情報収集に失敗しました";
						form = new InfoBox(ResStr, ResStr1, "Y", "J");
						form.ShowDialog();
						rtn = false;
					}
				}
			}
			return rtn;
		}

		private static bool IsHiragana(string str)
		{
			// The pattern accepts zero or more hiragana, so an empty string also returns true.
			return Regex.IsMatch(str, @"^\p{IsHiragana}*$");
		}

		/// <summary>
		/// Clears the reading, its backup and the code box when the reading box is entered.
		/// </summary>
		private void YomiEnter(object sender, System.EventArgs e)
		{
			Yomi.Text = "";
			YomiBackStr = "";
			Ucode.Text = "";
		}

		/// <summary>
		/// Entering the stroke box clears the code point, because a code point would take priority
		/// over the stroke count in Btn_Serch_Click.
		/// </summary>
		private void Sokaku_Enter(object sender, System.EventArgs e)
		{
			Ucode.Text = "";
		}

		/// <summary>
		/// Clears the reading, radical and stroke fields, since a code search ignores them.
		/// </summary>
		private void Ucode_enter(object sender, System.EventArgs e)
		{
			Yomi.Text = "";
			YomiBackStr = "";
			Busyu.Text = "";
			Sokaku.Text = "";
		}

		private void EudcInit(String Addr)
		{
			Register Regi1 = new Register();
			// A Register instance separate from the field writes the GaijiCode value; InitDB runs
			// even if that write fails.
			if (!Regi1.strSet("GaijiCode", Addr))
			{
				Title = "初期化失敗";
				Content = "レジストリーの初期化に失敗しました。" + "\r\n"
							  + @"「GaijiCode」を手動で'F7E1'と訂正してください。";
				form = new InfoBox(Title, Content, "Y", "J");
				form.ShowDialog();
			}
			InitDB();
		}

		private void InitDB()
		{	// 外字消し
			using (SQLiteConnection conn = new SQLiteConnection()) {
				conn.ConnectionString = DataSource;
				conn.SetPassword(DsPasswd);
				conn.Open();

				SQLiteCommand command = conn.CreateCommand();
				try {
					// Rows flagged GAIJI = 'Y' are deleted from widemas, and then VACUUM compacts
					// the database file.
					command.CommandText = "delete from widemas where GAIJI = 'Y';";
					command.ExecuteNonQuery();
					command.Dispose();
					command = conn.CreateCommand();
					command.CommandText = "vacuum;";
					command.ExecuteNonQuery();
				}
				catch {
					Title = "初期化失敗";
					Content = "データベーステーブルの削除に失敗しました。";
					form = new InfoBox(Title, Content, "Y", "J");
					form.ShowDialog();
				}
				command.Dispose();

				conn.Close();
				conn.Dispose();
			}
		}

		private void Yomi_TextChanged(object sender, System.EventArgs e)
		{
			// Typing a reading shows the combo again and clears the other criteria; clearing Busyu
			// raises Busyu_TextChanged, which resets the combo to its placeholder row.
			BusyuCombo.Visible = true;
			BusyuCode.Visible = false;
			BusyuCode.Top = 103;
			BusyuCode.Left = 557;

			// 初期化
			Busyu.Text = "";
			Sokaku.Text = "";
			Ucode.Text = "";
			Sokaku.Text = "";
			BusyuCode.Text = "";
			IvsStr.Text = "";
		}

		private void DbUpdate_Click(object sender, EventArgs e)
		{
			TargetUrl = "ftp://updates.example/www/ipa/exec/DBver.txt";
			string chk = FTP.VerCHK(TargetUrl);
			string ResStr = "漢太郎ＤＢ情報";
			// The dialog shows the release read from the server before the database update starts.
			string ResStr1 = "データベースを\r\n" + chk + "にリリースアップします。";
			ResStr1 +=  "\r\n リリース情報はトピックスをご覧ください。";
			form = new InfoBox(ResStr, ResStr1, "YN", "J");
			form.ShowDialog(); 
            if (form.DialogResult.ToString() == "OK") {
                //DB入れ替え
				DbUpdateExe DBU = new DbUpdateExe(chk);
				// A new Register instance is used here, hiding the field of the same name.
				Register Regi = new Register();

				// Only a DbResult of 1 records the new release, hides the button and updates the
				// version label.
				if (DBU.DbResult == 1)
				{
					Regi.strSet("DataBaseVersion", chk);
					DbUpdate.Visible = false;
					label2.Text = "Ver." + VerStr + "Rel." + chk + ")";
				}
			}

			// The counter call runs whether or not the update was confirmed.
			FTP.Counter("DbRel", chk);
		}

		private bool SetLicenseUser()
		{
			// A stored customer key decides the license state: with a key the license menu is
			// hidden and the key is shown in the toolbar.
			Custkey = Regi.strGet("Custkey");

			if (Custkey == "")
			{
				MenuItemInst.Visible = true;
				return false;
			}
			else
			{
				MenuItemInst.Visible = false;
				LicenseDSP.Text = Custkey;
				return true;
			}
		}

		//バック
		private void BackWard_Click(object sender, EventArgs e)
		{
            if (CNT == 0) {
				Title = "漢字検索";
				Content = "検索ボタンを押してください";
				form = new InfoBox(Title, Content, "Y", "J");
				form.ShowDialog();
            } else {
                string BaFo = "";
                // Moves back one page of 100; for example, an offset of 50 becomes -50, is clamped
                // to 0, and "B" makes PrevList report that there are no earlier hits.
                offsetval = offsetval - 100;
                if (offsetval < 0) {
                    offsetval = 0;
					BaFo = "B";
                }
                PrevList(BaFo);
            }
		}

		//フォワード
		private void ForWard_Click(object sender, EventArgs e)
		{
			if (CNT == 0) {
				Title = "漢字検索";
				Content = "検索ボタンを押してください";
				form = new InfoBox(Title, Content, "Y", "J");
				form.ShowDialog();
			}
			else {
				string BaFo = "";
                // When the next page would reach or pass the end, the offset moves to the last 100
                // rows instead; for example, with CNT 250 and offset 200, 300 >= 250 gives offset
                // 150 and "F".
                if ((offsetval + 100) >= CNT) {
                    offsetval = CNT - 100;
					BaFo = "F";
				}
				else {
					offsetval = offsetval + 100;
				}
				PrevList(BaFo);
			}
		}

		// 前の表示
		private void PrevList(String BaFo ) 
		{
			int totalcount = 0;
			int overlap = 0;

			using (SQLiteConnection conn = new SQLiteConnection()) {
				conn.ConnectionString = DataSource;
				conn.SetPassword(DsPasswd);
				conn.Open();
				using (SQLiteCommand command = conn.CreateCommand()) {
					// Re-runs the stored search with the same parameters, fetching at most 100
					// rows from offsetval onward.
					command.CommandText = "select * from " + localFont + " where " + whereStr + 
											" limit " + 100 + " offset " + offsetval.ToString();
					foreach (KeyValuePair<string, object> param in whereParams) {
						command.Parameters.AddWithValue(param.Key, param.Value);
					}

					using (SQLiteDataReader reader = command.ExecuteReader()) {
						string kanjibuf = "";
						string befucs = "";
						string befivs = "";
						while (reader.Read()) {
							// Both flags are reset on every row; a stop request ends the loop but
							// keeps the characters already listed.
							if (Watch()) {
								BreakFlg = false;
								Rtnval = false;
								break;
							}
							else {
								BreakFlg = false;
								Rtnval = false;
							}

							// UCS values start with "U+", which is removed before the hex parse
							// below.
							string ucs = reader["UCS"].ToString().Substring(2);
							string ivs = reader["IVS"].ToString();
							// 異体字用
							if (ucs == befucs & befivs != "") {
								overlap -= 1;
							}
							befucs = ucs;
							befivs = ivs;

							int val = Convert.ToInt32(ucs, 16);

							string kanji = Char.ConvertFromUtf32(val);
							string ivsmoji = "";

							// 異体字があるか
							if (ivs != "") {
								// The IVS column holds a hex selector code that is appended after
								// the base character, so the pair renders as one variant glyph.
								int ivsval = Convert.ToInt32(ivs, 16);
								ivsmoji = Char.ConvertFromUtf32(ivsval);
								kanji = kanji + ivsmoji;
								overlap = overlap + 1;

							}// ivs

							// 全角小文字の考慮
							if (CharWidth(kanji) >= GWidth) {
								totalcount = totalcount + 1;
								kanjibuf = kanjibuf + kanji;
							}

							// The box is updated and repainted after each row, so the list grows
							// on screen while rows are read.
							Kanji_Plain.Text = kanjibuf;
							this.Refresh();

						} // reader.Read
					}// reader
				}// command
				conn.Close();
			}// 

			Title = "漢字検索";
			// The summary reports the full hit count from the last search, not just the rows on
			// this page.
			Content = "全" + CNT.ToString() + "字" + "\r\n";

			if (overlap > 0) {
				Content = Content + "表示中" + overlap.ToString() + "字の異体字がありました";
			}

			if (BaFo == "F") {
				Content = Content + "\r\n検索はこれより後にありません";
			}

			if (BaFo == "B") {
				Content = Content + "\r\n検索はこれより前にありません";
			}
			form = new InfoBox(Title, Content, "Y", "J");
			form.ShowDialog();

		}
	}
}
