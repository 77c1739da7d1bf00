/*
 * Modal password prompt. The caller may prefill the box and a warning code through the
 * two-argument constructor, shows the dialog, and after DialogResult.OK reads the accepted text
 * from Getpw. OK keeps the dialog open and shows warning 101 when the box is empty. Cancel closes
 * it through its designer-set DialogResult without storing anything. The box masks input with '*',
 * caps it at 16 characters and disables shortcuts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Welbetor.IA.Field.ISA100.FWMC.Common;


namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	public class DecrypForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled only by a successful OK click, so on a fresh instance Getpw returns null after
		/// Cancel.
		/// </summary>
		string pw;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxPw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon warningIcon1;

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public DecrypForm()
		{
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

        }

        public DecrypForm(string pw, int errorCode)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // テキストボックスに解凍パスワードを設定
            this.textBoxPw.Text = pw;

            // エラー表示設定
            this.warningIcon1.Set(errorCode);
        }
        #endregion
        
        #region イベントハンドラ
        private void btOK_Click(object sender, System.EventArgs e)
        {
            // エラーチェック
            //　未入力エラー
            if ((this.textBoxPw.Text == "") || (this.textBoxPw.Text == null))
            {
                this.warningIcon1.Set(101);
                return;
            }
            this.pw = this.textBoxPw.Text;

            // btOK has no designer DialogResult, so this assignment is what closes the modal
            // dialog; the empty-box return above leaves it open.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        
        #region Method

        #region 解凍パスワードを取得
        public string Getpw()
        {
            return this.pw;
        }
        #endregion

        #endregion

        private void DecrypForm_Load(object sender, System.EventArgs e)
        {
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPw = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.warningIcon1 = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.SuspendLayout();
            // 
            // textBoxPw
            // 
            this.textBoxPw.ForeColor = System.Drawing.Color.Black;
            this.textBoxPw.Location = new System.Drawing.Point(162, 58);
            this.textBoxPw.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPw.MaxLength = 16;
            this.textBoxPw.Name = "textBoxPw";
            this.textBoxPw.PasswordChar = '*';
            this.textBoxPw.ShortcutsEnabled = false;
            this.textBoxPw.Size = new System.Drawing.Size(136, 23);
            this.textBoxPw.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "File password";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(211, 144);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 38);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(42, 144);
            this.btOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 38);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // warningIcon1
            // 
            this.warningIcon1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIcon1.Location = new System.Drawing.Point(308, 60);
            this.warningIcon1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.warningIcon1.Name = "warningIcon1";
            this.warningIcon1.Size = new System.Drawing.Size(19, 19);
            this.warningIcon1.TabIndex = 10;
            // 
            // DecrypForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 198);
            this.Controls.Add(this.warningIcon1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPw);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecrypForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Password";
            this.Load += new System.EventHandler(this.DecrypForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
