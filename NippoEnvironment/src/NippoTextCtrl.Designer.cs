namespace NippoEnvironment {
    partial class NippoTextCtrl {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NippoTextCtrl ) );
            this.editContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.menuitem_Redmine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitem_Feed = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolTip = new System.Windows.Forms.ToolTip( this.components );
            this.editContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // editContextMenu
            // 
            this.editContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.menuitem_Redmine,
            this.menuitem_Feed} );
            this.editContextMenu.Name = "editContextMenu";
            this.editContextMenu.Size = new System.Drawing.Size( 185, 48 );
            this.editContextMenu.Opening += new System.ComponentModel.CancelEventHandler( this.editContextMenu_Opening );
            this.editContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler( this.editContextMenu_ItemClicked );
            // 
            // menuitem_Redmine
            // 
            this.menuitem_Redmine.Image = ((System.Drawing.Image)(resources.GetObject( "menuitem_Redmine.Image" )));
            this.menuitem_Redmine.Name = "menuitem_Redmine";
            this.menuitem_Redmine.Size = new System.Drawing.Size( 184, 22 );
            this.menuitem_Redmine.Text = "チケットの挿入";
            // 
            // menuitem_Feed
            // 
            this.menuitem_Feed.Image = ((System.Drawing.Image)(resources.GetObject( "menuitem_Feed.Image" )));
            this.menuitem_Feed.Name = "menuitem_Feed";
            this.menuitem_Feed.Size = new System.Drawing.Size( 184, 22 );
            this.menuitem_Feed.Text = "フィードの読み込み";
            // 
            // NippoTextCtrl
            // 
            this.ContextMenuStrip = this.editContextMenu;
            this.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler( this.NippoTextCtrl_LinkClicked );
            this.TextChanged += new System.EventHandler( this.NippoTextCtrl_TextChanged );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.NippoTextCtrl_KeyDown );
            this.editContextMenu.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip editContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuitem_Redmine;
        private System.Windows.Forms.ToolStripMenuItem menuitem_Feed;
        private System.Windows.Forms.ToolTip aToolTip;
    }
}
