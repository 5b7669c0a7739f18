/*
 * A RichTextBox subclass for editing a daily report that replaces the default key handling. Tab
 * inserts spaces up to the next column stop, or indents and outdents whole selected lines. Return
 * carries the current line's leading indent and head character onto the new line. Up on the first
 * line and Down on the last line raise events so the host can move to another entry. Column widths
 * come from GetSjisCount, so a full-width character counts as two columns, and the tab width and
 * head characters come from envConfig. Line and character offsets are computed from the Lines
 * array by GetLineNoFromCharIndex and GetCharFromLinesIndex, which assume one separator character
 * per line break.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace NippoEnvironment {
    public partial class NippoTextCtrl: RichTextBox {
        private const int TAB_CHARS = 11;
        private const int TAB_TYPE_DEFAULT = 0;

        private const int TAB_TYPE_HANKAKU = 1;
        /// <summary>
        /// Only read when AllowRtf is true; Ctrl+F2 toggles it, and while it is set all the custom
        /// key handling below is skipped.
        /// </summary>
        private bool bEmulateTextOnly = false;

        public event EventHandler WorkChangeUp;
        public event EventHandler WorkChangeDown;
        public event EventHandler OnSelectRedmine;
        public event EventHandler OnSelectFeed;

        private bool emulateTextOnly {
            get { return bEmulateTextOnly; }
            set { bEmulateTextOnly = value; }
        }
        public Config envConfig { get; set; }
        public bool CommentMode { get; set; }
        public bool AllowRtf { get; set; }

        /// <summary>
        /// LanguageOption is set to UIFonts before InitializeComponent; the Redmine item is hidden
        /// afterwards, so of the two menu items only the feed item can appear.
        /// </summary>
        public NippoTextCtrl() {
            envConfig = new Config();
            CommentMode = false;
            emulateTextOnly = false;
            LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            InitializeComponent();
            menuitem_Redmine.Visible = false;
        }
        protected override void OnPaint( PaintEventArgs pe ) {
            base.OnPaint( pe );
        }

        public void NippoTextCtrl_KeyDown( object sender, KeyEventArgs e ) {
            // With AllowRtf, Ctrl+F2 flips the plain-text emulation and returns. While emulation
            // is on, the method also returns here so the RichTextBox handles keys itself. Without
            // AllowRtf this block is skipped and emulation has no effect.
            if( AllowRtf == true ) {
                if( e.KeyCode == Keys.F2 && e.Control == true ) {
                    emulateTextOnly = !emulateTextOnly;
                    if( emulateTextOnly == true )
                    {
                        MessageBox.Show( "一般的なテキストボックスとして動作します" );
                    }
                    else
                    {
                        MessageBox.Show( "自動的に書式を調整します。\nタブや改行を押したとき、書式が失われることがあります。" );
                    }
                    return;
                }
                if( emulateTextOnly == true ) return;
            }
            // テキストオンリーの場合はここでペーストを制御
            if( ( e.KeyCode == Keys.V && e.Control == true )
                || ( e.KeyCode == Keys.Insert && e.Shift == true ) ) {
                // Blocking the keystroke and pasting only the Text format keeps any formatting on
                // the clipboard out of the control.
                if( this.AllowRtf == false ) { // textCtlオンリーの場合はここでペーストを禁止して自前でペーストする
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.Paste( System.Windows.Forms.DataFormats.GetFormat( System.Windows.Forms.DataFormats.Text ) );
                }
            }

            switch( e.KeyCode ) {
                case Keys.Tab:
                    // 選択中
                    if( this.SelectedText.Contains( "\n" ) ) {
                        int preSelectLineNo = GetLineNoFromCharIndex( this.SelectionStart );
                        int postSelectLineNo = GetLineNoFromCharIndex( this.SelectionStart + this.SelectionLength );
                        int newSelectionStart = GetCharFromLinesIndex( preSelectLineNo );
                        int newSelectionEnd = GetCharFromLinesIndex( postSelectLineNo ) + this.Lines[postSelectLineNo].Length;

                        this.SelectionStart = newSelectionStart;
                        this.SelectionLength = newSelectionEnd - newSelectionStart;
                        string[] lines = this.SelectedText.Split( '\n' );
                        // Shift+Tab strips at most iTabChars leading half-width spaces from each
                        // line; full-width spaces stay. For example, with iTabChars 4, six spaces
                        // before "x" become two.
                        if( e.Shift == true ) {
                            for( int i = 0; i < lines.Length; i++ ) {
                                int cnt = 0;
                                for( ; cnt < lines[i].Length && cnt < envConfig.iTabChars && lines[i][cnt] == ' '; cnt++ ) { ; }
                                lines[i] = lines[i].Substring( cnt );
                            }
                            string buff = "";
                            for( int i = 0; i < lines.Length; i++ ) {
                                buff += lines[i] + ( i + 1 < lines.Length ? "\n" : "" );
                            }
                            this.SelectedText = buff;
                        }
                        else {
                            // Tab prefixes iTabChars spaces to each non-empty line, so blank lines
                            // stay empty. For example, with 4, the lines "a", "", "b" become "
                            // a", "", "    b".
                            string addTab = "";
                            for( int i = 0; i < envConfig.iTabChars; i++ ) { addTab += " "; }
                            for( int i = 0; i < lines.Length; i++ ) {
                                if( lines[i].Length > 0 ) { lines[i] = addTab + lines[i]; }
                            }
                            string buff = "";
                            for( int i = 0; i < lines.Length; i++ ) {
                                buff += lines[i] + ( i + 1 < lines.Length ? "\n" : "" );
                            }
                            this.SelectedText = buff;
                        }
                        // Line lengths have changed, so the offsets are recomputed from the same
                        // line numbers to reselect the edited block.
                        newSelectionStart = GetCharFromLinesIndex( preSelectLineNo );
                        newSelectionEnd = GetCharFromLinesIndex( postSelectLineNo ) + this.Lines[postSelectLineNo].Length;

                        this.SelectionStart = newSelectionStart;
                        this.SelectionLength = newSelectionEnd - newSelectionStart;

                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    else { // 未選択
                        // Without a multi-line selection, Tab pads to the next column stop,
                        // measuring the text from line start to caret in Shift_JIS bytes. With
                        // iTabChars 4, "日本a" is 5 bytes and 5 % 4 = 1, so 3 spaces are inserted;
                        // at exactly 8 bytes a full 4 are inserted. Any single-line selection is
                        // replaced by the spaces.
                        int curLineNo = GetLineNoFromCharIndex( this.SelectionStart );
                        int newSelectionStart = GetCharFromLinesIndex( curLineNo );
                        int newSelectionEnd = this.SelectionStart;
                        int byteTabNLen = envConfig.iTabChars - ( GetSjisCount( this.Text.Substring( newSelectionStart, newSelectionEnd - newSelectionStart ) ) % envConfig.iTabChars );
                        string sbTab = "";
                        for( int i = 0; i < byteTabNLen; i++ ) {
                            sbTab += " ";
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        this.SelectedText = sbTab;
                    }
                    break;

                case Keys.Return: {
                        // Return scans from line start to the caret. Each half-width space adds
                        // one space to the new line's prefix and each full-width space adds two.
                        // At the first other character, it looks for the headCharList entry that
                        // the text starts with there.
                        int curSelected = this.SelectionStart;
                        string sbReturn = "";
                        int curLineNo = GetLineNoFromCharIndex( this.SelectionStart );
                        int newSelectionStart = GetCharFromLinesIndex( curLineNo );

                        int indentpos = newSelectionStart;
                        bool bInputLevel = false;
                        while( indentpos < curSelected ) {
                            if( this.Text[indentpos] == '　' || this.Text[indentpos] == ' ' ) {
                                if( this.Text[indentpos] == '　' ) {
                                    sbReturn += " ";
                                }
                                sbReturn += " ";
                                indentpos++;
                                continue;
                            }
                            int headcharIdx = envConfig.headCharList.FindIndex( x => string.Compare( x, 0, this.Text.Substring( indentpos ), 0, x.Length ) == 0 );
                            // Only one head character is carried over; a second one, or text that
                            // matches no entry, ends the scan.
                            if( bInputLevel == true || headcharIdx < 0 ) {
                                break;
                            }
                            // Without Shift the head character itself is repeated. With Shift it
                            // is replaced by as many spaces as its Shift_JIS byte count, so the
                            // new line lines up under the text with no head character.
                            if( !e.Shift )
                                sbReturn += this.Text.Substring( indentpos, envConfig.headCharList[headcharIdx].Length );
                            else
                                foreach( int ic in Enumerable.Range( 0, GetSjisCount( envConfig.headCharList[headcharIdx] ) ) )
                                    sbReturn += " ";
                            // Together, this decrement and the increment below move past the whole
                            // head character.
                            indentpos--;
                            indentpos += envConfig.headCharList[headcharIdx].Length;

                            bInputLevel = true;
                            indentpos++;
                        }
                        if( sbReturn.Length > 0 ) {
                            // If the caret is at or before the end of the indent and head
                            // character, nothing was written after them. The prefix is then
                            // deleted from line start to selection end, and the key is not
                            // suppressed, so the default Return inserts a bare line break.
                            if( curSelected - indentpos <= 0 ) { // 日付部分や備考記入欄だったらインデントをとって改行する
                                this.Select( newSelectionStart, curSelected + this.SelectionLength - newSelectionStart );
                                this.SelectedText = "";
                            }
                            else {
                                this.SelectedText = "\n" + sbReturn;
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                        }

                        break;
                    }
                case Keys.Up: { // 上矢印
                        // WorkChangeUp is raised only when the selection end is on the first line
                        // and a handler is attached; only then is the key suppressed, so otherwise
                        // the caret moves as usual.
                        int preSelectLineNo = this.GetLineFromCharIndex( this.SelectionStart + this.SelectionLength );
                        if( 0 == preSelectLineNo ) {
                            // 一番上の行で上を押したら、１行戻すイベントを発生させる
                            if( null != WorkChangeUp ) {
                                WorkChangeUp( this, new System.EventArgs() );
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    }
                case Keys.Down: { // 下矢印
                        // Down compares the caret's line with the line holding the end of the
                        // text, which is the last line.
                        int preSelectLineNo = this.GetLineFromCharIndex( this.SelectionStart );
                        int postSelectLineNo = this.GetLineFromCharIndex( TextLength );
                        if( preSelectLineNo == postSelectLineNo ) {
                            // 一番下の行で下を押したら、１行進めるイベントを発生させる
                            if( null != WorkChangeDown ) {
                                WorkChangeDown( this, new System.EventArgs() );
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        // charindexが入っている行を取得
        private int GetLineNoFromCharIndex( int charindex ) {
            // Adds each line's length plus one separator and returns the first line whose running
            // total passes charindex, so a caret right at a line's end belongs to that line. With
            // the lines "ab" and "c", index 2 gives 0 and index 3 gives 1. An index past the text
            // returns Lines.Length.
            int len = 0;
            int i = 0;
            for( i = 0; i < this.Lines.Length; i++ ) {
                len += this.Lines[i].Length + 1;
                if( len > charindex ) {
                    break;
                }
            }
            return i;
        }
        // 指定した列が始まる最初の文字のインデックスを取得
        private int GetCharFromLinesIndex( int line ) {
            int len = 0;
            for( int i = 0; i < line; i++ ) {
                len += this.Lines[i].Length + 1;
            }
            return len;
        }
        private void NippoTextCtrl_TextChanged( object sender, EventArgs ea ) {
        }

        /// <summary>
        /// Each item raises its own event, and only if a handler is attached.
        /// </summary>
        private void editContextMenu_ItemClicked( object sender, ToolStripItemClickedEventArgs e ) {
            if( e.ClickedItem == menuitem_Feed && null != OnSelectFeed ) {
                OnSelectFeed( this, new EventArgs() );
            }
            if( e.ClickedItem == menuitem_Redmine && null != OnSelectRedmine ) {
                OnSelectRedmine( this, new EventArgs() );
            }
        }
        /// <summary>
        /// Each item is enabled only when its event has a handler, and the menu is not shown at all
        /// when neither event has one.
        /// </summary>
        private void editContextMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e ) {
            menuitem_Feed.Enabled = null != OnSelectFeed;
            menuitem_Redmine.Enabled = null != OnSelectRedmine;
            if( null == OnSelectFeed && null == OnSelectRedmine ) { // 呼ばれてないんだったら何もしない
                e.Cancel = true;
            }
        }
        private void NippoTextCtrl_LinkClicked( object sender, LinkClickedEventArgs e ) {
            // Ctrl+click passes LinkText to Process.Start. A plain click only shows a hint tooltip
            // for 1000 ms at the mouse position, converted to client coordinates.
            if( ( System.Windows.Forms.Control.ModifierKeys & Keys.Control ) != 0 ) {
                System.Diagnostics.Process.Start( e.LinkText );
            }
            else {
                // ツールチップの表示
                System.Drawing.Point p = System.Windows.Forms.Control.MousePosition; //MouseEventArgs に座標が無いから仕方無くマウスポインタ
                if( this.aToolTip != null ) {
                    System.Drawing.Point p2 = this.PointToClient( p );
                    this.aToolTip.Show( "Ctrlキーを押しながらクリックするとリンクを開きます", this, p2, 1000 );
                }
            }
        }

        /// <summary>
        /// Counts bytes in Shift_JIS, where half-width characters take one byte and full-width ones
        /// two; the key handling uses this as display width.
        /// </summary>
        static public int GetSjisCount( string str ) {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding( "Shift_JIS" );
            return enc.GetByteCount( str );
        }
    }
}
