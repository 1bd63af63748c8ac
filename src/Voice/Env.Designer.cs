namespace Voice {
	
	partial class Env {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.ok = new System.Windows.Forms.Button();
			this.close = new System.Windows.Forms.Button();
			this.Line = new System.Windows.Forms.NumericUpDown();
			this.Clm = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TB = new System.Windows.Forms.TrackBar();
			this.TB_Type = new System.Windows.Forms.Label();
			this.grid0 = new System.Windows.Forms.RadioButton();
			this.grid1 = new System.Windows.Forms.RadioButton();
			this.grid2 = new System.Windows.Forms.RadioButton();
			this.grid3 = new System.Windows.Forms.RadioButton();
			this.grid = new System.Windows.Forms.GroupBox();
			this.sizeCon = new System.Windows.Forms.GroupBox();
			this.fszF = new System.Windows.Forms.CheckBox();
			this.clmF = new System.Windows.Forms.CheckBox();
			this.lineF = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ClMg = new System.Windows.Forms.NumericUpDown();
			this.LnMg = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.chrCol = new System.Windows.Forms.Button();
			this.curCol = new System.Windows.Forms.Button();
			this.imcCol = new System.Windows.Forms.Button();
			this.imbCol = new System.Windows.Forms.Button();
			this.grdCol = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.enc = new System.Windows.Forms.GroupBox();
			this.enc4 = new System.Windows.Forms.RadioButton();
			this.enc2 = new System.Windows.Forms.RadioButton();
			this.enc3 = new System.Windows.Forms.RadioButton();
			this.enc0 = new System.Windows.Forms.RadioButton();
			this.enc1 = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.color = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tchCol = new System.Windows.Forms.Button();
			this.mrkCol = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.ruby = new System.Windows.Forms.GroupBox();
			this.ruby2 = new System.Windows.Forms.RadioButton();
			this.ruby0 = new System.Windows.Forms.RadioButton();
			this.ruby1 = new System.Windows.Forms.RadioButton();
			this.help = new System.Windows.Forms.Button();
			this.CrlOn = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.grdW = new System.Windows.Forms.NumericUpDown();
			this.aschrCk = new System.Windows.Forms.CheckBox();
			this.asminCk = new System.Windows.Forms.CheckBox();
			this.asmuch = new System.Windows.Forms.CheckBox();
			this.aschr = new System.Windows.Forms.NumericUpDown();
			this.asmin = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.asrec = new System.Windows.Forms.NumericUpDown();
			this.auto = new System.Windows.Forms.GroupBox();
			this.autoexe = new System.Windows.Forms.Button();
			this.back = new System.Windows.Forms.GroupBox();
			this.fileSel = new System.Windows.Forms.Button();
			this.back2Tx = new System.Windows.Forms.TextBox();
			this.back1Tx = new System.Windows.Forms.TextBox();
			this.backCol = new System.Windows.Forms.Button();
			this.back2 = new System.Windows.Forms.RadioButton();
			this.back0 = new System.Windows.Forms.RadioButton();
			this.back1 = new System.Windows.Forms.RadioButton();
			this.StbOn = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.mrgH = new System.Windows.Forms.NumericUpDown();
			this.mrgV = new System.Windows.Forms.NumericUpDown();
			this.nenc = new System.Windows.Forms.GroupBox();
			this.nenc4 = new System.Windows.Forms.RadioButton();
			this.nenc2 = new System.Windows.Forms.RadioButton();
			this.nenc3 = new System.Windows.Forms.RadioButton();
			this.nenc1 = new System.Windows.Forms.RadioButton();
			this.font = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.CurLn = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.crCyc = new System.Windows.Forms.NumericUpDown();
			this.frm = new System.Windows.Forms.GroupBox();
			this.frmSel = new System.Windows.Forms.Button();
			this.fno = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.RichTextBox();
			this.ved = new System.Windows.Forms.CheckBox();
			this.fntinf = new System.Windows.Forms.Label();
			this.comLb = new System.Windows.Forms.Label();
			this.frmBox = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.Line)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Clm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TB)).BeginInit();
			this.grid.SuspendLayout();
			this.sizeCon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ClMg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LnMg)).BeginInit();
			this.enc.SuspendLayout();
			this.color.SuspendLayout();
			this.ruby.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aschr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.asmin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.asrec)).BeginInit();
			this.auto.SuspendLayout();
			this.back.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mrgH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mrgV)).BeginInit();
			this.nenc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.crCyc)).BeginInit();
			this.frm.SuspendLayout();
			this.SuspendLayout();
			// 
			// ok
			// 
			this.ok.Font = new System.Drawing.Font("Meiryo UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ok.Location = new System.Drawing.Point(789, 614);
			this.ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(87, 41);
			this.ok.TabIndex = 0;
			this.ok.Text = "設 定";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// close
			// 
			this.close.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.close.Location = new System.Drawing.Point(891, 614);
			this.close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(87, 41);
			this.close.TabIndex = 1;
			this.close.Text = "閉じる";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// Line
			// 
			this.Line.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Line.Location = new System.Drawing.Point(94, 155);
			this.Line.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Line.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.Line.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.Line.Name = "Line";
			this.Line.Size = new System.Drawing.Size(70, 27);
			this.Line.TabIndex = 2;
			this.Line.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Line.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.Line.Click += new System.EventHandler(this.Line_Click);
			// 
			// Clm
			// 
			this.Clm.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Clm.Location = new System.Drawing.Point(94, 195);
			this.Clm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Clm.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.Clm.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.Clm.Name = "Clm";
			this.Clm.Size = new System.Drawing.Size(70, 27);
			this.Clm.TabIndex = 3;
			this.Clm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Clm.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
			this.Clm.Click += new System.EventHandler(this.Clm_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(45, 155);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 25);
			this.label1.TabIndex = 4;
			this.label1.Text = "列 数";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(45, 195);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 25);
			this.label2.TabIndex = 5;
			this.label2.Text = "桁 数";
			// 
			// TB
			// 
			this.TB.Location = new System.Drawing.Point(28, 254);
			this.TB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TB.Maximum = 50;
			this.TB.Minimum = 10;
			this.TB.Name = "TB";
			this.TB.Size = new System.Drawing.Size(339, 56);
			this.TB.TabIndex = 6;
			this.TB.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.TB.Value = 10;
			this.TB.ValueChanged += new System.EventHandler(this.TB_ValueChanged);
			// 
			// TB_Type
			// 
			this.TB_Type.AutoSize = true;
			this.TB_Type.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TB_Type.Location = new System.Drawing.Point(47, 236);
			this.TB_Type.Name = "TB_Type";
			this.TB_Type.Size = new System.Drawing.Size(375, 24);
			this.TB_Type.TabIndex = 7;
			this.TB_Type.Text = "数値入力欄のｸﾘｯｸで下のﾄﾗｯｸﾊﾞｰが使えます。";
			// 
			// grid0
			// 
			this.grid0.AccessibleName = "";
			this.grid0.AutoSize = true;
			this.grid0.Location = new System.Drawing.Point(11, 24);
			this.grid0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid0.Name = "grid0";
			this.grid0.Size = new System.Drawing.Size(64, 29);
			this.grid0.TabIndex = 8;
			this.grid0.TabStop = true;
			this.grid0.Text = "なし";
			this.grid0.UseVisualStyleBackColor = true;
			// 
			// grid1
			// 
			this.grid1.AccessibleName = "";
			this.grid1.AutoSize = true;
			this.grid1.Location = new System.Drawing.Point(11, 56);
			this.grid1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(73, 29);
			this.grid1.TabIndex = 9;
			this.grid1.TabStop = true;
			this.grid1.Text = "縦線";
			this.grid1.UseVisualStyleBackColor = true;
			// 
			// grid2
			// 
			this.grid2.AccessibleName = "";
			this.grid2.AutoSize = true;
			this.grid2.Location = new System.Drawing.Point(11, 88);
			this.grid2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid2.Name = "grid2";
			this.grid2.Size = new System.Drawing.Size(73, 29);
			this.grid2.TabIndex = 10;
			this.grid2.TabStop = true;
			this.grid2.Text = "複線";
			this.grid2.UseVisualStyleBackColor = true;
			// 
			// grid3
			// 
			this.grid3.AccessibleName = "";
			this.grid3.AutoSize = true;
			this.grid3.Location = new System.Drawing.Point(11, 120);
			this.grid3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid3.Name = "grid3";
			this.grid3.Size = new System.Drawing.Size(73, 29);
			this.grid3.TabIndex = 11;
			this.grid3.TabStop = true;
			this.grid3.Text = "桝目";
			this.grid3.UseVisualStyleBackColor = true;
			// 
			// grid
			// 
			this.grid.Controls.Add(this.grid2);
			this.grid.Controls.Add(this.grid3);
			this.grid.Controls.Add(this.grid0);
			this.grid.Controls.Add(this.grid1);
			this.grid.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grid.Location = new System.Drawing.Point(22, 376);
			this.grid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid.Name = "grid";
			this.grid.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grid.Size = new System.Drawing.Size(84, 156);
			this.grid.TabIndex = 12;
			this.grid.TabStop = false;
			this.grid.Text = "罫 線";
			// 
			// sizeCon
			// 
			this.sizeCon.Controls.Add(this.fszF);
			this.sizeCon.Controls.Add(this.clmF);
			this.sizeCon.Controls.Add(this.lineF);
			this.sizeCon.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sizeCon.Location = new System.Drawing.Point(246, 376);
			this.sizeCon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sizeCon.Name = "sizeCon";
			this.sizeCon.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.sizeCon.Size = new System.Drawing.Size(120, 156);
			this.sizeCon.TabIndex = 13;
			this.sizeCon.TabStop = false;
			this.sizeCon.Text = "ﾌｫｰﾑｻｲｽﾞ制御";
			// 
			// fszF
			// 
			this.fszF.AutoSize = true;
			this.fszF.Location = new System.Drawing.Point(12, 26);
			this.fszF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fszF.Name = "fszF";
			this.fszF.Size = new System.Drawing.Size(120, 29);
			this.fszF.TabIndex = 2;
			this.fszF.Text = "文字サイズ";
			this.fszF.UseVisualStyleBackColor = true;
			// 
			// clmF
			// 
			this.clmF.AutoSize = true;
			this.clmF.Location = new System.Drawing.Point(13, 90);
			this.clmF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.clmF.Name = "clmF";
			this.clmF.Size = new System.Drawing.Size(74, 29);
			this.clmF.TabIndex = 1;
			this.clmF.Text = "桁数";
			this.clmF.UseVisualStyleBackColor = true;
			// 
			// lineF
			// 
			this.lineF.AutoSize = true;
			this.lineF.Location = new System.Drawing.Point(13, 58);
			this.lineF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lineF.Name = "lineF";
			this.lineF.Size = new System.Drawing.Size(74, 29);
			this.lineF.TabIndex = 0;
			this.lineF.Text = "列数";
			this.lineF.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(792, 583);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 20);
			this.label3.TabIndex = 18;
			this.label3.Text = "桁間余裕[%]";
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(792, 553);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(163, 20);
			this.label4.TabIndex = 17;
			this.label4.Text = "削除：列間余裕[%]";
			this.label4.Visible = false;
			// 
			// ClMg
			// 
			this.ClMg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ClMg.Location = new System.Drawing.Point(897, 579);
			this.ClMg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ClMg.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.ClMg.Name = "ClMg";
			this.ClMg.Size = new System.Drawing.Size(70, 27);
			this.ClMg.TabIndex = 16;
			this.ClMg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ClMg.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.ClMg.Visible = false;
			// 
			// LnMg
			// 
			this.LnMg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.LnMg.Location = new System.Drawing.Point(897, 549);
			this.LnMg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.LnMg.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.LnMg.Name = "LnMg";
			this.LnMg.Size = new System.Drawing.Size(70, 27);
			this.LnMg.TabIndex = 15;
			this.LnMg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.LnMg.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.LnMg.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(17, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 25);
			this.label5.TabIndex = 19;
			this.label5.Text = "本文文字";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(17, 94);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 25);
			this.label6.TabIndex = 20;
			this.label6.Text = "カーソル";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(17, 193);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 25);
			this.label7.TabIndex = 21;
			this.label7.Text = "IME文字";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(17, 225);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(89, 25);
			this.label8.TabIndex = 22;
			this.label8.Text = "IME背景";
			// 
			// chrCol
			// 
			this.chrCol.Location = new System.Drawing.Point(90, 27);
			this.chrCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chrCol.Name = "chrCol";
			this.chrCol.Size = new System.Drawing.Size(69, 27);
			this.chrCol.TabIndex = 23;
			this.chrCol.UseVisualStyleBackColor = true;
			this.chrCol.Click += new System.EventHandler(this.chrCol_Click);
			// 
			// curCol
			// 
			this.curCol.Location = new System.Drawing.Point(90, 91);
			this.curCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.curCol.Name = "curCol";
			this.curCol.Size = new System.Drawing.Size(69, 27);
			this.curCol.TabIndex = 24;
			this.curCol.UseVisualStyleBackColor = true;
			this.curCol.Click += new System.EventHandler(this.curCol_Click);
			// 
			// imcCol
			// 
			this.imcCol.Location = new System.Drawing.Point(90, 190);
			this.imcCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.imcCol.Name = "imcCol";
			this.imcCol.Size = new System.Drawing.Size(69, 27);
			this.imcCol.TabIndex = 25;
			this.imcCol.UseVisualStyleBackColor = true;
			this.imcCol.Click += new System.EventHandler(this.imcCol_Click);
			// 
			// imbCol
			// 
			this.imbCol.Location = new System.Drawing.Point(90, 223);
			this.imbCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.imbCol.Name = "imbCol";
			this.imbCol.Size = new System.Drawing.Size(69, 27);
			this.imbCol.TabIndex = 26;
			this.imbCol.UseVisualStyleBackColor = true;
			this.imbCol.Click += new System.EventHandler(this.imbCol_Click);
			// 
			// grdCol
			// 
			this.grdCol.Location = new System.Drawing.Point(90, 59);
			this.grdCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdCol.Name = "grdCol";
			this.grdCol.Size = new System.Drawing.Size(69, 27);
			this.grdCol.TabIndex = 28;
			this.grdCol.UseVisualStyleBackColor = true;
			this.grdCol.Click += new System.EventHandler(this.grdCol_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(17, 61);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 25);
			this.label9.TabIndex = 27;
			this.label9.Text = "罫 線";
			// 
			// enc
			// 
			this.enc.Controls.Add(this.enc4);
			this.enc.Controls.Add(this.enc2);
			this.enc.Controls.Add(this.enc3);
			this.enc.Controls.Add(this.enc0);
			this.enc.Controls.Add(this.enc1);
			this.enc.Controls.Add(this.label10);
			this.enc.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.enc.Location = new System.Drawing.Point(627, 301);
			this.enc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc.Name = "enc";
			this.enc.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc.Size = new System.Drawing.Size(186, 238);
			this.enc.TabIndex = 13;
			this.enc.TabStop = false;
			this.enc.Text = "文書ﾌｧｲﾙ形式 (ｴﾝｺｰﾄﾞ)";
			// 
			// enc4
			// 
			this.enc4.AccessibleName = "";
			this.enc4.AutoSize = true;
			this.enc4.Location = new System.Drawing.Point(21, 149);
			this.enc4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc4.Name = "enc4";
			this.enc4.Size = new System.Drawing.Size(130, 29);
			this.enc4.TabIndex = 12;
			this.enc4.TabStop = true;
			this.enc4.Text = "UTF-16BE";
			this.enc4.UseVisualStyleBackColor = true;
			// 
			// enc2
			// 
			this.enc2.AccessibleName = "";
			this.enc2.AutoSize = true;
			this.enc2.Location = new System.Drawing.Point(21, 86);
			this.enc2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc2.Name = "enc2";
			this.enc2.Size = new System.Drawing.Size(93, 29);
			this.enc2.TabIndex = 10;
			this.enc2.TabStop = true;
			this.enc2.Text = "UTF-8";
			this.enc2.UseVisualStyleBackColor = true;
			// 
			// enc3
			// 
			this.enc3.AccessibleName = "";
			this.enc3.AutoSize = true;
			this.enc3.Location = new System.Drawing.Point(21, 117);
			this.enc3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc3.Name = "enc3";
			this.enc3.Size = new System.Drawing.Size(126, 29);
			this.enc3.TabIndex = 11;
			this.enc3.TabStop = true;
			this.enc3.Text = "UNICODE";
			this.enc3.UseVisualStyleBackColor = true;
			// 
			// enc0
			// 
			this.enc0.AccessibleName = "";
			this.enc0.AutoSize = true;
			this.enc0.Location = new System.Drawing.Point(21, 24);
			this.enc0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc0.Name = "enc0";
			this.enc0.Size = new System.Drawing.Size(73, 29);
			this.enc0.TabIndex = 8;
			this.enc0.TabStop = true;
			this.enc0.Text = "自動";
			this.enc0.UseVisualStyleBackColor = true;
			// 
			// enc1
			// 
			this.enc1.AccessibleName = "";
			this.enc1.AutoSize = true;
			this.enc1.Location = new System.Drawing.Point(21, 54);
			this.enc1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.enc1.Name = "enc1";
			this.enc1.Size = new System.Drawing.Size(110, 29);
			this.enc1.TabIndex = 9;
			this.enc1.TabStop = true;
			this.enc1.Text = "Shift-Jis";
			this.enc1.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Location = new System.Drawing.Point(20, 182);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(183, 57);
			this.label10.TabIndex = 29;
			this.label10.Text = "形式を変更して保存する、\r\nまたは読込時に文字化けする\r\n場合に設定してください。";
			// 
			// color
			// 
			this.color.Controls.Add(this.label20);
			this.color.Controls.Add(this.tchCol);
			this.color.Controls.Add(this.mrkCol);
			this.color.Controls.Add(this.label13);
			this.color.Controls.Add(this.label11);
			this.color.Controls.Add(this.curCol);
			this.color.Controls.Add(this.label5);
			this.color.Controls.Add(this.label6);
			this.color.Controls.Add(this.grdCol);
			this.color.Controls.Add(this.label7);
			this.color.Controls.Add(this.label9);
			this.color.Controls.Add(this.label8);
			this.color.Controls.Add(this.imbCol);
			this.color.Controls.Add(this.chrCol);
			this.color.Controls.Add(this.imcCol);
			this.color.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.color.Location = new System.Drawing.Point(408, 25);
			this.color.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.color.Name = "color";
			this.color.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.color.Size = new System.Drawing.Size(178, 294);
			this.color.TabIndex = 30;
			this.color.TabStop = false;
			this.color.Text = "各色設定";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label20.Location = new System.Drawing.Point(16, 160);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(92, 25);
			this.label20.TabIndex = 55;
			this.label20.Text = "付箋文字";
			// 
			// tchCol
			// 
			this.tchCol.Location = new System.Drawing.Point(89, 157);
			this.tchCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tchCol.Name = "tchCol";
			this.tchCol.Size = new System.Drawing.Size(69, 27);
			this.tchCol.TabIndex = 56;
			this.tchCol.UseVisualStyleBackColor = true;
			this.tchCol.Click += new System.EventHandler(this.tchCol_Click);
			// 
			// mrkCol
			// 
			this.mrkCol.Location = new System.Drawing.Point(89, 124);
			this.mrkCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mrkCol.Name = "mrkCol";
			this.mrkCol.Size = new System.Drawing.Size(70, 27);
			this.mrkCol.TabIndex = 32;
			this.mrkCol.UseVisualStyleBackColor = true;
			this.mrkCol.Click += new System.EventHandler(this.mrkCol_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label13.Location = new System.Drawing.Point(16, 126);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 25);
			this.label13.TabIndex = 31;
			this.label13.Text = "マーク";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(46, 256);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(115, 38);
			this.label11.TabIndex = 30;
			this.label11.Text = "ボタンのｸﾘｯｸで\r\n色選択が出ます。";
			// 
			// ruby
			// 
			this.ruby.Controls.Add(this.ruby2);
			this.ruby.Controls.Add(this.ruby0);
			this.ruby.Controls.Add(this.ruby1);
			this.ruby.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ruby.Location = new System.Drawing.Point(120, 376);
			this.ruby.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ruby.Name = "ruby";
			this.ruby.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ruby.Size = new System.Drawing.Size(112, 156);
			this.ruby.TabIndex = 13;
			this.ruby.TabStop = false;
			this.ruby.Text = "ル ビ (ﾌﾘｶﾞﾅ)";
			// 
			// ruby2
			// 
			this.ruby2.AccessibleName = "";
			this.ruby2.AutoSize = true;
			this.ruby2.Location = new System.Drawing.Point(18, 90);
			this.ruby2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ruby2.Name = "ruby2";
			this.ruby2.Size = new System.Drawing.Size(93, 29);
			this.ruby2.TabIndex = 10;
			this.ruby2.TabStop = true;
			this.ruby2.Text = "本文中";
			this.ruby2.UseVisualStyleBackColor = true;
			// 
			// ruby0
			// 
			this.ruby0.AccessibleName = "";
			this.ruby0.AutoSize = true;
			this.ruby0.Location = new System.Drawing.Point(18, 26);
			this.ruby0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ruby0.Name = "ruby0";
			this.ruby0.Size = new System.Drawing.Size(73, 29);
			this.ruby0.TabIndex = 8;
			this.ruby0.TabStop = true;
			this.ruby0.Text = "表示";
			this.ruby0.UseVisualStyleBackColor = true;
			// 
			// ruby1
			// 
			this.ruby1.AccessibleName = "";
			this.ruby1.AutoSize = true;
			this.ruby1.Location = new System.Drawing.Point(18, 58);
			this.ruby1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ruby1.Name = "ruby1";
			this.ruby1.Size = new System.Drawing.Size(93, 29);
			this.ruby1.TabIndex = 9;
			this.ruby1.TabStop = true;
			this.ruby1.Text = "非表示";
			this.ruby1.UseVisualStyleBackColor = true;
			// 
			// help
			// 
			this.help.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.help.Location = new System.Drawing.Point(687, 614);
			this.help.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.help.Name = "help";
			this.help.Size = new System.Drawing.Size(87, 41);
			this.help.TabIndex = 31;
			this.help.Text = "ヘルプ";
			this.help.UseVisualStyleBackColor = true;
			this.help.Click += new System.EventHandler(this.help_Click);
			// 
			// CrlOn
			// 
			this.CrlOn.AutoSize = true;
			this.CrlOn.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CrlOn.Location = new System.Drawing.Point(30, 619);
			this.CrlOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.CrlOn.Name = "CrlOn";
			this.CrlOn.Size = new System.Drawing.Size(159, 29);
			this.CrlOn.TabIndex = 32;
			this.CrlOn.Text = "改行マーク表示";
			this.CrlOn.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(187, 195);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(111, 25);
			this.label12.TabIndex = 34;
			this.label12.Text = "桝目幅[%]";
			// 
			// grdW
			// 
			this.grdW.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.grdW.Location = new System.Drawing.Point(275, 195);
			this.grdW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdW.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            0});
			this.grdW.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.grdW.Name = "grdW";
			this.grdW.Size = new System.Drawing.Size(70, 27);
			this.grdW.TabIndex = 33;
			this.grdW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.grdW.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.grdW.Click += new System.EventHandler(this.grdW_Click);
			// 
			// aschrCk
			// 
			this.aschrCk.AutoSize = true;
			this.aschrCk.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.aschrCk.Location = new System.Drawing.Point(640, 88);
			this.aschrCk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.aschrCk.Name = "aschrCk";
			this.aschrCk.Size = new System.Drawing.Size(134, 29);
			this.aschrCk.TabIndex = 35;
			this.aschrCk.Text = "編集文字数";
			this.aschrCk.UseVisualStyleBackColor = true;
			// 
			// asminCk
			// 
			this.asminCk.AutoSize = true;
			this.asminCk.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.asminCk.Location = new System.Drawing.Point(640, 125);
			this.asminCk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.asminCk.Name = "asminCk";
			this.asminCk.Size = new System.Drawing.Size(174, 29);
			this.asminCk.TabIndex = 36;
			this.asminCk.Text = "経過時間（分）";
			this.asminCk.UseVisualStyleBackColor = true;
			// 
			// asmuch
			// 
			this.asmuch.AutoSize = true;
			this.asmuch.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.asmuch.Location = new System.Drawing.Point(640, 161);
			this.asmuch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.asmuch.Name = "asmuch";
			this.asmuch.Size = new System.Drawing.Size(174, 29);
			this.asmuch.TabIndex = 37;
			this.asmuch.Text = "上両条件合致時";
			this.asmuch.UseVisualStyleBackColor = true;
			// 
			// aschr
			// 
			this.aschr.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.aschr.Location = new System.Drawing.Point(778, 86);
			this.aschr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.aschr.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.aschr.Name = "aschr";
			this.aschr.Size = new System.Drawing.Size(66, 27);
			this.aschr.TabIndex = 38;
			this.aschr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.aschr.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// asmin
			// 
			this.asmin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.asmin.Location = new System.Drawing.Point(778, 121);
			this.asmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.asmin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.asmin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.asmin.Name = "asmin";
			this.asmin.Size = new System.Drawing.Size(66, 27);
			this.asmin.TabIndex = 39;
			this.asmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.asmin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(639, 199);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 25);
			this.label14.TabIndex = 40;
			this.label14.Text = "保存履歴数";
			// 
			// asrec
			// 
			this.asrec.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.asrec.Location = new System.Drawing.Point(739, 196);
			this.asrec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.asrec.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.asrec.Name = "asrec";
			this.asrec.Size = new System.Drawing.Size(59, 27);
			this.asrec.TabIndex = 41;
			this.asrec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.asrec.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// auto
			// 
			this.auto.Controls.Add(this.autoexe);
			this.auto.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.auto.Location = new System.Drawing.Point(627, 59);
			this.auto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.auto.Name = "auto";
			this.auto.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.auto.Size = new System.Drawing.Size(229, 222);
			this.auto.TabIndex = 42;
			this.auto.TabStop = false;
			this.auto.Text = "自動保存";
			// 
			// autoexe
			// 
			this.autoexe.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.autoexe.Location = new System.Drawing.Point(73, 175);
			this.autoexe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.autoexe.Name = "autoexe";
			this.autoexe.Size = new System.Drawing.Size(87, 36);
			this.autoexe.TabIndex = 43;
			this.autoexe.Text = "手動実行";
			this.autoexe.UseVisualStyleBackColor = true;
			this.autoexe.Click += new System.EventHandler(this.autoexe_Click);
			// 
			// back
			// 
			this.back.Controls.Add(this.fileSel);
			this.back.Controls.Add(this.back2Tx);
			this.back.Controls.Add(this.back1Tx);
			this.back.Controls.Add(this.backCol);
			this.back.Controls.Add(this.back2);
			this.back.Controls.Add(this.back0);
			this.back.Controls.Add(this.back1);
			this.back.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back.Location = new System.Drawing.Point(401, 336);
			this.back.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back.Name = "back";
			this.back.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back.Size = new System.Drawing.Size(196, 203);
			this.back.TabIndex = 14;
			this.back.TabStop = false;
			this.back.Text = "画面背景色";
			// 
			// fileSel
			// 
			this.fileSel.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.fileSel.Location = new System.Drawing.Point(122, 127);
			this.fileSel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fileSel.Name = "fileSel";
			this.fileSel.Size = new System.Drawing.Size(58, 30);
			this.fileSel.TabIndex = 44;
			this.fileSel.Text = "選 択";
			this.fileSel.UseVisualStyleBackColor = true;
			this.fileSel.Click += new System.EventHandler(this.fileSel_Click);
			// 
			// back2Tx
			// 
			this.back2Tx.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back2Tx.Location = new System.Drawing.Point(21, 159);
			this.back2Tx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back2Tx.Multiline = true;
			this.back2Tx.Name = "back2Tx";
			this.back2Tx.ReadOnly = true;
			this.back2Tx.Size = new System.Drawing.Size(159, 27);
			this.back2Tx.TabIndex = 44;
			this.back2Tx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// back1Tx
			// 
			this.back1Tx.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back1Tx.Location = new System.Drawing.Point(21, 88);
			this.back1Tx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back1Tx.Multiline = true;
			this.back1Tx.Name = "back1Tx";
			this.back1Tx.ReadOnly = true;
			this.back1Tx.Size = new System.Drawing.Size(159, 27);
			this.back1Tx.TabIndex = 43;
			this.back1Tx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// backCol
			// 
			this.backCol.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.backCol.Location = new System.Drawing.Point(107, 27);
			this.backCol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.backCol.Name = "backCol";
			this.backCol.Size = new System.Drawing.Size(73, 27);
			this.backCol.TabIndex = 33;
			this.backCol.UseVisualStyleBackColor = true;
			this.backCol.Click += new System.EventHandler(this.backCol_Click);
			// 
			// back2
			// 
			this.back2.AccessibleName = "";
			this.back2.AutoSize = true;
			this.back2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back2.Location = new System.Drawing.Point(19, 132);
			this.back2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back2.Name = "back2";
			this.back2.Size = new System.Drawing.Size(113, 29);
			this.back2.TabIndex = 10;
			this.back2.TabStop = true;
			this.back2.Text = "全面画像";
			this.back2.UseVisualStyleBackColor = true;
			// 
			// back0
			// 
			this.back0.AccessibleName = "";
			this.back0.AutoSize = true;
			this.back0.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back0.Location = new System.Drawing.Point(19, 28);
			this.back0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back0.Name = "back0";
			this.back0.Size = new System.Drawing.Size(100, 29);
			this.back0.TabIndex = 8;
			this.back0.TabStop = true;
			this.back0.Text = "塗り潰し";
			this.back0.UseVisualStyleBackColor = true;
			// 
			// back1
			// 
			this.back1.AccessibleName = "";
			this.back1.AutoSize = true;
			this.back1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.back1.Location = new System.Drawing.Point(19, 64);
			this.back1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.back1.Name = "back1";
			this.back1.Size = new System.Drawing.Size(113, 29);
			this.back1.TabIndex = 9;
			this.back1.TabStop = true;
			this.back1.Text = "敷詰画像";
			this.back1.UseVisualStyleBackColor = true;
			// 
			// StbOn
			// 
			this.StbOn.AutoSize = true;
			this.StbOn.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.StbOn.Location = new System.Drawing.Point(30, 559);
			this.StbOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.StbOn.Name = "StbOn";
			this.StbOn.Size = new System.Drawing.Size(182, 29);
			this.StbOn.TabIndex = 43;
			this.StbOn.Text = "ステータスバー表示";
			this.StbOn.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label15.Location = new System.Drawing.Point(187, 116);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(111, 25);
			this.label15.TabIndex = 47;
			this.label15.Text = "横余裕[%]";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label16.Location = new System.Drawing.Point(187, 155);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(111, 25);
			this.label16.TabIndex = 46;
			this.label16.Text = "縦余裕[%]";
			// 
			// mrgH
			// 
			this.mrgH.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.mrgH.Location = new System.Drawing.Point(275, 115);
			this.mrgH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mrgH.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.mrgH.Name = "mrgH";
			this.mrgH.Size = new System.Drawing.Size(70, 27);
			this.mrgH.TabIndex = 45;
			this.mrgH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mrgH.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mrgH.Click += new System.EventHandler(this.mrgH_Click);
			// 
			// mrgV
			// 
			this.mrgV.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.mrgV.Location = new System.Drawing.Point(275, 155);
			this.mrgV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.mrgV.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.mrgV.Name = "mrgV";
			this.mrgV.Size = new System.Drawing.Size(70, 27);
			this.mrgV.TabIndex = 44;
			this.mrgV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mrgV.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.mrgV.Click += new System.EventHandler(this.mrgV_Click);
			// 
			// nenc
			// 
			this.nenc.Controls.Add(this.nenc4);
			this.nenc.Controls.Add(this.nenc2);
			this.nenc.Controls.Add(this.nenc3);
			this.nenc.Controls.Add(this.nenc1);
			this.nenc.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nenc.Location = new System.Drawing.Point(825, 301);
			this.nenc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc.Name = "nenc";
			this.nenc.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc.Size = new System.Drawing.Size(152, 238);
			this.nenc.TabIndex = 48;
			this.nenc.TabStop = false;
			this.nenc.Text = "新規文書ﾌｧｲﾙ形式";
			// 
			// nenc4
			// 
			this.nenc4.AccessibleName = "";
			this.nenc4.AutoSize = true;
			this.nenc4.Location = new System.Drawing.Point(21, 150);
			this.nenc4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc4.Name = "nenc4";
			this.nenc4.Size = new System.Drawing.Size(130, 29);
			this.nenc4.TabIndex = 12;
			this.nenc4.TabStop = true;
			this.nenc4.Text = "UTF-16BE";
			this.nenc4.UseVisualStyleBackColor = true;
			// 
			// nenc2
			// 
			this.nenc2.AccessibleName = "";
			this.nenc2.AutoSize = true;
			this.nenc2.Location = new System.Drawing.Point(21, 84);
			this.nenc2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc2.Name = "nenc2";
			this.nenc2.Size = new System.Drawing.Size(93, 29);
			this.nenc2.TabIndex = 10;
			this.nenc2.TabStop = true;
			this.nenc2.Text = "UTF-8";
			this.nenc2.UseVisualStyleBackColor = true;
			// 
			// nenc3
			// 
			this.nenc3.AccessibleName = "";
			this.nenc3.AutoSize = true;
			this.nenc3.Location = new System.Drawing.Point(21, 117);
			this.nenc3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc3.Name = "nenc3";
			this.nenc3.Size = new System.Drawing.Size(126, 29);
			this.nenc3.TabIndex = 11;
			this.nenc3.TabStop = true;
			this.nenc3.Text = "UNICODE";
			this.nenc3.UseVisualStyleBackColor = true;
			// 
			// nenc1
			// 
			this.nenc1.AccessibleName = "";
			this.nenc1.AutoSize = true;
			this.nenc1.Location = new System.Drawing.Point(21, 52);
			this.nenc1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nenc1.Name = "nenc1";
			this.nenc1.Size = new System.Drawing.Size(110, 29);
			this.nenc1.TabIndex = 9;
			this.nenc1.TabStop = true;
			this.nenc1.Text = "Shift-Jis";
			this.nenc1.UseVisualStyleBackColor = true;
			// 
			// font
			// 
			this.font.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.font.Location = new System.Drawing.Point(128, 321);
			this.font.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.font.Name = "font";
			this.font.Size = new System.Drawing.Size(135, 32);
			this.font.TabIndex = 49;
			this.font.Text = "文字フォント選択";
			this.font.UseVisualStyleBackColor = true;
			this.font.Click += new System.EventHandler(this.font_Click);
			// 
			// label17
			// 
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label17.Location = new System.Drawing.Point(386, 112);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(2, 440);
			this.label17.TabIndex = 50;
			// 
			// label18
			// 
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label18.Location = new System.Drawing.Point(610, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(2, 570);
			this.label18.TabIndex = 51;
			// 
			// CurLn
			// 
			this.CurLn.AutoSize = true;
			this.CurLn.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CurLn.Location = new System.Drawing.Point(30, 589);
			this.CurLn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.CurLn.Name = "CurLn";
			this.CurLn.Size = new System.Drawing.Size(175, 29);
			this.CurLn.TabIndex = 52;
			this.CurLn.Text = "カーソル棒線表示";
			this.CurLn.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label19.Location = new System.Drawing.Point(188, 617);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(180, 25);
			this.label19.TabIndex = 54;
			this.label19.Text = "ｶｰｿﾙﾌﾞﾘﾝｸ周期[秒]";
			// 
			// crCyc
			// 
			this.crCyc.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.crCyc.Location = new System.Drawing.Point(331, 618);
			this.crCyc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.crCyc.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.crCyc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.crCyc.Name = "crCyc";
			this.crCyc.Size = new System.Drawing.Size(40, 27);
			this.crCyc.TabIndex = 53;
			this.crCyc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.crCyc.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// frm
			// 
			this.frm.Controls.Add(this.frmSel);
			this.frm.Controls.Add(this.fno);
			this.frm.Controls.Add(this.name);
			this.frm.Font = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.frm.Location = new System.Drawing.Point(23, 18);
			this.frm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.frm.Name = "frm";
			this.frm.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.frm.Size = new System.Drawing.Size(357, 76);
			this.frm.TabIndex = 13;
			this.frm.TabStop = false;
			this.frm.Text = "編集画面書式";
			// 
			// frmSel
			// 
			this.frmSel.BackColor = System.Drawing.SystemColors.Desktop;
			this.frmSel.Font = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.frmSel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.frmSel.Location = new System.Drawing.Point(282, 34);
			this.frmSel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.frmSel.Name = "frmSel";
			this.frmSel.Size = new System.Drawing.Size(65, 30);
			this.frmSel.TabIndex = 45;
			this.frmSel.Text = "選 択";
			this.frmSel.UseVisualStyleBackColor = false;
			this.frmSel.Click += new System.EventHandler(this.frmSel_Click);
			// 
			// fno
			// 
			this.fno.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.fno.Location = new System.Drawing.Point(8, 37);
			this.fno.Name = "fno";
			this.fno.Size = new System.Drawing.Size(58, 22);
			this.fno.TabIndex = 55;
			this.fno.Text = "書式";
			// 
			// name
			// 
			this.name.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.name.ImeMode = System.Windows.Forms.ImeMode.On;
			this.name.Location = new System.Drawing.Point(66, 34);
			this.name.Multiline = false;
			this.name.Name = "name";
			this.name.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.name.Size = new System.Drawing.Size(211, 30);
			this.name.TabIndex = 55;
			this.name.Text = "";
			this.name.TextChanged += new System.EventHandler(this.name_TextChanged);
			// 
			// ved
			// 
			this.ved.AutoSize = true;
			this.ved.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ved.Location = new System.Drawing.Point(51, 115);
			this.ved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ved.Name = "ved";
			this.ved.Size = new System.Drawing.Size(129, 29);
			this.ved.TabIndex = 55;
			this.ved.Text = "縦書き表示";
			this.ved.UseVisualStyleBackColor = true;
			// 
			// fntinf
			// 
			this.fntinf.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.fntinf.Location = new System.Drawing.Point(22, 295);
			this.fntinf.Name = "fntinf";
			this.fntinf.Size = new System.Drawing.Size(348, 22);
			this.fntinf.TabIndex = 56;
			this.fntinf.Text = "フォント";
			this.fntinf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comLb
			// 
			this.comLb.BackColor = System.Drawing.SystemColors.Desktop;
			this.comLb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.comLb.Font = new System.Drawing.Font("Meiryo UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comLb.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.comLb.Location = new System.Drawing.Point(701, 21);
			this.comLb.Name = "comLb";
			this.comLb.Size = new System.Drawing.Size(204, 24);
			this.comLb.TabIndex = 57;
			this.comLb.Text = "全書式共通項目";
			this.comLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmBox
			// 
			this.frmBox.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.frmBox.FormattingEnabled = true;
			this.frmBox.ItemHeight = 25;
			this.frmBox.Location = new System.Drawing.Point(420, 631);
			this.frmBox.Name = "frmBox";
			this.frmBox.Size = new System.Drawing.Size(220, 4);
			this.frmBox.TabIndex = 58;
			this.frmBox.SelectedIndexChanged += new System.EventHandler(this.frmBox_SelectedIndexChanged);
			this.frmBox.DoubleClick += new System.EventHandler(this.frmBox_DoubleClick);
			// 
			// Env
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(1000, 675);
			this.ControlBox = false;
			this.Controls.Add(this.frmBox);
			this.Controls.Add(this.comLb);
			this.Controls.Add(this.fntinf);
			this.Controls.Add(this.nenc);
			this.Controls.Add(this.ved);
			this.Controls.Add(this.frm);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.crCyc);
			this.Controls.Add(this.CurLn);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.font);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.mrgH);
			this.Controls.Add(this.mrgV);
			this.Controls.Add(this.StbOn);
			this.Controls.Add(this.back);
			this.Controls.Add(this.asrec);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.asmin);
			this.Controls.Add(this.aschr);
			this.Controls.Add(this.asmuch);
			this.Controls.Add(this.asminCk);
			this.Controls.Add(this.aschrCk);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.grdW);
			this.Controls.Add(this.CrlOn);
			this.Controls.Add(this.help);
			this.Controls.Add(this.ruby);
			this.Controls.Add(this.color);
			this.Controls.Add(this.enc);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ClMg);
			this.Controls.Add(this.LnMg);
			this.Controls.Add(this.sizeCon);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.TB_Type);
			this.Controls.Add(this.TB);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Clm);
			this.Controls.Add(this.Line);
			this.Controls.Add(this.close);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.auto);
			this.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Env";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.Env_Load);
			this.Click += new System.EventHandler(this.Env_Click);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Env_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Env_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.Line)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Clm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TB)).EndInit();
			this.grid.ResumeLayout(false);
			this.grid.PerformLayout();
			this.sizeCon.ResumeLayout(false);
			this.sizeCon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ClMg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LnMg)).EndInit();
			this.enc.ResumeLayout(false);
			this.enc.PerformLayout();
			this.color.ResumeLayout(false);
			this.color.PerformLayout();
			this.ruby.ResumeLayout(false);
			this.ruby.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aschr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.asmin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.asrec)).EndInit();
			this.auto.ResumeLayout(false);
			this.back.ResumeLayout(false);
			this.back.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mrgH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mrgV)).EndInit();
			this.nenc.ResumeLayout(false);
			this.nenc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.crCyc)).EndInit();
			this.frm.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button close;
		private System.Windows.Forms.NumericUpDown Line;
		private System.Windows.Forms.NumericUpDown Clm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar TB;
		private System.Windows.Forms.Label TB_Type;
		private System.Windows.Forms.RadioButton grid0;
		private System.Windows.Forms.RadioButton grid1;
		private System.Windows.Forms.RadioButton grid2;
		private System.Windows.Forms.RadioButton grid3;
		private System.Windows.Forms.GroupBox grid;
		private System.Windows.Forms.GroupBox sizeCon;
		private System.Windows.Forms.CheckBox fszF;
		private System.Windows.Forms.CheckBox clmF;
		private System.Windows.Forms.CheckBox lineF;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown ClMg;
		private System.Windows.Forms.NumericUpDown LnMg;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button chrCol;
		private System.Windows.Forms.Button curCol;
		private System.Windows.Forms.Button imcCol;
		private System.Windows.Forms.Button imbCol;
		private System.Windows.Forms.Button grdCol;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox enc;
		private System.Windows.Forms.RadioButton enc2;
		private System.Windows.Forms.RadioButton enc3;
		private System.Windows.Forms.RadioButton enc0;
		private System.Windows.Forms.RadioButton enc1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox color;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox ruby;
		private System.Windows.Forms.RadioButton ruby2;
		private System.Windows.Forms.RadioButton ruby0;
		private System.Windows.Forms.RadioButton ruby1;
		private System.Windows.Forms.RadioButton enc4;
		private System.Windows.Forms.Button help;
		private System.Windows.Forms.CheckBox CrlOn;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown grdW;
		private System.Windows.Forms.Button mrkCol;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox aschrCk;
		private System.Windows.Forms.CheckBox asminCk;
		private System.Windows.Forms.CheckBox asmuch;
		private System.Windows.Forms.NumericUpDown aschr;
		private System.Windows.Forms.NumericUpDown asmin;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown asrec;
		private System.Windows.Forms.GroupBox auto;
		private System.Windows.Forms.Button autoexe;
		private System.Windows.Forms.GroupBox back;
		private System.Windows.Forms.RadioButton back2;
		private System.Windows.Forms.RadioButton back0;
		private System.Windows.Forms.RadioButton back1;
		private System.Windows.Forms.Button backCol;
		private System.Windows.Forms.Button fileSel;
		private System.Windows.Forms.TextBox back2Tx;
		private System.Windows.Forms.TextBox back1Tx;
		private System.Windows.Forms.CheckBox StbOn;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown mrgH;
		private System.Windows.Forms.NumericUpDown mrgV;
		private System.Windows.Forms.GroupBox nenc;
		private System.Windows.Forms.RadioButton nenc4;
		private System.Windows.Forms.RadioButton nenc2;
		private System.Windows.Forms.RadioButton nenc3;
		private System.Windows.Forms.RadioButton nenc1;
		private System.Windows.Forms.Button font;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox CurLn;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.NumericUpDown crCyc;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Button tchCol;
		private System.Windows.Forms.GroupBox frm;
		private System.Windows.Forms.RichTextBox name;
		private System.Windows.Forms.Label fno;
		private System.Windows.Forms.CheckBox ved;
		private System.Windows.Forms.Label fntinf;
		private System.Windows.Forms.Label comLb;
		private System.Windows.Forms.ListBox frmBox;
		private System.Windows.Forms.Button frmSel;
	}
}
