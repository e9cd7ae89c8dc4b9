/*
 * Builds an editable grid of bit-detection conditions inside pnlCondition, where each OR row holds
 * a checkbox, eight condition buttons joined by "＆" labels, and a memo textbox. Controls are found
 * by names that encode their position (btn_row_col, lbl_row_col, txt_row, chk_row), so one row
 * index links a row's controls, its 0/1 checkbox flag in alCondition and its BitDetectionTB entry
 * in ListOneHeader. Clicking a condition button opens frmBitCondition and copies its result into
 * that row's entry at the button's column. Deleting checked rows removes their controls and
 * entries, then renames and moves the later rows up so that indexes stay contiguous. The
 * inNext*Top fields carry the Y position for the next row from one call to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace eCatIoMmi {
    /// <summary>
    /// ビット検知設定
    /// </summary>
    public partial class frmBitDetection : Form {
        /// <summary>
        /// OR/ANDの最大数。
        /// </summary>
        private int inMaxAND = 8;
        /// <summary>
        /// The add button refuses a new row once this many rows exist; inMaxAND is also the column
        /// count per row and sets the memo textbox X position (116 * 8 = 928).
        /// </summary>
        private int inMaxOR = 1000;

        /// <summary>
        /// ボタンの間隔
        /// </summary>
        private int inBtnPointX = 104;
        /// <summary>
        /// Vertical step added to inNextbtnTop after each row is created or moved, so rows sit 36
        /// px apart.
        /// </summary>
        private int inBtnPointY = 36;

        /// <summary>
        /// ラベルの間隔
        /// </summary>
        private int inlblPointX = 104;
        private int inlblPointY = 36;

        /// <summary>
        /// テキストボックスの間隔
        /// </summary>
        private int intxtPointY = 36;

        /// <summary>
        /// チェックボックスの間隔
        /// </summary>
        private int inchkPointY = 36;

        /// <summary>
        /// 作成される条件のボタンのY座標。
        /// </summary>
        private int inNextbtnTop = 10;

        /// <summary>
        /// 作成される条件のラベルのベックスのY座標。
        /// </summary>
        private int inNextlblTop = 19;

        /// <summary>
        /// 作成される条件のテキストボックスのY座標。
        /// </summary>
        private int inNexttxtTop = 16;

        /// <summary>
        /// 作成されるチェックボックスのY座標。
        /// </summary>
        private int inNextchkTop = 17;

        /// <summary>
        /// Y positions of the first row removed in one delete pass; the surviving later rows are
        /// repacked starting from here.
        /// </summary>
        private int inFastDelbtnTop = 0;
        private int inFastDellblTop = 0;
        private int inFastDeltxtTop = 0;
        private int inFastDelchkTop = 0;

        /// <summary>
        /// Passed by reference, together with fViewConfig, to each frmBitCondition opened from a
        /// condition button.
        /// </summary>
        public eCSlvDef stDfTB;
        private frmViewConfig fViewConfig;
        private frmBitCondition fmBitCondition;

        /// <summary>
        /// One flag per row, 1 while that row's checkbox is checked and 0 otherwise; each slot's
        /// index is the row number used in control names and in ListOneHeader.
        /// </summary>
        private ArrayList alCondition;
        /// <summary>
        /// One BitDetectionTB per row, with each array slot matching a button column; the first
        /// entry is BitDetTB, added on load.
        /// </summary>
        public List<BitDetectionTB> ListOneHeader;
        public BitDetectionTB BitDetTB;

        /// <summary>
        /// 現在のORの数。
        /// </summary>
        private int inNowOR = 0;

        /// <summary>
        /// フォームイニシャライザー
        /// </summary>
        public frmBitDetection() {
            // Builds only the designer controls; alCondition, ListOneHeader and BitDetTB are
            // created by the other constructor, which frmBitDetection_Load relies on.
            InitializeComponent();
        }

        /// <summary>
        /// フォームイニシャライザー
        /// </summary>
        public frmBitDetection(ref eCSlvDef stDefTB, ref frmViewConfig fmViewConfig) {
            InitializeComponent();

            // 変数初期化
            this.stDfTB = stDefTB;                      // 設定読み込み構造体
            this.fViewConfig = fmViewConfig;            // 親フォーム

            this.alCondition = new ArrayList();        //新規条件の情報をリスト化

            this.BitDetTB = new BitDetectionTB();       //ビット検知設定DB情報
            this.ListOneHeader = new List<BitDetectionTB>();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmBitDetection_Load(object sender, System.EventArgs e) {

            // Creates row 0 and raises inNowOR to 1, so the lookups below find btn_0_0, lbl_0_0
            // and txt_0.
            fnCreateCondition();                         //条件を作成
            this.alCondition.Add(0);                    //条件フラグリストに条件を加える
            ListOneHeader.Add(this.BitDetTB);

            //条件名ラベルの変更
            Control[] c;         //コントローラ
            c = this.Controls.Find("btn_0_" + (inNowOR - 1).ToString(), true);
            if (c == null)
                return;

            // Header captions 条件1..条件8 sit 17 px right of each button column; for j = 2 that is 95
            // + 208 + 17 = 320.
            for (int j = 0; j < inMaxAND; j++) {
                Label label = new Label();
                label.Name = "lblCondition" + j;
                label.Location = new Point(c[0].Location.X + inBtnPointX * j + 17, 2);
                label.Size = new Size(40, 30);
                label.Text = "条件" + (j + 1);
                this.pnlHeader.Controls.Add(label);

            }

            Control[] cl;         //コントローラ
            cl = this.Controls.Find("lbl_" + (inNowOR - 1).ToString() + "_0", true);
            if (cl == null)
                return;
            // Aligns the No caption with row 0's hidden first label (x 20) and the memo caption
            // with its textbox (x 928).
            lblNo.Left = cl[0].Location.X;

            Control[] cc;         //コントローラ
            cc = this.Controls.Find("txt_" + (inNowOR - 1).ToString(), true);
            if (cc == null)
                return;
            lblComment.Left = cc[0].Location.X;
        }

        /// <summary>
        /// ビット条件設定ボタン
        /// </summary>
        private void btnConditionSet_Click(object sender, EventArgs e) {
            fmBitCondition = new frmBitCondition(ref stDfTB, ref fViewConfig);
            
            // A cancelled dialog leaves the button image and the row's stored values unchanged.
            if (System.Windows.Forms.DialogResult.OK != fmBitCondition.ShowDialog(this)) {
                fmBitCondition.Dispose();
                return;
            }

            Button btn = (Button)sender;

            // The hidden picture boxes serve only as image sources: state 1 shows up, 2 down, 3
            // equal and 4 change, and any other value clears the image.
            if (fmBitCondition.inRdoState == 1) {
                btn.Image = picUp.Image;
            } else if (fmBitCondition.inRdoState == 2) {
                btn.Image = picDown.Image;
            } else if (fmBitCondition.inRdoState == 3) {
                btn.Image = picEqual.Image;
            } else if (fmBitCondition.inRdoState == 4) {
                btn.Image = picChange.Image;
            } else {
                btn.Image = null;
            }

            int inHeaderNo=0;
            int inAndNo = 0;

            // The name btn_row_col gives the ListOneHeader row and the array slot; btn_3_5, for
            // example, writes slot 5 of row 3. fnMoveCondition renames buttons after deletes, so
            // the row part keeps matching ListOneHeader.
            string[] words = btn.Name.Split('_');
            inHeaderNo = Convert.ToInt32(words[1]);
            inAndNo = Convert.ToInt32(words[2]);
            ListOneHeader[inHeaderNo].uiMixIndex[inAndNo] = fmBitCondition._uiMixIndex;
            ListOneHeader[inHeaderNo].uiCondition[inAndNo] = fmBitCondition._uiCondition;
            ListOneHeader[inHeaderNo].uiValue[inAndNo] = fmBitCondition._uiValue;
            ListOneHeader[inHeaderNo].strMemo[inAndNo] = fmBitCondition._strMemo;
            fmBitCondition.Dispose();
        }

        /// <summary>
        /// 条件追加ボタン
        /// </summary>
        private void btnConditionAdd_Click(object sender, EventArgs e) {
            //最大数を超えたら警告メッセージ
            if (inNowOR >= inMaxOR) {
                // inNowOR is the current row count, so 1000 existing rows block another one.
                MessageBox.Show("OR条件の最大件数は " + inMaxOR + "件 です。", "Information",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            //スクロールバーを一番上に
            pnlCondition.AutoScrollPosition = new System.Drawing.Point(0, 0);
            

            // Control locations inside a scrolled panel are measured from its visible area, so the
            // scroll is reset first; with it at the top, the inNext*Top values place the new row
            // directly below the last one. The flag list and ListOneHeader grow together, so the
            // new index matches in all three.
            fnCreateCondition();                         //条件を作成
            this.alCondition.Add(0);                    //条件フラグリストに条件を加える
            ListOneHeader.Add(new BitDetectionTB());    //行ごとの条件
        }

        /// <summary>
        /// 条件削除ボタン
        /// </summary>
        private void btnConditionDel_Click(object sender, EventArgs e) {
            // Collects, in ascending order, the old indexes of the rows that stay.
            ArrayList alTmp = new ArrayList();

            int inNo = 0;

            // Each checked row is removed. The layout positions of the first removed row become
            // the starting point for repacking the remaining rows, and the indexes of unchecked
            // rows are collected in alTmp in ascending order. alTmp.Count rows stay before row i,
            // so that is row i's index in ListOneHeader.
            for (int i = 0; i < this.alCondition.Count; i++) {
                if (Convert.ToInt32(this.alCondition[i]) == 1) {
                    //スクロールバーを一番上に
                    pnlCondition.AutoScrollPosition = new System.Drawing.Point(0, 0);

                    // Leaves inNext*Top holding this row's positions, which the block below keeps
                    // when this is the first deletion.
                    fnDeleteCondition(i);                 //条件を削除
                    ListOneHeader.RemoveAt(alTmp.Count);

                    if (inNo == 0) {
                        this.inFastDelbtnTop = this.inNextbtnTop;
                        this.inFastDellblTop = this.inNextlblTop;
                        this.inFastDeltxtTop = this.inNexttxtTop;
                        this.inFastDelchkTop = this.inNextchkTop;
                        inNo = 1;
                    }
                } else {
                    alTmp.Add(i);
                }
            }

            // Nothing is moved when no row was checked.
            if (inNo == 1) {
                this.inNextbtnTop = this.inFastDelbtnTop;
                this.inNextlblTop = this.inFastDellblTop;
                this.inNexttxtTop = this.inFastDeltxtTop;
                this.inNextchkTop = this.inFastDelchkTop;

                // Rows before the first removed one keep their index and position, and each later
                // survivor moves up. Deleting row 1 of rows 0..3 gives alTmp [0,2,3], so row 2
                // becomes row 1 at the freed Y and row 3 becomes row 2 one 36 px step lower.
                // Targets are handled in ascending order, so a new name is never still held by a
                // live control.
                for (int i = 0; i < alTmp.Count; i++) {
                    if (Convert.ToInt32(alTmp[i]) != i) {
                        fnMoveCondition(Convert.ToInt32(alTmp[i]), i);  //条件を移動
                    }

                    // Only unchecked rows survive, so every flag restarts at 0.
                    alTmp[i] = 0;
                }

                this.alCondition = alTmp;
                // With the count reduced, the next added row takes the first free index and the Y
                // left after the last move.
                this.inNowOR = this.alCondition.Count;
            }

        }

        /// <summary>
        /// 登録ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Only hides the form, so its rows and ListOneHeader remain in the object.
            this.Visible = false;
        }

        /// <summary>
        /// 条件作成処理
        /// </summary>
        private void fnCreateCondition() {
            // Creates row inNowOR at the current inNext*Top values, which then advance by one step
            // each so the next row sits 36 px lower.
            this.SuspendLayout();

            // OR条件チェックボックス
            CheckBox chkCondition = new CheckBox();
            chkCondition.Name = "chk_" + this.inNowOR;
            chkCondition.Location = new Point(2, this.inNextchkTop);
            this.inNextchkTop = chkCondition.Top;
            chkCondition.Text = "OR条件" + (this.inNowOR + 1);
            chkCondition.Size = new Size(90, 15);
            chkCondition.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            // Tag holds the row index that checkBox_CheckedChanged uses as the flag slot;
            // fnMoveCondition updates it.
            chkCondition.Tag = inNowOR;
            this.pnlCondition.Controls.Add(chkCondition);

            for (int j = 0; j < inMaxAND; j++) {
                Label lblAnd = new Label();
                lblAnd.Name = "lbl_" + this.inNowOR + "_" + j;

                // Column 0's label is hidden and only marks the row, while later columns put ＆
                // between buttons; column 1's label sits at x 174, between button 0 (95..170) and
                // button 1 at 199.
                if (j == 0) {
                    lblAnd.Location = new Point(20 + inlblPointX * j, this.inNextlblTop);
                    lblAnd.Size = new Size(70, 30);
                    lblAnd.Text = "OR条件" + (this.inNowOR + 1);
                    lblAnd.Visible = false;

                    this.inNextlblTop = lblAnd.Top;
                } else {
                    lblAnd.Location = new Point(70 + inlblPointX * j, this.inNextlblTop);
                    lblAnd.Size = new Size(17, 30);
                    lblAnd.Text = "＆";
                }

                this.pnlCondition.Controls.Add(lblAnd);

                //条件ボタンの生成
                Button btnSet;
                btnSet = new Button();
                // This row_col name is how btnConditionSet_Click finds the ListOneHeader slot.
                btnSet.Name = "btn_" + this.inNowOR + "_" + j;
                btnSet.Click += new EventHandler(btnConditionSet_Click);
                btnSet.Location = new Point(95 + inBtnPointX * j, this.inNextbtnTop);
                btnSet.Size = new Size(75, 30);

                this.inNextbtnTop = btnSet.Top;

                this.pnlCondition.Controls.Add(btnSet);
            }

            //メモテキストボックスの生成
            TextBox txtComment = new TextBox();
            txtComment.Name = "txt_" + this.inNowOR;
            // With eight columns the memo starts at x 928, past the last button's right edge at 95
            // + 728 + 75 = 898.
            txtComment.Location = new Point(116 * this.inMaxAND, this.inNexttxtTop);
            txtComment.Size = new Size(193, 19);
            this.inNexttxtTop = txtComment.Top;

            txtComment.MaxLength = 64;

            this.pnlCondition.Controls.Add(txtComment);

            this.ResumeLayout(false);

            // Incremented after all controls are named, so inNowOR becomes the row count and the
            // next row's index.
            this.inNowOR = this.inNowOR + 1;

            this.inNextbtnTop += this.inBtnPointY;
            this.inNextlblTop += this.inlblPointY;
            this.inNexttxtTop += this.intxtPointY;
            this.inNextchkTop += this.inchkPointY;
        }

        /// <summary>
        /// 条件削除処理
        /// </summary>
        private void fnDeleteCondition(int inNo) {
            //ボタンを削除
            for (int j = 0; j < inMaxAND; j++) {
                // Each removed control's Top is written back to inNext*Top, so afterwards these
                // hold the deleted row's positions. Find searches the whole form and recurses into
                // pnlCondition.
                Control[] ctl;
                ctl = this.Controls.Find("btn_" + inNo + "_" + j, true);
                if (ctl == null)
                    return;

                this.inNextbtnTop = ctl[0].Top;
                this.pnlCondition.Controls.Remove((Button)ctl[0]);
                ctl[0].Dispose();

                Control[] ctll;
                ctll = this.Controls.Find("lbl_" + inNo + "_" + j, true);
                if (ctll == null)
                    return;

                this.inNextlblTop = ctll[0].Top;
                this.pnlCondition.Controls.Remove((Label)ctll[0]);
                ctll[0].Dispose();
            }

            //メモテキストボックスを削除
            Control[] ctt;
            ctt = this.Controls.Find("txt_" + inNo, true);
            if (ctt == null)
                return;

            this.inNexttxtTop = ctt[0].Top;
            this.pnlCondition.Controls.Remove((TextBox)ctt[0]);
            ctt[0].Dispose();

            //チェックボックスを削除
            Control[] ctc;
            ctc = this.Controls.Find("chk_" + inNo, true);
            if (ctc == null)
                return;

            this.inNextchkTop = ctc[0].Top;
            this.pnlCondition.Controls.Remove((CheckBox)ctc[0]);
            ctc[0].Dispose();
        }

        /// <summary>
        /// 条件移動処理
        /// </summary>
        private void fnMoveCondition(int inNo, int inMoveNo) {
            // Renames row inNo's controls to index inMoveNo and places them at the current
            // inNext*Top, using the same X formulas as fnCreateCondition; the step added at the
            // end lets consecutive calls stack rows.
            Control[] ctl;

            //ボタン移動
            for (int j = 0; j < inMaxAND; j++) {
                ctl = this.Controls.Find("btn_" + inNo + "_" + j, true);
                if (ctl == null)
                    return;

                Button btnSet = (Button)ctl[0];
                btnSet.Name = "btn_" + inMoveNo + "_" + j;
                btnSet.Top = this.inNextbtnTop;
                btnSet.Left = 95 + inBtnPointX * j;

                Control[] ctll;
                ctll = this.Controls.Find("lbl_" + inNo + "_" + j, true);
                if (ctll == null)
                    return;

                Label lblAnd = (Label)ctll[0];
                lblAnd.Name = "lbl_" + inMoveNo + "_" + j;
                lblAnd.Top = this.inNextlblTop;
                if (j == 0) {
                    lblAnd.Left = 20 + inlblPointX * j;
                } else {
                    lblAnd.Left = 70 + inlblPointX * j;
                }

            }

            //メモテキストボックスを移動
            Control[] ctt;
            ctt = this.Controls.Find("txt_" + inNo, true);
            if (ctt == null)
                return;

            TextBox txtComment = (TextBox)ctt[0];
            txtComment.Name = "txt_" + inMoveNo;

            txtComment.Top = this.inNexttxtTop;
            txtComment.Left = 116 * this.inMaxAND;

            //チェックボックスを移動
            Control[] ctc;
            ctc = this.Controls.Find("chk_" + inNo, true);
            if (ctc == null)
                return;

            CheckBox chkCondition = (CheckBox)ctc[0];

            chkCondition.Name = "chk_" + inMoveNo;
            // Name, text and Tag all follow the new index, so later checks update the right
            // alCondition slot.
            chkCondition.Text = "OR条件" + (inMoveNo + 1);
            chkCondition.Tag = inMoveNo;
            chkCondition.Top = this.inNextchkTop;
            chkCondition.Left = 2;


            //位置情報を戻す
            this.inNextbtnTop += this.inBtnPointY;
            this.inNextlblTop += this.inlblPointY;
            this.inNexttxtTop += this.intxtPointY;
            this.inNextchkTop += this.inchkPointY;
        }

        /// <summary>
        /// チェックボックスの選択状態が変更されたとき
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e) {
            // Tag is the row index, kept current by fnMoveCondition, so the flag lands in this
            // row's slot.
            CheckBox chk = (CheckBox)sender;

            if (chk.Checked) {
                //チェックが入っていれば1を
                this.alCondition[Convert.ToInt32(chk.Tag)] = 1;
            } else {
                //チェックが入ってなければ0を
                this.alCondition[Convert.ToInt32(chk.Tag)] = 0;
            }

        }
    }
}
