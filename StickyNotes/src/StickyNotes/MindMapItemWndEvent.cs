/*
 * Builds a borderless-style item window from a WorkData record: label text, colour, position, size
 * and whether the text editor is shown. ApplyWorkState copies the record onto the controls. The
 * expand and content buttons flip flags in the record, call ApplyWorkState again, then raise an
 * event. Dragging the label or form body moves the window through a native caption-drag message.
 * Menu actions such as rename, delete, mail and add-child only raise request events, leaving the
 * data changes to subscribers.
 */
using System;
using System.Windows.Forms;
using NippoEnvironment;
using System.Drawing;
using FeedReader.Resources;

namespace StickyNotes {
    /// <summary>
    /// Sent with OutputToggled; OutputChecked is the menu item's state after the toggle.
    /// </summary>
    public class OutputToggledEventArgs : EventArgs {
        /// <summary>
        /// 日報に出力する指定の有無
        /// </summary>
        public bool OutputChecked;
    }

    /// <summary>
    /// Sent with ColorChanged; the form has already applied this colour to itself.
    /// </summary>
    public class ColorChangedEventArgs : EventArgs {
        /// <summary>
        /// 色指定
        /// </summary>
        public Color SelectedColor;
    }
}
namespace StickyNotes {
    /// <summary>
    /// マインドマップ上のアイテム(付箋など)ウィンドウを制御するクラス
    /// </summary>
    public partial class MindMapItemForm : Form {

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="work_data"></param>
        /// <param name="config"></param>
        public MindMapItemForm( WorkData work_data, Config config ) {
            // InitializeComponent must run first so the controls exist. The designer's Config on
            // the editor is then replaced by the caller's.
            InitializeComponent();
            this.nippoTextCtrl.envConfig = config;
            this.CurrentWork = work_data;
            // work_data must not be null, since ApplyWorkState dereferences it immediately.
            ApplyWorkState();

            InitializeOptions();
            menuitemOutNippo.Visible = false;
            menuitem_ChangeGyomuName.Text = "項目名変更";
            menuitem_GyomuDelete.Text = "項目削除";
            menuitem_SendMail.Text = "メール作成";

        }

        /// <summary>
        /// データからラベルに表示するテキストを作成
        /// </summary>
        public void ApplyWorkState() {
            // Copies the record onto the window. The label, check mark, colour, position and
            // editor text come straight from the record. Size and border depend on
            // mindmap_show_content.
            WorkData work = CurrentWork;
    		textGyomuName.Text = work.GetWorkName();
    		menuitemOutNippo.Checked = work.check;
    		BackColor = work.fusen_color;
            // 設定が読み込まれていない場合は指定する
            if( (work.mindmap_position == new Rectangle( 0, 0, 0, 0 )) ) {
                // A zero rectangle means no saved position, so the window's current bounds are
                // written back into the record.
                work.mindmap_position = this.Bounds;
            }
            // コンテンツの状態を一時的に変更する
            bool showContent = CurrentWork.mindmap_show_content;
            // The stored flag reads false while the layout is applied and is restored at the end.
            // The layout below uses only the local copy, so the net value is unchanged.
            CurrentWork.mindmap_show_content = false;

            StartPosition = FormStartPosition.Manual;
            Left = work.mindmap_position.Left;
            Top = work.mindmap_position.Top;
            this.nippoTextCtrl.Visible = showContent;

    		buttonExpand.Image = CurrentWork.mindmap_show_children ? FeedResources.FolderOpenIcon : FeedResources.FolderClosedIcon;

            // Without the editor, the minimum size drops to zero so the window can shrink to just
            // the header row.
            MinimumSize = showContent ? new Size( 200, 100 ) : new Size( 0, 0 );
            btn_addFusen.Visible = CurrentWork.mindmap_show_children;
            FormBorderStyle = showContent ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            this.Width = showContent ? CurrentWork.mindmap_position.Width : 300;
            // Collapsed height is the editor's top edge plus two frame borders. With the designer
            // Top of 31 and a border height of 3, the height is 31 + 6 = 37.
            this.Height = showContent ? CurrentWork.mindmap_position.Height : (nippoTextCtrl.Top + SystemInformation.FixedFrameBorderSize.Height * 2 );
            // 元に戻す
            CurrentWork.mindmap_show_content = showContent;

            // Assigning Text can raise the editor's TextChanged, and so TitleChanged, when a
            // handler is attached.
            nippoTextCtrl.Text = work.detail;
        }

        /// <summary>
        /// These native calls let OnDragMouseDown hand a mouse press over to the system's
        /// window-move logic.
        /// </summary>
        [System.Runtime.InteropServices.DllImport( "user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto )]
        static extern IntPtr SendMessage( IntPtr hWnd,
            int msg, IntPtr wParam, IntPtr lParam );
        [System.Runtime.InteropServices.DllImportAttribute( "user32.dll" )]
        static extern bool ReleaseCapture();

        /// <summary>
        /// マウスダウンの時の挙動汎用
        /// </summary>
        void OnDragMouseDown( object sender, MouseEventArgs e ) {
            // Only a single left click starts a drag, so double-clicks still reach the control.
            // This handler is attached to both the label and the form body.
            if( ( ( e.Button == MouseButtons.Left )
                    && ( e.Clicks == 1 ) ) ) {
                // Widndows側を掴まれている事にする
                const int WM_NCLBUTTONDOWN = 0xA1;
                const int HT_CAPTION = 0x0002;
                ReleaseCapture();
                // Capture is released first. WM_NCLBUTTONDOWN with HT_CAPTION then makes Windows
                // treat the press as a title-bar grab and move the window.
                SendMessage( this.Handle, WM_NCLBUTTONDOWN, ( IntPtr )HT_CAPTION, IntPtr.Zero );
            }

        }

        /// <summary>
        /// 色変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitem_ColorChange_Click( object sender, EventArgs e ) {
            ChangeColor();
        }

        /// <summary>
        /// The new colour is applied to the form before ColorChanged fires. The form does not write
        /// it into the record. On cancel, nothing changes except the repaint.
        /// </summary>
        void ChangeColor() {
            ColorDialog dialog = new ColorDialog();
            if( dialog.ShowDialog() == DialogResult.OK ) {
                this.BackColor = dialog.Color;

                ColorChangedEventArgs args = new ColorChangedEventArgs();
                args.SelectedColor = dialog.Color;
                if( ColorChanged != null ) {
                    ColorChanged( this, args );
                }
            }
            // Passing true also repaints child controls.
            this.Invalidate( true );
            dialog.Dispose();
        }

        /// <summary>
        /// 変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitem_ChangeGyomuName_Click( object sender, EventArgs e ) {
            // Only raises the request; the label is updated when a subscriber changes the record
            // and calls ApplyWorkState.
            if( RenameRequested != null ) {
                RenameRequested( this, new EventArgs() );
            }
        }

        /// <summary>
        /// 付箋の内容が変更された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void nippoTextCtrl_TextChanged( object sender, EventArgs e ) {
            if( TitleChanged != null ) {
                TextChangedEventArgs args = new TextChangedEventArgs();
                // Title carries the editor's full text, not the label text.
                args.Title = this.nippoTextCtrl.Text;
                TitleChanged( this, args );

            }
        }

        /// <summary>
        /// 付箋の追加が選択された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_addFusen_Click( object sender, EventArgs e ) {
            bool topMost = this.TopMost;
            // TopMost is off while the handler runs, so windows it opens can appear above this
            // one. The saved value is restored once the handler returns.
            this.TopMost = false;
            if( ChildAddRequested != null ) {
                ChildAddRequested( this, new EventArgs() );
            }
            this.TopMost = topMost;
        }

        /// <summary>
        /// 業務の削除が選択された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitem_GyomuDelete_Click( object sender, EventArgs e ) {
            if( DeleteRequested != null ) {
                DeleteRequested( this, new EventArgs() );
            }
        }

        /// <summary>
        /// 日報に出力するの変更が選択された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitemOutNippo_Click( object sender, EventArgs e ) {
            // The check mark is flipped here by hand, then OutputToggled reports the new state.
            this.menuitemOutNippo.Checked = !this.menuitemOutNippo.Checked;

            if( OutputToggled != null ) {
                OutputToggledEventArgs args = new OutputToggledEventArgs();
                args.OutputChecked = this.menuitemOutNippo.Checked;
                OutputToggled( this, args );

            }

        }

        /// <summary>
        /// メール作成が選択された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitem_SendMail_Click( object sender, EventArgs e ) {
            if( MailRequested != null ) {
                MailRequested( this, new EventArgs() );
            }
        }

        /// <summary>
        /// The same TopMost save and restore is used as in btn_addFusen_Click. The feed and Redmine
        /// handlers differ only in the final ShowFor argument.
        /// </summary>
        void nippoTextCtrl_OnSelectFeed( object sender, EventArgs e ) {
            bool topMost = this.TopMost;
            this.TopMost = false;
            global::FeedReader.FeedReaderDialog.ShowFor( this.nippoTextCtrl.envConfig, this.nippoTextCtrl, false );
            this.TopMost = topMost;
        }

        void nippoTextCtrl_OnSelectRedmine( object sender, EventArgs e ) {
            bool topMost = this.TopMost;
            this.TopMost = false;
            global::FeedReader.FeedReaderDialog.ShowFor( this.nippoTextCtrl.envConfig, this.nippoTextCtrl, true );
            this.TopMost = topMost;
        }

        /// <summary>
        /// Updates the check mark without raising OutputToggled.
        /// </summary>
        public void SetOutputChecked( bool isChecked ) {
            this.menuitemOutNippo.Checked = isChecked;
        }

        void buttonExpand_Click( object sender, EventArgs e ) {
    		// The record is changed first, so ApplyWorkState swaps the folder icon and shows or
    		// hides the add button from the new value. The event sender is the clicked button, not
    		// the form.
    		CurrentWork.mindmap_show_children = !CurrentWork.mindmap_show_children;
    		ApplyWorkState();

            ChildrenToggledEventArgs args = new ChildrenToggledEventArgs();
            args.ChildrenVisible = CurrentWork.mindmap_show_children;
            if( ChildrenToggled != null ) {
                ChildrenToggled( sender, args );
            }
    	}

        void buttonShowContent_Click( object sender, EventArgs e ) {
            // After the flip, ApplyWorkState resizes the window and switches the border between
            // sizable and fixed.
            CurrentWork.mindmap_show_content = !CurrentWork.mindmap_show_content;
            ApplyWorkState();
            ContentToggledEventArgs args = new ContentToggledEventArgs();
            args.ContentVisible = CurrentWork.mindmap_show_content;
            if( ContentToggled != null ) {
                ContentToggled( sender, args );
            }
        }

        void InitializeOptions() {
        }
    }

    /// <summary>
    /// Sent with TitleChanged whenever the editor text changes.
    /// </summary>
    public class TextChangedEventArgs : EventArgs {
        /// <summary>
        /// アイテムのテキスト
        /// </summary>
        public string Title;
    }

    /// <summary>
    /// Sent with ChildrenToggled after mindmap_show_children has been flipped.
    /// </summary>
    public class ChildrenToggledEventArgs : EventArgs {
        public bool ChildrenVisible;
    }

    /// <summary>
    /// Sent with ContentToggled after mindmap_show_content has been flipped and the layout
    /// reapplied.
    /// </summary>
    public class ContentToggledEventArgs : EventArgs {
        public bool ContentVisible;
    }

}
