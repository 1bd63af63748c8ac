/*
 * A settings dialog that copies values from the shared state G and the per-format store Mfm.E into
 * its controls, and writes the control values back into G only when the 設定 button is pressed.
 * Colours, the font and the background image are different: they are written into G as soon as
 * they are picked. The list box lets the user browse the eight formats, and each selection loads
 * that format into G through Mfm.formLoad. Because of that, close_Click reloads G.frm so that the
 * format in use comes back. The five numeric fields share one track bar, and numCtrl records which
 * field the bar currently drives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;

namespace Voice {
	public partial class Env:Form {

		private readonly string[] btnm = { "選 択", "閉じる" };  //frmSel.Text  書式選択未、選択済
		/// <summary>
		/// Each Point holds a minimum in X and a maximum in Y, indexed the same way as numCtrl and
		/// numName. Env_Load imposes these ranges over the designer ranges, so Clm changes from
		/// 10..40 to 5..40.
		/// </summary>
		private readonly Point[] MinMax = { new Point(10,50), new Point(5,40), new Point(0,30), new Point(0,30), new Point(30,100) };
		private readonly string[] numName = { "列 数", "桁 数", "画面横余裕[%]", "画面縦余裕[%]", "桝目幅率[%]"};
		/// <summary>
		/// Static, so it outlives the dialog, but Env_Load resets it to G.frm every time the dialog
		/// opens.
		/// </summary>
		private static int f = 0;  //frmBox indexChanged ﾌｫｰﾑ番号 / 設定ボタンかﾀﾞﾌﾞﾙｸﾘｯｸで決まる
		private static Point nmp;

		public Env() {
			InitializeComponent();
		}

		private void Env_Load(object sender, EventArgs e) {
			name.SelectionIndent = 5;
			// The list is placed 24 px to the right of the select button at the top edge; with the
			// designer values X = 282 + 65 + 24 = 371.
			nmp = frmSel.Location;
			nmp.X += frmSel.Width + 24;
			nmp.Y = 0;
			frmBox.Location = nmp;
			frmBox.Height = 184;
			// Shows eight entries such as "1 name", one for each format; name_TextChanged rebuilds
			// the list with the same text pattern.
			for(int i = 0;i < 8;i++) {
				frmBox.Items.Add((i + 1).ToString() + " " + Mfm.E.formnm[i]);
			}
			Line.Minimum = MinMax[0].X;
			Line.Maximum = MinMax[0].Y;
			Clm.Minimum = MinMax[1].X;
			Clm.Maximum = MinMax[1].Y;
			mrgH.Minimum = MinMax[2].X;
			mrgH.Maximum = MinMax[2].Y;
			mrgV.Minimum = MinMax[3].X;
			mrgV.Maximum = MinMax[3].Y;
			grdW.Minimum = MinMax[4].X;
			grdW.Maximum = MinMax[4].Y;
			Mfm.setRb(enc, G.ec_s);
			Mfm.setRb(nenc, G.nec_s);
			aschr.Value = G.aschr;
			asmin.Value = G.asmin;
			aschrCk.Checked = G.aschrCk;
			asminCk.Checked = G.asminCk;
			asmuch.Checked = G.asmuch;
			asrec.Value = G.asrec;

			f = G.frm;
			itemDsp(); //书式はﾒﾆｭｰm10のときのみ変更/ ok,close callしていない事に注意
			// A null sender leaves G.selBx unchanged, so this call only brings the button text and
			// the list's visibility into line with the stored flag.
			frmSel_Click(null, null);
		}

		//frmBox_IndexChanged時、OK時、LOAD時呼び出し
		private void itemDsp() {   //redraw mfmは設定(ok)時のみ。
			// Fills every control from G, so any edit not yet applied through ok_Click is
			// overwritten each time this runs.
			fno.Text = "書式 " + (f + 1).ToString();
			name.Text = Mfm.E.formnm[f];
			ved.Checked = G.ved;
			Line.Value = G.line;
			Clm.Value = G.clm;
			mrgH.Value = G.mrg.X;
			mrgV.Value = G.mrg.Y;
			grdW.Value = G.gdw;
			fntinf.Text = "本文表示ﾌｫﾝﾄ： " + (G.fntv ? "@" : "") + G.font.Name + "  " + G.font.SizeInPoints.ToString() + "p";

			Mfm.setRb(grid, G.grid);
			Mfm.setRb(ruby, G.ruby);
			fszF.Checked = G.fszF;
			lineF.Checked = G.lineF;
			clmF.Checked = G.clmF;
			StbOn.Checked = G.StbF;
			CrlOn.Checked = G.crlF;
			CurLn.Checked = G.curLn;
			// crCyc accepts only 1..5, and NumericUpDown throws when Value is outside its range.
			// An out-of-range stored cycle is therefore replaced with 2 in G as well as in the
			// control.
			try {
				crCyc.Value = G.crCyc;
			} catch {
				G.crCyc = 2;
				crCyc.Value = G.crCyc;
			}

			chrCol.BackColor = G.col;
			grdCol.BackColor = G.gcol;
			curCol.BackColor = G.ccol;
			mrkCol.BackColor = G.mcol;
			tchCol.BackColor = G.tcol;
			imcCol.BackColor = G.imecol;
			imbCol.BackColor = G.imebk;

			Mfm.setRb(back, G.back);
			backCol.BackColor = G.bcol;
			back1Tx.Text = Mfm.getFnames(1, G.tilefn);
			back2Tx.Text = Mfm.getFnames(1, G.stchfn);
		}

		private void frmBox_DoubleClick(object sender, EventArgs e) {
			// A double-click applies the format the same way as the 設定 button, but only when it
			// differs from the active format; otherwise a message shows for 2 seconds.
			if(f != G.frm) {
				ok_Click(null, null);
			} else {
				MSB.Show("同じ書式です。", "確認", 2000);
			}
		}

		private void frmBox_SelectedIndexChanged(object sender, EventArgs e) {
			f = frmBox.SelectedIndex;  //0:書式1,…
			// Loads format f into G before the redisplay, so G holds the browsed format until
			// ok_Click or close_Click runs.
			Mfm.formLoad(f);
			itemDsp();
		}

		private void frmSel_Click(object sender, EventArgs e) {
			if(sender != null) {
				G.selBx = !G.selBx;
			}
			frmSel.Text = G.selBx ? btnm[1] : btnm[0];
			bool brs = false; // false->見えない
			if(G.selBx) {
				frmBox.Location = nmp;
				frmBox.SetSelected(f, true);  //選択項目visual
				brs = true;
			}
			frmBox.Visible = brs;
		}

		private void name_TextChanged(object sender, EventArgs e) {
			// Renames the shown format in place in Mfm.E.formnm. Empty text is ignored, and text
			// longer than 12 characters only shows a message and is not stored.
			string sr = name.Text;
			int len = sr.Length;
			if(len < 1) { return;}
			if(len > 12) {
				MSB.Show("書式名の最大長は12文字です。" + len, "入力エラー", 2000);
				return;
			}
			if(!sr.Equals(Mfm.E.formnm[f])) {
				C.l(Mfm.E.formnm[f] + " → " + sr);
				Mfm.E.formnm[f] = sr;
				frmBox.Items.Clear();
				for(int i = 0;i < 8;i++) {
					frmBox.Items.Add((i + 1).ToString() + " " + Mfm.E.formnm[i]);
				}
			}
		}
		// --------------------------------------------------
		//	設定ボタン
		// --------------------------------------------------
		private void ok_Click(object sender,EventArgs e){
			bool ned = ved.Checked;
			// Stops while the dialog is still open when the vertical-display check disagrees with
			// the font's vertical flag, which is the '@' shown in fntinf.
			if(ned != G.fntv) {
				MSB.Show("縦／横形式指定と\n文字フォントが違っています。\nフォントタイプ（フォント名先頭の＠有無）か、\n縦／横書式指定の再設定が必要です。","警告",10000);
				return;
			}
			G.ved = ned;
			G.line = (int)Line.Value;
			G.clm = (int)Clm.Value;
			G.mrg.X = (int)mrgH.Value;
			G.mrg.Y = (int)mrgV.Value;
			G.gdw = (int)grdW.Value;
			G.grid = Mfm.getRb(grid);
			G.ruby = Mfm.getRb(ruby);
			G.fszF = fszF.Checked;
			G.lineF = lineF.Checked;
			G.clmF = clmF.Checked;
			G.StbF = StbOn.Checked;
			G.crlF = CrlOn.Checked;
			G.curLn = CurLn.Checked;
			G.crCyc = (int)crCyc.Value;
			G.ec_s = Mfm.getRb(enc);
			G.nec_s = Mfm.getRb(nenc);
			G.back = Mfm.getRb(back);
			G.aschr = (int)aschr.Value;
			G.asmin = (int)asmin.Value;
			G.aschrCk = aschrCk.Checked;
			G.asminCk = asminCk.Checked;
			G.asmuch = asmuch.Checked;
			G.asrec = (int)asrec.Value;

			// G is saved into slot f, and then the main window's current bounds are saved under
			// G.frm, which still names the old format at this point.
			Mfm.formSave(f);
			Mfm.E.MfmRect[G.frm] = G.mf.DesktopBounds;

			Close();  //formExit
			if(G.ved){
				G.mf.vSB.Visible = false;
				G.mf.hSB.Visible = true;
			}else{
				G.mf.vSB.Visible = true;
				G.mf.hSB.Visible = false;
			}
			G.mf.statStrip.Visible = G.StbF;
			G.MfmRect = Mfm.E.MfmRect[f];
			// Saved bounds are applied only when they are wider than 100 and taller than 50, so an
			// unset rectangle leaves the window where it is.
			if(G.MfmRect.Width > 100 && G.MfmRect.Height > 50) {
				G.mf.DesktopBounds = G.MfmRect;
			}
			// G.frm must change only after the old format's bounds have been stored above.
			G.frm = f;
			Mfm.getTxtSz = false; //sensehanni sizebarで
			Mfm.backDraw();
			G.mf.genTxFont();  //ganmen setarex
			Mfm.getTagChrSize();
			G.mf.ExInvalid(true);
		}

		// --------------------------------------------------
		//	設定終わり
		// --------------------------------------------------

		private void close_Click(object sender,EventArgs e){  //読込時は呼ばないformLoadしておくこと！！
			Mfm.formLoad(G.frm);  // 一覧で選んだ書式を読込んでいても、使用中の書式に戻す
			Close();
		}

		/// <summary>
		/// -1 means no numeric field has been clicked yet; this is static, so the choice survives
		/// reopening the dialog.
		/// </summary>
		private static int numCtrl = -1;  // trackBar数値割当用 0:列数,1:桁数,2:横余裕,3:縦余裕,4:桝目幅

		private void TB_ValueChanged(object sender,EventArgs e){
			if(numCtrl < 0){
				MSB.Show("先に数値項目を選択してください。","エラー",1000);
				return;
			}
			// The bar's range was copied from MinMax for the same field, so the value always fits
			// that field; for example, after mrgH is clicked the bar runs 0..30.
			int val = TB.Value;
			TB_Type.Text = numName[numCtrl] + "： " + val.ToString();
			switch(numCtrl){
			case 0:
				Line.Value = val;
				break;
			case 1:
				Clm.Value = val;
				break;
			case 2:
				mrgH.Value = val;
				break;
			case 3:
				mrgV.Value = val;
				break;
			case 4:
				grdW.Value = val;
				break;
			}
		}
		/// <summary>
		/// Each of the five handlers follows this order: choose the field, narrow the bar's range,
		/// then set the bar to the field's value. The last step raises ValueChanged, which writes
		/// the same value back and updates TB_Type.
		/// </summary>
		private void Line_Click(object sender,EventArgs e){
			numCtrl = 0;
			TB.Minimum = MinMax[numCtrl].X;
			TB.Maximum = MinMax[numCtrl].Y;
			TB.Value = (int)Line.Value;
		}
		private void Clm_Click(object sender,EventArgs e){
			numCtrl = 1;
			TB.Minimum = MinMax[numCtrl].X;
			TB.Maximum = MinMax[numCtrl].Y;
			TB.Value = (int)Clm.Value;
		}

		private void mrgH_Click(object sender,EventArgs e){
			numCtrl = 2;
			TB.Minimum = MinMax[numCtrl].X;
			TB.Maximum = MinMax[numCtrl].Y;
			TB.Value = (int)mrgH.Value;
		}

		private void mrgV_Click(object sender,EventArgs e){
			numCtrl = 3;
			TB.Minimum = MinMax[numCtrl].X;
			TB.Maximum = MinMax[numCtrl].Y;
			TB.Value = (int)mrgV.Value;
		}

		private void grdW_Click(object sender,EventArgs e){
			numCtrl = 4;
			TB.Minimum = MinMax[numCtrl].X;
			TB.Maximum = MinMax[numCtrl].Y;
			TB.Value = (int)grdW.Value;
		}

		/// <summary>
		/// Each colour handler writes the choice into G and onto the button at once; Cancel leaves
		/// both unchanged.
		/// </summary>
		private void chrCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.col;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.col = cd.Color;
				chrCol.BackColor = G.col;
			}
		}
		private void grdCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.gcol;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.gcol = cd.Color;
				grdCol.BackColor = G.gcol;
			}
		}
		private void curCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.ccol;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.ccol = cd.Color;
				curCol.BackColor = G.ccol;
			}
		}
		private void mrkCol_Click(object sender,EventArgs e) {
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.mcol;
			if(cd.ShowDialog() != DialogResult.Cancel) {
				G.mcol = cd.Color;
				mrkCol.BackColor = G.mcol;
			}
		}

		private void tchCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.tcol;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.tcol = cd.Color;
				tchCol.BackColor = G.tcol;
			}
		}

		private void imcCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.imecol;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.imecol = cd.Color;
				imcCol.BackColor = G.imecol;
			}
		}
		private void imbCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.imebk;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.imebk = cd.Color;
				imbCol.BackColor = G.imebk;
			}
		}
		//--------- 背景設定

		private void backCol_Click(object sender,EventArgs e){
			ColorDialog cd = new ColorDialog();
			cd.FullOpen = true;
			cd.Color = G.bcol;
			if(cd.ShowDialog() != DialogResult.Cancel){
				G.bcol = cd.Color;
				backCol.BackColor = G.bcol;
			}
		}

		private void fileSel_Click(object sender,EventArgs e){
			// Stores the radio choice in G at once. Index 0 (fill) has no image file, so only 1
			// (tile) and 2 (full image) go on.
			G.back = Mfm.getRb(back);
			if(G.back < 1) {
				MSB.Show("敷詰めか全面画像を選択してください。", "確認", 2000);
				return;
			}
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = Mfm.GetAppPath();
			ofd.Filter = "画像ファイル(*.jpg *.png)|*.jpg;*.jpeg;*.png";
			ofd.RestoreDirectory = true;
			if(ofd.ShowDialog() == DialogResult.OK) {
				// The file is opened only to confirm it can be read; only its path is kept.
				System.IO.Stream st = ofd.OpenFile();
				if(st != null) {
					st.Close();  // 読めるかを見るだけなので閉じる
					if(G.back == 1) {
						G.tilefn = ofd.FileName;
						back1Tx.Text = Mfm.getFnames(1,G.tilefn);
					} else {
						G.stchfn = ofd.FileName;
						back2Tx.Text = Mfm.getFnames(1,G.stchfn);
					}
				}
			}
		}

		private void help_Click(object sender,EventArgs e){
			Mfm.EnvHelp();
		}

		private void Env_Click(object sender,EventArgs e){
			// Clicking the form's background clears the label and collapses the bar's range to
			// 0..0; numCtrl is not reset.
			TB_Type.Text = "";
			TB.Minimum = 0;
			TB.Maximum = 0;
			TB.Value = 0;
		}

		private void autoexe_Click(object sender,EventArgs e){
			StringBuilder sb = new StringBuilder();
			if(Auto.autoSave(sb)){
				MSB.Show(sb + "\n\nを保存しました。","保存確認",2000);
			}
		}

		private void font_Click(object sender,EventArgs e){
			FontDialog fd = new FontDialog();
			// The dialog starts with the current font, including its vertical flag, and is limited
			// to sizes of 10 to 24 points.
			fd.Font = new Font(G.font.Name,G.font.Size,G.font.Style,G.font.Unit,G.font.GdiCharSet,G.fntv);
			fd.Color = G.col;
			fd.MaxSize = 24;
			fd.MinSize = 10;
			fd.FontMustExist = true;
			fd.AllowVerticalFonts = true;
			fd.ShowColor = true;
			fd.ShowEffects = true;
			fd.FixedPitchOnly = false;
			fd.AllowVectorFonts = true;
			if(fd.ShowDialog() != DialogResult.Cancel){
				// The font and its vertical flag go both into G and into slot f of Mfm.E, and the
				// colour picked in this dialog also becomes the text colour G.col.
				G.font = fd.Font;
				G.fntv = fd.Font.GdiVerticalFont;
				G.col = fd.Color;
				Mfm.E.font[f] = G.font;
				Mfm.E.fntv[f] = G.fntv;
				// itemDsp refreshes fntinf but also resets the other controls from G.
				itemDsp();
				Mfm.getTxtSz = false;
			}
		}
		private Point msPnt;
		/// <summary>
		/// The press point is remembered so that dragging with the left button moves the window,
		/// which has no control box, by the mouse's offset from that point.
		/// </summary>
		private void Env_MouseDown(object sender, MouseEventArgs e) {
			if((e.Button & MouseButtons.Left) == MouseButtons.Left) {
				msPnt = new Point(e.X,e.Y);
			}
		}

		private void Env_MouseMove(object sender, MouseEventArgs e) {
			if((e.Button & MouseButtons.Left) == MouseButtons.Left) {
				this.Left += e.X - msPnt.X;
				this.Top += e.Y - msPnt.Y;
			}
		}
	}
}
