/*
 * Lets the user enter or pick a name in an editable combo box and returns it through ResultTitle.
 * The constructor stores the previous name, the window title and the choices. Shown fills the list
 * and preselects the previous name. OK is enabled only while the text is non-empty. Clicking OK
 * rejects names found in ExcludedTitles unless the name is unchanged, then closes with
 * DialogResult.OK. Set ExcludedTitles after construction, because the constructor resets it to
 * null.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace StickyNotes {
	/// <summary>
	/// 項目名を入力するダイアログ
	/// </summary>
	public partial class AddWorkDialog : Form {
		/// <summary>
		/// 既存の業務の一覧
		/// </summary>
		private List<string> workList;
		/// <summary>
		/// 重複を確認する業務の名前リスト
		/// </summary>
		public List<string> ExcludedTitles {
			get { return excludedTitles; }
			set { this.excludedTitles = value; }
		}
        private List<string> excludedTitles;
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="old_name"></param>
		/// <param name="title"></param>
		/// <param name="name_list">選択肢に出す項目</param>
		public AddWorkDialog( string old_name, string title, List<string> name_list ) {
            // While this stays null, ok_btn_Click skips the duplicate check entirely.
            ExcludedTitles = null;
            DialogTitle = title;

			workList = name_list;
			InitializeComponent();

            this.Text = DialogTitle;
            OldTitle = old_name;
            ResultTitle = old_name;
		}

        public string DialogTitle {
            get { return dialogTitle; }
            set { this.dialogTitle = value; }
        }

        public string ResultTitle {
            get { return resultTitle; }
            set { this.resultTitle = value; }
        }
        private string resultTitle;
        private string OldTitle {
            get { return oldTitle; }
            set { this.oldTitle = value; }
        }
        private string dialogTitle;
        private string oldTitle;

		/// <summary>
		/// OKボタンを押され時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ok_btn_Click( object sender, EventArgs e ) {
			// Keeping the original name passes even if that name is in the list, so a rename to
			// the same value is accepted. The match is exact string equality.
			if( ExcludedTitles != null && OldTitle != work_title.Text ) {
				foreach( string name in ExcludedTitles ) {
					if( work_title.Text == name ) {
                        MessageBox.Show( "この項目はすでに登録されています" );
						return;
					}
				}
			}
            ResultTitle = work_title.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンを押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void cancel_btn_Click( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// ダイアログが表示された時に
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void AddWorkDialog_Shown( object sender, EventArgs e ) {
            foreach( string name in workList ) {
                work_title.Items.Add( name );
            }
            // Setting the text here raises TextChanged, so OK becomes enabled when the previous
            // name is non-empty.
            work_title.Text = ResultTitle;
            work_title.SelectAll();

			this.Activate();
		}

		private void work_title_TextChanged( object sender, EventArgs e ) {
            // The designer starts OK disabled, so an empty name can never be submitted.
            ok_btn.Enabled = (work_title.Text != "");
		}
	}
}
