/*
 * Declares the events the item window raises to its owner, and the handler delegates that carry
 * typed arguments. The window reports menu, button and text actions through these events rather
 * than changing other windows itself. Each event is raised only when a handler is attached.
 */
using System;
using System.Windows.Forms;

using NippoEnvironment;
namespace StickyNotes {
    /// <summary>
    /// マインドマップ上のアイテム(付箋など)ウィンドウを制御するクラス
    /// </summary>
    public partial class MindMapItemForm : Form {
        /// <summary>
        /// 内容変更
        /// </summary>
        public event TitleChangedHandler TitleChanged;

        public event ColorChangedHandler ColorChanged;

        public event OutputToggledHandler OutputToggled;

        public event ChildrenToggledHandler ChildrenToggled;

        public event ContentToggledHandler ContentToggled;

		public event EventHandler ActivationRequested;

        /// <summary>
        /// メール作成が選択された時のイベント
        /// </summary>
        public event EventHandler MailRequested;

        public event EventHandler ChildAddRequested;

        public event EventHandler RenameRequested;

        public event EventHandler DeleteRequested;

        public delegate void TitleChangedHandler( object sender, TextChangedEventArgs e );

        public delegate void ColorChangedHandler( object sender, ColorChangedEventArgs e );

        public delegate void OutputToggledHandler( object sender, OutputToggledEventArgs e );

        public delegate void ChildrenToggledHandler( object sender, ChildrenToggledEventArgs e );

        public delegate void ContentToggledHandler( object sender, ContentToggledEventArgs e );
	}
}
