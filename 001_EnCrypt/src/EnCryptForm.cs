/*
 * Windows Forms window that takes a source file and an output directory, either typed, chosen
 * through browse buttons or dropped onto two text boxes, and then encrypts the file through
 * CryptService. The text boxes tbSrc and tbDst are the shared state: the browse and drag-drop
 * handlers pass them to DialogUtils, and the encrypt handler reads their text. Encryption first
 * validates both paths with CheckInput, then calls EnCrypt, and shows a completion dialog or an
 * error dialog depending on the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CryptLibrary.constants;
using CryptLibrary.utils;
using CryptLibrary.service;
namespace EnCrypt
{
    public class EnCryptForm : Form
    {
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 起動イベント
        /// </summary>
        public EnCryptForm()
        {
            // This must run first, because it creates every control field and hooks up each event
            // handler; without it tbSrc and tbDst would be null when a handler reads them.
            InitializeComponent();
        }

        /// <summary>
        /// 暗号化ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">EventArgs</param>
        private void BtnEncode_Click(object sender, EventArgs e)
        {
            CryptService service = new CryptService();
            // CheckInput runs outside the try block, so an exception it throws is not caught here;
            // when it returns false the handler returns without encrypting.
            if (!service.CheckInput(tbSrc.Text, tbDst.Text)) return;

            // ファイル暗号化
            try
            {
                if (service.EnCrypt(tbSrc.Text, tbDst.Text))
                {
                    // The completion dialog appears only when EnCrypt returns true, and the form's
                    // caption is used as its title; a false result shows nothing from this
                    // handler.
                    DialogUtils.showInfoMessage(MessageConst.M_COMPLETE_ENCRYPT, this.Text);
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the E_SYS prefix so the user sees the
                // underlying cause.
                DialogUtils.showErrorMessage(MessageConst.E_SYS + ex.Message);
            }
        }

        /// <summary>
        /// 暗号化対象ファイル参照ボタンクリック
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">EventArgs</param>
        private void BtnRefSrc_Click(object sender, EventArgs e)
        {
            DialogUtils.OpenFileDialog(tbSrc, "");
        }

        /// <summary>
        /// 出力先ディレクトリ選択ボタンクリック
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">EventArgs</param>
        private void BtnRefDst_Click(object sender, EventArgs e)
        {
            DialogUtils.OpenDirDialog(tbDst);
        }

        /// <summary>
        /// 暗号化対象ファイルテキストボックス ドラッグ
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">イベント引数</param>
        private void TbSrc_DragEnter(object sender, DragEventArgs e)
        {
            // Both text boxes share the same DialogUtils helpers, and sender identifies which box
            // is involved; drops reach these handlers only because AllowDrop is set to true for
            // each box.
            DialogUtils.HandleDragEnter(sender, e);
        }

        /// <summary>
        /// 暗号化対象ファイルテキストボックス ドロップ
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">イベント引数</param>
        private void TbSrc_DragDrop(object sender, DragEventArgs e)
        {
            DialogUtils.HandleDragDrop(sender, e);
        }

        /// <summary>
        /// 出力先ディレクトリテキストボックス ドラッグ
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">イベント引数</param>
        private void TbDst_DragEnter(object sender, DragEventArgs e)
        {
            DialogUtils.HandleDragEnter(sender, e);
        }

        /// <summary>
        /// 出力先ディレクトリテキストボックス ドロップ
        /// </summary>
        /// <param name="sender">イベントコントローラ</param>
        /// <param name="e">イベント引数</param>
        private void TbDst_DragDrop(object sender, DragEventArgs e)
        {
            DialogUtils.HandleDragDrop(sender, e);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">破棄フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-held components, so this
            // check avoids a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must still run so the form releases its own resources and child
            // controls.
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnCryptForm));
            this.lbSrc = new System.Windows.Forms.Label();
            this.lbDst = new System.Windows.Forms.Label();
            this.tbSrc = new System.Windows.Forms.TextBox();
            this.tbDst = new System.Windows.Forms.TextBox();
            this.btnRefSrc = new System.Windows.Forms.Button();
            this.btnRefDst = new System.Windows.Forms.Button();
            this.btnEncode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSrc
            // 
            this.lbSrc.AutoSize = true;
            this.lbSrc.Location = new System.Drawing.Point(12, 15);
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.Size = new System.Drawing.Size(45, 12);
            this.lbSrc.TabIndex = 0;
            this.lbSrc.Text = "ファイル：";
            // 
            // lbDst
            // 
            this.lbDst.AutoSize = true;
            this.lbDst.Location = new System.Drawing.Point(12, 64);
            this.lbDst.Name = "lbDst";
            this.lbDst.Size = new System.Drawing.Size(47, 12);
            this.lbDst.TabIndex = 1;
            this.lbDst.Text = "保存先：";
            // 
            // tbSrc
            // 
            this.tbSrc.AllowDrop = true;
            this.tbSrc.Location = new System.Drawing.Point(72, 12);
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.Size = new System.Drawing.Size(420, 19);
            this.tbSrc.TabIndex = 2;
            this.tbSrc.DragDrop += new System.Windows.Forms.DragEventHandler(this.TbSrc_DragDrop);
            this.tbSrc.DragEnter += new System.Windows.Forms.DragEventHandler(this.TbSrc_DragEnter);
            // 
            // tbDst
            // 
            this.tbDst.AllowDrop = true;
            this.tbDst.Location = new System.Drawing.Point(72, 61);
            this.tbDst.Name = "tbDst";
            this.tbDst.Size = new System.Drawing.Size(420, 19);
            this.tbDst.TabIndex = 3;
            this.tbDst.DragDrop += new System.Windows.Forms.DragEventHandler(this.TbDst_DragDrop);
            this.tbDst.DragEnter += new System.Windows.Forms.DragEventHandler(this.TbDst_DragEnter);
            // 
            // btnRefSrc
            // 
            this.btnRefSrc.Location = new System.Drawing.Point(498, 9);
            this.btnRefSrc.Name = "btnRefSrc";
            this.btnRefSrc.Size = new System.Drawing.Size(60, 25);
            this.btnRefSrc.TabIndex = 4;
            this.btnRefSrc.Text = "参照";
            this.btnRefSrc.UseVisualStyleBackColor = true;
            this.btnRefSrc.Click += new System.EventHandler(this.BtnRefSrc_Click);
            // 
            // btnRefDst
            // 
            this.btnRefDst.Location = new System.Drawing.Point(498, 58);
            this.btnRefDst.Name = "btnRefDst";
            this.btnRefDst.Size = new System.Drawing.Size(60, 25);
            this.btnRefDst.TabIndex = 5;
            this.btnRefDst.Text = "参照";
            this.btnRefDst.UseVisualStyleBackColor = true;
            this.btnRefDst.Click += new System.EventHandler(this.BtnRefDst_Click);
            // 
            // btnEncode
            // 
            this.btnEncode.Location = new System.Drawing.Point(225, 100);
            this.btnEncode.Name = "btnEncode";
            this.btnEncode.Size = new System.Drawing.Size(130, 35);
            this.btnEncode.TabIndex = 6;
            this.btnEncode.Text = "暗号化実行";
            this.btnEncode.UseVisualStyleBackColor = true;
            this.btnEncode.Click += new System.EventHandler(this.BtnEncode_Click);
            // 
            // EnCryptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 151);
            this.Controls.Add(this.btnEncode);
            this.Controls.Add(this.btnRefDst);
            this.Controls.Add(this.btnRefSrc);
            this.Controls.Add(this.tbDst);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.lbDst);
            this.Controls.Add(this.lbSrc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnCryptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "暗号化ツール";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbSrc;
        private System.Windows.Forms.Label lbDst;
        private System.Windows.Forms.TextBox tbSrc;
        private System.Windows.Forms.TextBox tbDst;
        private System.Windows.Forms.Button btnRefSrc;
        private System.Windows.Forms.Button btnRefDst;
        private System.Windows.Forms.Button btnEncode;
    }
}
