using System;
namespace KANDIC {
	partial class MainForm {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			
			System.ComponentModel.ComponentResourceManager resources =
			 new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			
			this.label1 = new System.Windows.Forms.Label();
			this.label_yomi = new System.Windows.Forms.Label();
			this.Yomi = new System.Windows.Forms.TextBox();
			this.Busyu = new System.Windows.Forms.TextBox();
			this.label_busyu = new System.Windows.Forms.Label();
			this.Sokaku = new System.Windows.Forms.TextBox();
			this.label_sokaku = new System.Windows.Forms.Label();
			this.label_yomi_comment = new System.Windows.Forms.Label();
			this.label_busyu_comment = new System.Windows.Forms.Label();
			this.Btn_Serch = new System.Windows.Forms.Button();
			this.Btn_Exit = new System.Windows.Forms.Button();
			this.BusyuCombo = new System.Windows.Forms.ComboBox();
			this.BusyuCode = new System.Windows.Forms.TextBox();
			this.JiSu = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btn_Calcel = new System.Windows.Forms.Button();
			this.IvsStr = new System.Windows.Forms.Label();
			this.label_WaitFor = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Ucode = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.toolStripExit = new System.Windows.Forms.ToolStripButton();
			this.toolStripCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripTools = new System.Windows.Forms.ToolStripSplitButton();
			this.MenuItemManual = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemItai = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemTopics = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemVerUp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemInst = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripAboutUs = new System.Windows.Forms.ToolStripButton();
			this.LicenseDSP = new System.Windows.Forms.ToolStripTextBox();
			this.FontCombo = new System.Windows.Forms.ToolStripComboBox();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.DbUpdate = new System.Windows.Forms.ToolStripButton();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.BackWard = new System.Windows.Forms.Button();
			this.ForWard = new System.Windows.Forms.Button();
			this.Kanji_Plain = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("IPAmj明朝", 20F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label1.Location = new System.Drawing.Point(153, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 33);
			this.label1.TabIndex = 0;
			this.label1.Text = "漢太郎";
			// 
			// label_yomi
			// 
			this.label_yomi.AutoSize = true;
			this.label_yomi.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.label_yomi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 16F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_yomi.ForeColor = System.Drawing.Color.White;
			this.label_yomi.Location = new System.Drawing.Point(177, 75);
			this.label_yomi.Name = "label_yomi";
			this.label_yomi.Size = new System.Drawing.Size(93, 22);
			this.label_yomi.TabIndex = 1;
			this.label_yomi.Text = "よみかな";
			// 
			// Yomi
			// 
			this.Yomi.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Yomi.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.Yomi.Location = new System.Drawing.Point(432, 70);
			this.Yomi.Name = "Yomi";
			this.Yomi.Size = new System.Drawing.Size(153, 27);
			this.Yomi.TabIndex = 1;
			this.Yomi.Text = "かまびすしい";
			this.Yomi.TextChanged += new System.EventHandler(this.Yomi_TextChanged);
			// 
			// Busyu
			// 
			this.Busyu.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Busyu.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.Busyu.Location = new System.Drawing.Point(436, 103);
			this.Busyu.Name = "Busyu";
			this.Busyu.Size = new System.Drawing.Size(50, 27);
			this.Busyu.TabIndex = 2;
			this.Busyu.Text = "11";
			this.Busyu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Busyu.TextChanged += new System.EventHandler(this.Busyu_TextChanged);
			// 
			// label_busyu
			// 
			this.label_busyu.AutoSize = true;
			this.label_busyu.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.label_busyu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 16F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_busyu.ForeColor = System.Drawing.Color.White;
			this.label_busyu.Location = new System.Drawing.Point(177, 103);
			this.label_busyu.Name = "label_busyu";
			this.label_busyu.Size = new System.Drawing.Size(54, 22);
			this.label_busyu.TabIndex = 3;
			this.label_busyu.Text = "部首";
			// 
			// Sokaku
			// 
			this.Sokaku.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Sokaku.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.Sokaku.Location = new System.Drawing.Point(436, 137);
			this.Sokaku.Name = "Sokaku";
			this.Sokaku.Size = new System.Drawing.Size(50, 27);
			this.Sokaku.TabIndex = 3;
			this.Sokaku.Text = "25";
			this.Sokaku.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Sokaku.Enter += new System.EventHandler(this.Sokaku_Enter);
			// 
			// label_sokaku
			// 
			this.label_sokaku.AutoSize = true;
			this.label_sokaku.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.label_sokaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 16F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_sokaku.ForeColor = System.Drawing.Color.White;
			this.label_sokaku.Location = new System.Drawing.Point(177, 137);
			this.label_sokaku.Name = "label_sokaku";
			this.label_sokaku.Size = new System.Drawing.Size(76, 22);
			this.label_sokaku.TabIndex = 5;
			this.label_sokaku.Text = "総画数";
			// 
			// label_yomi_comment
			// 
			this.label_yomi_comment.AutoSize = true;
			this.label_yomi_comment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_yomi_comment.ForeColor = System.Drawing.Color.White;
			this.label_yomi_comment.Location = new System.Drawing.Point(287, 82);
			this.label_yomi_comment.Name = "label_yomi_comment";
			this.label_yomi_comment.Size = new System.Drawing.Size(102, 15);
			this.label_yomi_comment.TabIndex = 7;
			this.label_yomi_comment.Text = "(全角ひらがな)";
			// 
			// label_busyu_comment
			// 
			this.label_busyu_comment.AutoSize = true;
			this.label_busyu_comment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_busyu_comment.ForeColor = System.Drawing.Color.White;
			this.label_busyu_comment.Location = new System.Drawing.Point(253, 110);
			this.label_busyu_comment.Name = "label_busyu_comment";
			this.label_busyu_comment.Size = new System.Drawing.Size(47, 15);
			this.label_busyu_comment.TabIndex = 8;
			this.label_busyu_comment.Text = "(画数)";
			// 
			// Btn_Serch
			// 
			this.Btn_Serch.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Btn_Serch.Location = new System.Drawing.Point(420, 199);
			this.Btn_Serch.Name = "Btn_Serch";
			this.Btn_Serch.Size = new System.Drawing.Size(100, 40);
			this.Btn_Serch.TabIndex = 4;
			this.Btn_Serch.Text = "検\u3000\u3000索";
			this.Btn_Serch.UseVisualStyleBackColor = true;
			this.Btn_Serch.Click += new System.EventHandler(this.Btn_Serch_Click);
			// 
			// Btn_Exit
			// 
			this.Btn_Exit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Btn_Exit.Location = new System.Drawing.Point(20, 199);
			this.Btn_Exit.Name = "Btn_Exit";
			this.Btn_Exit.Size = new System.Drawing.Size(100, 40);
			this.Btn_Exit.TabIndex = 11;
			this.Btn_Exit.TabStop = false;
			this.Btn_Exit.Text = "終\u3000\u3000了";
			this.Btn_Exit.UseVisualStyleBackColor = true;
			this.Btn_Exit.Click += new System.EventHandler(this.Btn_Exit_Click);
			// 
			// BusyuCombo
			// 
			this.BusyuCombo.Font = new System.Drawing.Font("IPAmj明朝", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.BusyuCombo.FormattingEnabled = true;
			this.BusyuCombo.Location = new System.Drawing.Point(490, 103);
			this.BusyuCombo.Name = "BusyuCombo";
			this.BusyuCombo.Size = new System.Drawing.Size(60, 27);
			this.BusyuCombo.TabIndex = 3;
			this.BusyuCombo.TabStop = false;
			this.BusyuCombo.SelectedIndexChanged += new System.EventHandler(this.BusyuCombo_SelectedIndexChanged);
			// 
			// BusyuCode
			// 
			this.BusyuCode.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.BusyuCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.BusyuCode.Font = new System.Drawing.Font("IPAmj明朝", 20F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.BusyuCode.ForeColor = System.Drawing.Color.White;
			this.BusyuCode.Location = new System.Drawing.Point(557, 103);
			this.BusyuCode.Name = "BusyuCode";
			this.BusyuCode.Size = new System.Drawing.Size(35, 32);
			this.BusyuCode.TabIndex = 15;
			this.BusyuCode.TabStop = false;
			this.BusyuCode.Text = "B";
			this.BusyuCode.Visible = false;
			// 
			// JiSu
			// 
			this.JiSu.AutoSize = true;
			this.JiSu.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.JiSu.ForeColor = System.Drawing.Color.White;
			this.JiSu.Location = new System.Drawing.Point(500, 143);
			this.JiSu.Name = "JiSu";
			this.JiSu.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.JiSu.Size = new System.Drawing.Size(32, 16);
			this.JiSu.TabIndex = 16;
			this.JiSu.Text = "200";
			this.JiSu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.JiSu.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(324, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 16);
			this.label2.TabIndex = 23;
			this.label2.Text = "V4.0)";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(18, 40);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(138, 154);
			this.pictureBox1.TabIndex = 24;
			this.pictureBox1.TabStop = false;
			// 
			// btn_Calcel
			// 
			this.btn_Calcel.Location = new System.Drawing.Point(0, 0);
			this.btn_Calcel.Name = "btn_Calcel";
			this.btn_Calcel.Size = new System.Drawing.Size(75, 23);
			this.btn_Calcel.TabIndex = 42;
			// 
			// IvsStr
			// 
			this.IvsStr.AutoSize = true;
			this.IvsStr.Font = new System.Drawing.Font("IPAmj明朝", 20F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.IvsStr.ForeColor = System.Drawing.Color.White;
			this.IvsStr.Location = new System.Drawing.Point(527, 157);
			this.IvsStr.Name = "IvsStr";
			this.IvsStr.Size = new System.Drawing.Size(66, 33);
			this.IvsStr.TabIndex = 30;
			this.IvsStr.Text = "200";
			this.IvsStr.Visible = false;
			// 
			// label_WaitFor
			// 
			this.label_WaitFor.AutoSize = true;
			this.label_WaitFor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_WaitFor.ForeColor = System.Drawing.Color.White;
			this.label_WaitFor.Location = new System.Drawing.Point(166, 171);
			this.label_WaitFor.Name = "label_WaitFor";
			this.label_WaitFor.Size = new System.Drawing.Size(258, 16);
			this.label_WaitFor.TabIndex = 35;
			this.label_WaitFor.Text = "問合せ中です。しばらくお待ちください";
			this.label_WaitFor.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label3.Location = new System.Drawing.Point(247, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 36;
			this.label3.Text = "(漢字博士";
			// 
			// Ucode
			// 
			this.Ucode.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Ucode.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.Ucode.Location = new System.Drawing.Point(436, 167);
			this.Ucode.Name = "Ucode";
			this.Ucode.Size = new System.Drawing.Size(84, 27);
			this.Ucode.TabIndex = 37;
			this.Ucode.Text = "U+";
			this.Ucode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 16F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(177, 167);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 22);
			this.label4.TabIndex = 38;
			this.label4.Text = "UNICODE";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.label5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(273, 173);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 14);
			this.label5.TabIndex = 39;
			this.label5.Text = "(U+以下の4ケタのコード)";
			// 
			// toolStripExit
			// 
			this.toolStripExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExit.Image")));
			this.toolStripExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripExit.Name = "toolStripExit";
			this.toolStripExit.Size = new System.Drawing.Size(34, 34);
			this.toolStripExit.Text = "終了";
			this.toolStripExit.Click += new System.EventHandler(this.toolStripExit_Click);
			// 
			// toolStripCopy
			// 
			this.toolStripCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCopy.Image")));
			this.toolStripCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripCopy.Name = "toolStripCopy";
			this.toolStripCopy.Size = new System.Drawing.Size(34, 34);
			this.toolStripCopy.Text = "漢字情報＆コピー";
			this.toolStripCopy.ToolTipText = "漢字情報の表示と文字のコピー";
			this.toolStripCopy.Click += new System.EventHandler(this.toolStripCopy_Click);
			// 
			// toolStripTools
			// 
			this.toolStripTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			 {
				this.MenuItemManual,
				this.MenuItemItai,
				this.MenuItemTopics,
				this.MenuItemVerUp,
				this.MenuItemInst
			});
			this.toolStripTools.Image = ((System.Drawing.Image)(resources.GetObject("toolStripTools.Image")));
			this.toolStripTools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripTools.Name = "toolStripTools";
			this.toolStripTools.Size = new System.Drawing.Size(46, 34);
			this.toolStripTools.Text = "▼をクリックしてください";
			this.toolStripTools.ToolTipText = "ツールボックス\u3000▼をクリックしてください";
			// 
			// MenuItemManual
			// 
			this.MenuItemManual.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemManual.Image")));
			this.MenuItemManual.Name = "MenuItemManual";
			this.MenuItemManual.Size = new System.Drawing.Size(158, 22);
			this.MenuItemManual.Text = "マニュアル";
			this.MenuItemManual.Click += new System.EventHandler(this.MenuItemManual_Click);
			// 
			// MenuItemItai
			// 
			this.MenuItemItai.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemItai.Image")));
			this.MenuItemItai.Name = "MenuItemItai";
			this.MenuItemItai.Size = new System.Drawing.Size(158, 22);
			this.MenuItemItai.Text = "異体字対応状況";
			this.MenuItemItai.Click += new System.EventHandler(this.MenuItemItai_Click);
			// 
			// MenuItemTopics
			// 
			this.MenuItemTopics.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemTopics.Image")));
			this.MenuItemTopics.Name = "MenuItemTopics";
			this.MenuItemTopics.Size = new System.Drawing.Size(158, 22);
			this.MenuItemTopics.Text = "トピックス";
			this.MenuItemTopics.Click += new System.EventHandler(this.MenuItemTopics_Click);
			// 
			// MenuItemVerUp
			// 
			this.MenuItemVerUp.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemVerUp.Image")));
			this.MenuItemVerUp.Name = "MenuItemVerUp";
			this.MenuItemVerUp.Size = new System.Drawing.Size(158, 22);
			this.MenuItemVerUp.Text = "バージョンアップ";
			this.MenuItemVerUp.Click += new System.EventHandler(this.MenuItemVerUp_Click);
			// 
			// MenuItemInst
			// 
			this.MenuItemInst.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemInst.Image")));
			this.MenuItemInst.Name = "MenuItemInst";
			this.MenuItemInst.Size = new System.Drawing.Size(158, 22);
			this.MenuItemInst.Text = "ライセンス認証";
			this.MenuItemInst.Click += new System.EventHandler(this.MenuItemInst_Click);
			// 
			// toolStripAboutUs
			// 
			this.toolStripAboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripAboutUs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAboutUs.Image")));
			this.toolStripAboutUs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripAboutUs.Name = "toolStripAboutUs";
			this.toolStripAboutUs.Size = new System.Drawing.Size(34, 34);
			this.toolStripAboutUs.Text = "漢字博士について";
			this.toolStripAboutUs.ToolTipText = "漢字博士からのお知らせ";
			this.toolStripAboutUs.Click += new System.EventHandler(this.toolStripAboutUs_Click);
			// 
			// LicenseDSP
			// 
			this.LicenseDSP.BackColor = System.Drawing.Color.White;
			this.LicenseDSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LicenseDSP.Enabled = false;
			this.LicenseDSP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LicenseDSP.Name = "LicenseDSP";
			this.LicenseDSP.Size = new System.Drawing.Size(70, 37);
			this.LicenseDSP.Text = "フリー版";
			this.LicenseDSP.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FontCombo
			// 
			this.FontCombo.BackColor = System.Drawing.Color.White;
			this.FontCombo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.FontCombo.Name = "FontCombo";
			this.FontCombo.Size = new System.Drawing.Size(175, 37);
			this.FontCombo.Text = "IPAmj明朝";
			this.FontCombo.SelectedIndexChanged += new System.EventHandler(this.FontCombo_SelectedIndexChanged);
			// 
			// toolStrip
			// 
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			 {
				this.toolStripExit,
				this.toolStripCopy,
				this.toolStripTools,
				this.toolStripAboutUs,
				this.DbUpdate,
				this.LicenseDSP,
				this.FontCombo
			});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(604, 37);
			this.toolStrip.TabIndex = 26;
			this.toolStrip.Text = "toolStrip1";
			// 
			// DbUpdate
			// 
			this.DbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("DbUpdate.Image")));
			this.DbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.DbUpdate.Name = "DbUpdate";
			this.DbUpdate.Size = new System.Drawing.Size(34, 34);
			this.DbUpdate.Text = "DBをアップデートしてください";
			this.DbUpdate.Visible = false;
			this.DbUpdate.Click += new System.EventHandler(this.DbUpdate_Click);
			// 
			// PictureBox2
			// 
			this.PictureBox2.Location = new System.Drawing.Point(354, 117);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(50, 46);
			this.PictureBox2.TabIndex = 34;
			this.PictureBox2.TabStop = false;
			// 
			// BackWard
			// 
			this.BackWard.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.BackWard.ForeColor = System.Drawing.Color.ForestGreen;
			this.BackWard.Location = new System.Drawing.Point(354, 199);
			this.BackWard.Name = "BackWard";
			this.BackWard.Size = new System.Drawing.Size(60, 40);
			this.BackWard.TabIndex = 40;
			this.BackWard.Text = "前方";
			this.BackWard.UseVisualStyleBackColor = true;
			this.BackWard.Click += new System.EventHandler(this.BackWard_Click);
			// 
			// ForWard
			// 
			this.ForWard.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForWard.ForeColor = System.Drawing.Color.ForestGreen;
			this.ForWard.Location = new System.Drawing.Point(525, 199);
			this.ForWard.Name = "ForWard";
			this.ForWard.Size = new System.Drawing.Size(60, 40);
			this.ForWard.TabIndex = 41;
			this.ForWard.Text = "後方";
			this.ForWard.UseVisualStyleBackColor = true;
			this.ForWard.Click += new System.EventHandler(this.ForWard_Click);
			// 
			// Kanji_Plain
			// 
			this.Kanji_Plain.Font = new System.Drawing.Font("ＭＳ 明朝", 50F, System.Drawing.FontStyle.Regular,
			 System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Kanji_Plain.Location = new System.Drawing.Point(20, 245);
			this.Kanji_Plain.Margin = new System.Windows.Forms.Padding(0);
			this.Kanji_Plain.Multiline = true;
			this.Kanji_Plain.Name = "Kanji_Plain";
			this.Kanji_Plain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Kanji_Plain.Size = new System.Drawing.Size(565, 300);
			this.Kanji_Plain.TabIndex = 21;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.ClientSize = new System.Drawing.Size(604, 598);
			this.ControlBox = false;
			this.Controls.Add(this.ForWard);
			this.Controls.Add(this.BackWard);
			this.Controls.Add(this.label_WaitFor);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.Ucode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.PictureBox2);
			this.Controls.Add(this.IvsStr);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.btn_Calcel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Kanji_Plain);
			this.Controls.Add(this.JiSu);
			this.Controls.Add(this.BusyuCode);
			this.Controls.Add(this.BusyuCombo);
			this.Controls.Add(this.Btn_Serch);
			this.Controls.Add(this.Btn_Exit);
			this.Controls.Add(this.label_busyu_comment);
			this.Controls.Add(this.label_yomi_comment);
			this.Controls.Add(this.Sokaku);
			this.Controls.Add(this.label_sokaku);
			this.Controls.Add(this.Busyu);
			this.Controls.Add(this.label_busyu);
			this.Controls.Add(this.Yomi);
			this.Controls.Add(this.label_yomi);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = " 漢字博士 漢太郎";
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
