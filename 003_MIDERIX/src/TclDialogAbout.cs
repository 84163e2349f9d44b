/*
 * Shows program information in a fixed-size dialog: six text labels and a picture loaded from the
 * form's resources, with one OK button. The button's DialogResult is OK, so clicking it closes the
 * dialog when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MIDERIX
{
	/// <summary>
	/// 	ＣＬ＿０８３４：　プログラム情報を表示します。
	/// </summary>
	public class TclDialogAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that Dispose releases only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button m_btnClose;
		private System.Windows.Forms.Label m_lblInfo1;
		private System.Windows.Forms.Label m_lblInfo2;
		private System.Windows.Forms.Label m_lblInfo3;
		private System.Windows.Forms.Label m_lblInfo4;
		private System.Windows.Forms.Label m_lblInfo5;
		private System.Windows.Forms.PictureBox m_pbTcl;
		private System.Windows.Forms.Label m_lblInfo6;

		/// <summary>
		/// The control fields stay null until InitializeComponent creates them here.
		/// </summary>
		public TclDialogAbout()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
			/////////////////////////////////////////////
			// Visual Studio で生成するコード
			/////////////////////////////////////////////
			#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TclDialogAbout));
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_lblInfo6 = new System.Windows.Forms.Label();
			this.m_lblInfo5 = new System.Windows.Forms.Label();
			this.m_lblInfo4 = new System.Windows.Forms.Label();
			this.m_lblInfo2 = new System.Windows.Forms.Label();
			this.m_lblInfo1 = new System.Windows.Forms.Label();
			this.m_lblInfo3 = new System.Windows.Forms.Label();
			this.m_pbTcl = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pbTcl)).BeginInit();
			this.SuspendLayout();
			// 
			// m_btnClose
			// 
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnClose.Location = new System.Drawing.Point(280, 159);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(128, 52);
			this.m_btnClose.TabIndex = 0;
			this.m_btnClose.Text = "OK";
			this.m_btnClose.UseVisualStyleBackColor = true;
			// 
			// m_lblInfo6
			// 
			this.m_lblInfo6.Location = new System.Drawing.Point(14, 143);
			this.m_lblInfo6.Name = "m_lblInfo6";
			this.m_lblInfo6.Size = new System.Drawing.Size(258, 19);
			this.m_lblInfo6.TabIndex = 13;
			this.m_lblInfo6.Text = "www.labsoftware.example";
			// 
			// m_lblInfo5
			// 
			this.m_lblInfo5.Location = new System.Drawing.Point(14, 113);
			this.m_lblInfo5.Name = "m_lblInfo5";
			this.m_lblInfo5.Size = new System.Drawing.Size(280, 14);
			this.m_lblInfo5.TabIndex = 12;
			this.m_lblInfo5.Text = "A-1000 Beispielstadt, Austria";
			// 
			// m_lblInfo4
			// 
			this.m_lblInfo4.Location = new System.Drawing.Point(14, 95);
			this.m_lblInfo4.Name = "m_lblInfo4";
			this.m_lblInfo4.Size = new System.Drawing.Size(280, 14);
			this.m_lblInfo4.TabIndex = 11;
			this.m_lblInfo4.Text = "Musterstraße 1";
			// 
			// m_lblInfo2
			// 
			this.m_lblInfo2.Location = new System.Drawing.Point(14, 41);
			this.m_lblInfo2.Name = "m_lblInfo2";
			this.m_lblInfo2.Size = new System.Drawing.Size(280, 14);
			this.m_lblInfo2.TabIndex = 10;
			this.m_lblInfo2.Text = "Software-ID MIDERIX-14";
			// 
			// m_lblInfo1
			// 
			this.m_lblInfo1.Location = new System.Drawing.Point(14, 23);
			this.m_lblInfo1.Name = "m_lblInfo1";
			this.m_lblInfo1.Size = new System.Drawing.Size(280, 14);
			this.m_lblInfo1.TabIndex = 9;
			this.m_lblInfo1.Text = "Template && Class Library - .NET Version";
			// 
			// m_lblInfo3
			// 
			this.m_lblInfo3.Location = new System.Drawing.Point(14, 77);
			this.m_lblInfo3.Name = "m_lblInfo3";
			this.m_lblInfo3.Size = new System.Drawing.Size(280, 14);
			this.m_lblInfo3.TabIndex = 8;
			this.m_lblInfo3.Text = "©2019 Example Lab Software AG";
			// 
			// m_pbTcl
			// 
			this.m_pbTcl.Image = ((System.Drawing.Image)(resources.GetObject("m_pbTcl.Image")));
			this.m_pbTcl.Location = new System.Drawing.Point(280, 21);
			this.m_pbTcl.Name = "m_pbTcl";
			this.m_pbTcl.Size = new System.Drawing.Size(128, 130);
			this.m_pbTcl.TabIndex = 14;
			this.m_pbTcl.TabStop = false;
			// 
			// TclDialogAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(422, 222);
			this.Controls.Add(this.m_pbTcl);
			this.Controls.Add(this.m_lblInfo6);
			this.Controls.Add(this.m_lblInfo5);
			this.Controls.Add(this.m_lblInfo4);
			this.Controls.Add(this.m_lblInfo2);
			this.Controls.Add(this.m_lblInfo1);
			this.Controls.Add(this.m_lblInfo3);
			this.Controls.Add(this.m_btnClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TclDialogAbout";
			this.Text = "Template & Class Library";
			((System.ComponentModel.ISupportInitialize)(this.m_pbTcl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				GC.KeepAlive(this);
			}
			// Runs for both values of disposing, so the base Form always cleans up its own
			// resources.
			base.Dispose(disposing);
		}
	}
}
