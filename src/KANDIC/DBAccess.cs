/*
 * Reads a password-protected SQLite database and replaces it with a downloaded copy. SqliteDBInfo
 * supplies the connection string and password that GetUniSetSjis and CharCodeInfo use to open it.
 * GetUniSetSjis takes a starting SJIS code from the registry, looks up that row's Unicode code,
 * and writes the following row's SJIS code back, so the next instance moves on. CharCodeInfo turns
 * a "U+" code into a string, appending the IVS column's character when one is set. DbUpdateExe
 * downloads a database file, copies it over the local one and reports the outcome in a dialog.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;

namespace KANDIC{
	// SQLiteのDB情報格納クラス
	public class SqliteDBInfo{
		/// <summary>
		/// The file name is a relative path, so SQLite resolves it against the process's current
		/// directory.
		/// </summary>
		public string DataSource = "";
		public string DsPasswd = "";
		
		public SqliteDBInfo(){
			string DbPath = "KanjiMaster.DB";

			DataSource = "Data Source=" + DbPath;
			DsPasswd = "password=[DB_PASSWORD_PLACEHOLDER]";
		}
	}

    // データベースのアップデート部分
    public class DbUpdateExe{
        /// <summary>
        /// DbFile must name the same file as SqliteDBInfo, because the download is copied over it.
        /// </summary>
        public string DownFile = "KanjiMaster_TMP.DB";
        public string DbFile = "KanjiMaster.DB";
        /// <summary>
        /// DbResult is 1 after a successful copy and 0 after a failed download. If the copy or
        /// delete throws, the exception leaves the constructor and the value stays 0.
        /// </summary>
        public int DbResult = 0;
        public DbUpdateExe(String NewRel){
            String MsgTtl = "";
            String MsgStr = "";
            InfoBox clsInfo = null;
            System.Net.WebClient WebCli = new System.Net.WebClient();

            try{
                WebCli.Credentials = new System.Net.NetworkCredential("FTP_USER_PLACEHOLDER", "FTP_PASSWORD_PLACEHOLDER");
                // A null proxy makes WebClient connect directly.
                WebCli.Proxy = null;
                WebCli.DownloadFile("ftp://www.update-server.example/www/ipa/exec/KanjiMaster.DB", DownFile);
            } catch {
                MsgTtl = "ＤＢアップデート";
                MsgStr = "ＤＢのリリースアップに\r\n失敗しました";
                clsInfo = new InfoBox(MsgTtl, MsgStr, "Y", "A");
                clsInfo.ShowDialog();
                DbResult = 0;
                WebCli.Dispose();
                return;
            }
            WebCli.Dispose();
            // Overwrite is true, so an existing database is replaced before the temporary file is
            // deleted.
            File.Copy(DownFile, DbFile, true);
            File.Delete(DownFile);

            MsgTtl = "ＤＢアップデート";
            MsgStr = "ＤＢのリリースアップに成功しました。\r\n再起動してください。";
            clsInfo = new InfoBox(MsgTtl, MsgStr, "Y", "A");
            clsInfo.ShowDialog();
            DbResult = 1;
        }
    }

	// UNICODEをSJISへ変換するClass
	public class GetUniSetSjis{
		public Register Regi = new Register();
		public GetUniSetSjis(){
			string St_SJiS;
			// The registry value holds the next SJIS code to use. "F7E1" is used when the value is
			// empty, whatever strSet returns.
			St_SJiS = Regi.strGet("GaijiCode").Trim();  //レジストリからSJISコードの開始コードをを取得
			if(St_SJiS == ""){  //空の場合はセットして処理を行う。
				if(Regi.strSet("GaijiCode", "F7E1") == false){
					St_SJiS = "F7E1";
				}else{
					St_SJiS = "F7E1";
				}
			}
			SqliteDBInfo SqDb = new SqliteDBInfo();
			using(SQLiteConnection Conn = new SQLiteConnection()){
				Conn.ConnectionString = SqDb.DataSource;   //DB接続名の指定
				Conn.SetPassword(SqDb.DsPasswd);            //パスワードの指定
				Conn.Open();                                //DB Open

                SQLiteCommand Command = Conn.CreateCommand();
                // The first row found gives the Unicode code for the current position, and the
                // second row's SJIS becomes the next position.
                Command.CommandText = "select * from Unicode where SJIS >= @sjis limit 2";
                Command.Parameters.AddWithValue("@sjis", St_SJiS);
                using (SQLiteDataReader reader = Command.ExecuteReader()){
                    try{
                        if (reader.Read() == true){
                            UCODE = reader["UNICODE"].ToString();
                        }
                        if (reader.Read() == true){
                            NextSjis = reader["SJIS"].ToString();
                        }
                    } catch{
                        String Mtitle = "DB接続失敗";
                        String Mstr = "UNICODEの取得に失敗しました。";

                        InfoBox clsInfo = new InfoBox(Mtitle, Mstr, "Y", "A");
                        clsInfo.ShowDialog();
                        UCODE = "U+FFFF";
                    }

                    Command.Dispose();          //command destroy
                }
                Conn.Close();
                Conn.Dispose();
		    }
            // This runs even when no second row was found. NextSjis is then "", so the registry
            // gets an empty value and the next instance starts again from "F7E1".
            SetSjis();
        }

        // レジストリのシフトJISコードを書き換え
        public void SetSjis(){
            Regi.strSet("GaijiCode", NextSjis);
        }

        // 結果を格納する変数
        public string NextSjis = "";    // 取得したSJISコード
        public string UCODE = "";       // 取得したユニコードコード
    }

    // 文字コードを取得するClass
    public class CharCodeInfo {
        /// <summary>
        /// The connection is opened once in the constructor and shared by every Element call.
        /// </summary>
        private SQLiteConnection Conn = null;
        private SqliteDBInfo DBinf = null;

        // コンストラクタ
        public CharCodeInfo () {
            Conn = new System.Data.SQLite.SQLiteConnection();
            DBinf = new SqliteDBInfo();
            Conn.ConnectionString = DBinf.DataSource;   //DB接続名の指定
            Conn.SetPassword(DBinf.DsPasswd);            //パスワードの指定
            Conn.Open();                                //DB Open
        }

        // エレメント番号から文字を取得するメソッド
        public String Element(String UCODE) {
            // ユニコードの形式を整える
            UCODE = UCODE.Replace("U+","");
            UCODE = "U+" + UCODE;
            String RtnChar = "";
            try {
                SQLiteCommand Command = Conn.CreateCommand();
                // Sorting IVS descending puts rows with a non-empty IVS before one with an empty
                // IVS, so a variant is preferred when the code has one.
                Command.CommandText = "select UCS, IVS from widemas where UCS = @ucs order by IVS desc";
                Command.Parameters.AddWithValue("@ucs", UCODE);
                using (SQLiteDataReader reader = Command.ExecuteReader()){
                    if (reader.Read() == true){
                        // Substring(2) drops "U+" before the hex parse. For example, "U+4E00"
                        // becomes code point 19968.
                        RtnChar = Char.ConvertFromUtf32(Convert.ToInt32(reader["UCS"].ToString().Substring(2), 16));
                        if (reader["IVS"].ToString() != ""){
                            RtnChar += Char.ConvertFromUtf32(Convert.ToInt32(reader["IVS"].ToString(), 16));
                        }
                    }
                }
                Command.Dispose();
            }catch{}
            return RtnChar;
        }
    }
}
