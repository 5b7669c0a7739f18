/*
 * Edits settings through a tabbed dialog that works on a clone of the Config passed in. The
 * constructor clones it, and ConfigDlg_Shown copies the clone's fields into the controls.
 * ok_btn_Click copies the controls back and then returns OK. Rest templates work differently: the
 * add, edit and delete buttons and the hour, text and half-day controls write straight into the
 * clone's restList. Each write is keyed by list_template's selected index, so the list box items
 * and restList must keep the same order and length. The two overtime address buttons also write
 * straight into the clone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NippoEnvironment
{
	public partial class ConfigDlg : Form
	{
		/// <summary>
		/// The working copy that every handler reads and writes; the caller gets it back through
		/// ConfData.
		/// </summary>
		private Config confData;

		public Config ConfData {
			get { return this.confData; }
			set { this.confData = value; }
		}

		public ConfigDlg(Config initialdata)
		{
			// Only the clone is changed here; ConfigDlg_Shown fills the controls from it later,
			// once InitializeComponent has created them.
			this.ConfData = initialdata.Clone();

			this.InitializeComponent();
		}

		/// <summary>
		/// Copies every control back into the clone and only then sets OK. Any new setting must be
		/// added both here and in ConfigDlg_Shown, or it is lost or shown stale.
		/// </summary>
		private void ok_btn_Click(object sender, System.EventArgs e) {
            // CRLF is folded to LF before the split, so "A\r\nB\r\n" yields ["A","B",""]; the loop
            // below removes the trailing empty entry.
            List<string> list = new List<string>(
                this.text_head_chars.Text.Replace("\r\n", "\n").Split('\n'));

			// 空白行を除去
			for (int i = 0; i < list.Count; i++) {
				if( list[i] == "" ) {
					// The i-- keeps the index on the element that slid into the removed slot, so
					// ["A","","","B"] loses both blanks. Lines holding only spaces are kept.
					list.RemoveAt(i--);
				}
			}

            this.ConfData.headCharList = list;
			this.ConfData.iBaseIndent = (int)this.num_base_indent.Value;
			this.ConfData.iGyomuIndent = (int)this.num_gyomu_indent.Value;
			this.ConfData.iTabChars = (int)this.num_tab_char.Value;
			this.ConfData.strGyomuPath = this.text_gyomu_file.Text;

			this.ConfData.iOvertimeResetDay = (int)this.num_overtime_reset_day.Value;

			this.ConfData.strRedmineAccessKey = this.text_redmineAccessKey.Text;
			this.ConfData.strFeeds = this.textFeeds.Text.Replace("\r\n", "\n");
			this.ConfData.strIssuesUrl = this.textIssuesUrl.Text;

			this.ConfData.strFromName = this.textFromName.Text;
			this.ConfData.strFromAddr = this.textFromAddr.Text;
			this.ConfData.strSmtpServer = this.textSmtpServer.Text;
			this.ConfData.iPortNo = (int)this.numSmtpPort.Value;
			this.ConfData.strCertUserName = this.textCertUserName.Text;
			// The password is set through setCertPassword, the counterpart of the getCertPassword
			// call in ConfigDlg_Shown, rather than through a plain field.
			this.ConfData.setCertPassword(this.textCertPassword.Text);

			this.ConfData.strBodyTitle = this.textBodyTitle.Text;
			this.ConfData.strSubject = this.textSubject.Text;
			this.ConfData.strHeaderTimeReport = this.textHeaderTimeReport.Text;
			this.ConfData.bTotalTimeOutput = this.checkTotalTimeOutput.Checked;
			this.ConfData.strHeaderGyomuContent = this.textHeaderGyomuContent.Text;
			this.ConfData.strHeaderNextSchedule = this.textHeaderNextSchedule.Text;
			this.ConfData.strHeaderOther = this.textHeaderOther.Text;
			this.ConfData.strTailTimeReport = this.textTailTimeReport.Text;
			this.ConfData.strTailGyomuContent = this.textTailGyomuContent.Text;
			this.ConfData.strTailNextSchedule = this.textTailNextSchedule.Text;
			this.ConfData.strTailOther = this.textTailOther.Text;
			this.ConfData.strHeadCharTimeReport = this.textHeadCharTimeReport.Text;
			this.ConfData.strHeadCharGyomuContent = this.textHeadCharGyomuContent.Text;
			this.ConfData.iSpaceNameToTime = (int)this.numSpaceNameToTime.Value;
			this.ConfData.iSpaceHeadToTime = (int)this.numCharCountHeadToTime.Value;
			this.ConfData.strTimeSpaceChar = this.textTimeSpaceChar.Text;
			this.ConfData.strNormalTimeFormat = this.textNormalTimeFormat.Text;
			this.ConfData.strOverTimeFormat = this.textOverTimeFormat.Text;
			this.ConfData.bOutputOvertimeZero = this.checkOutputOvertimeZero.Checked;

			// Setting DialogResult before Close is what makes ShowDialog return OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancel_btn_Click(object sender, System.EventArgs e) {
			// ShowDialog returns Cancel here because the designer sets this button's DialogResult
			// to Cancel.
			this.Close();
		}
		
		private void ConfigDlg_Shown(object sender, System.EventArgs e) {
			string headchars = "";
			foreach (string str in this.ConfData.headCharList) {
				// The separator test looks at the text built so far, so ["A","B"] becomes
				// "A\r\nB". Empty entries at the start add no separator.
				if( headchars != "") {
					headchars += "\r\n";
				}
				headchars += str;
			}

			this.text_head_chars.Text = headchars;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. For
			// example, an iOvertimeResetDay of 0 would throw, because that control's Minimum is 1.
			this.num_base_indent.Value = this.ConfData.iBaseIndent;
			this.num_gyomu_indent.Value = this.ConfData.iGyomuIndent;
			this.num_tab_char.Value = this.ConfData.iTabChars;
			this.text_gyomu_file.Text = this.ConfData.strGyomuPath;

			this.num_overtime_reset_day.Value = this.ConfData.iOvertimeResetDay;

			this.text_redmineAccessKey.Text = this.ConfData.strRedmineAccessKey;
			// Stored feeds use \n and are widened to \r\n for display; ok_btn_Click narrows them back.
			this.textFeeds.Text = this.ConfData.strFeeds.Replace("\n", "\r\n");
			this.textIssuesUrl.Text = this.ConfData.strIssuesUrl;

			this.textFromName.Text = this.ConfData.strFromName;
			this.textFromAddr.Text = this.ConfData.strFromAddr;
			this.textSmtpServer.Text = this.ConfData.strSmtpServer;
			this.numSmtpPort.Value = this.ConfData.iPortNo;
			this.textCertUserName.Text = this.ConfData.strCertUserName;
			this.textCertPassword.Text = this.ConfData.getCertPassword();

			this.textBodyTitle.Text = this.ConfData.strBodyTitle;
			this.textSubject.Text = this.ConfData.strSubject;
			this.textHeaderTimeReport.Text = this.ConfData.strHeaderTimeReport;
			this.checkTotalTimeOutput.Checked = this.ConfData.bTotalTimeOutput;
			this.textHeaderGyomuContent.Text = this.ConfData.strHeaderGyomuContent;
			this.textHeaderNextSchedule.Text = this.ConfData.strHeaderNextSchedule;
			this.textHeaderOther.Text = this.ConfData.strHeaderOther;
			this.textTailTimeReport.Text = this.ConfData.strTailTimeReport;
			this.textTailGyomuContent.Text = this.ConfData.strTailGyomuContent;
			this.textTailNextSchedule.Text = this.ConfData.strTailNextSchedule;
			this.textTailOther.Text = this.ConfData.strTailOther;
			this.textHeadCharTimeReport.Text = this.ConfData.strHeadCharTimeReport;
			this.numSpaceNameToTime.Value = this.ConfData.iSpaceNameToTime;
			this.numCharCountHeadToTime.Value = this.ConfData.iSpaceHeadToTime;
			this.textTimeSpaceChar.Text = this.ConfData.strTimeSpaceChar;
			this.textNormalTimeFormat.Text = this.ConfData.strNormalTimeFormat;
			this.textOverTimeFormat.Text = this.ConfData.strOverTimeFormat;
			this.checkOutputOvertimeZero.Checked = this.ConfData.bOutputOvertimeZero;
			this.textHeadCharGyomuContent.Text = this.ConfData.strHeadCharGyomuContent;

			// Only titles are listed, and item i stands for restList[i]; every template handler
			// below depends on this match.
			foreach (RestTemplate item in this.ConfData.restList) {
				this.list_template.Items.Add(item.title);
			}
		}

		private void btn_template_add_Click(object sender, EventArgs e) {
			TextInputDlg dlg = new TextInputDlg("テンプレート追加");

			if( dlg.ShowDialog() == DialogResult.OK) {
				// The title is appended to both the list box and restList, so the indexes stay
				// aligned. A new template starts with 0 hours and empty text.
				this.list_template.Items.Add(dlg.WorkTitle);
				RestTemplate templ = new RestTemplate();
				templ.rest_time = 0;
				templ.templateText = "";
				templ.title = dlg.WorkTitle;
				this.ConfData.restList.Add(templ);
			}
			dlg.Dispose();
		}

		private void btn_template_edit_Click(object sender, EventArgs e) {
			TextInputDlg dlg = new TextInputDlg("テンプレート編集");
			// This button is enabled only while an item is selected, so list_template.Text is the
			// selected title.
			dlg.WorkTitle = this.list_template.Text;

			if( dlg.ShowDialog() == DialogResult.OK) {
				this.list_template.Items[this.list_template.SelectedIndex] = dlg.WorkTitle;
				// The same index updates both collections, which keeps them aligned.
				this.ConfData.restList[this.list_template.SelectedIndex].title = dlg.WorkTitle;
			}
			dlg.Dispose();
		}

		private void btn_template_del_Click(object sender, EventArgs e) {
			int selindex = this.list_template.SelectedIndex;

			// restList is shortened first, so anything that reads it while the list box item is
			// being removed already sees the shorter list.
			this.ConfData.restList.RemoveAt(selindex);
			this.list_template.Items.RemoveAt(selindex);
		}

		private void list_template_SelectedIndexChanged(object sender, EventArgs e) {
			int newselindex = this.list_template.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected; the range check turns that into
			// disabled controls.
			bool bEnable = (newselindex >= 0 && newselindex < this.list_template.Items.Count);
			this.btn_template_del.Enabled = bEnable;
			this.btn_template_edit.Enabled = bEnable;
			this.text_template.Enabled = bEnable;
			this.num_hour_template.Enabled = bEnable;
			this.chk_forenoon.Enabled = bEnable;
			this.chk_afternoon.Enabled = bEnable;

			if (bEnable) {
				// Setting these controls fires their change handlers, which write the same values
				// back into the selected template. rest_time must lie within num_hour_template's
				// range, or the Value setter throws.
				this.num_hour_template.Value = this.ConfData.restList[newselindex].rest_time;
				this.text_template.Text = this.ConfData.restList[newselindex].templateText;
				this.chk_forenoon.Checked = this.ConfData.restList[newselindex].rest_forenoon;
				this.chk_afternoon.Checked = this.ConfData.restList[newselindex].rest_afternoon;
			}
		}

		private void num_hour_template_ValueChanged(object sender, EventArgs e) {
			int selindex = this.list_template.SelectedIndex;
			bool bEnable = (selindex >= 0 && selindex < this.list_template.Items.Count);
			if (bEnable) {
				// The decimal is stored as is, in the control's 0.25 steps with two places. For
				// example, stepping up three times from 3.00 stores 3.75.
				this.ConfData.restList[selindex].rest_time = this.num_hour_template.Value;
			}
		}

		private void text_template_TextChanged(object sender, EventArgs e) {
			int selindex = this.list_template.SelectedIndex;
			bool bEnable = (selindex >= 0 && selindex < this.list_template.Items.Count);
			if (bEnable) {
				// Each keystroke writes into the selected template; no later step copies this
				// text.
				this.ConfData.restList[selindex].templateText = this.text_template.Text;
			}
		}

		private void btn_gyomu_refer_Click(object sender, EventArgs e) {
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK) {
				// Only the text box changes here; the path reaches the clone when OK is pressed.
				this.text_gyomu_file.Text = this.openFileDialog1.FileName;
			}
		}

		private void btn_overtime_addr_10h_Click(object sender, EventArgs e) {
			// The current To and CC are passed in as starting values. They are written into the
			// clone only when AddrDialog returns OK, independent of ok_btn_Click.
			AddrDialog dlg = new AddrDialog(this.ConfData.strOvertimeToAddr10h, this.ConfData.strOvertimeCCAddr10h);
			dlg.ShowDialog();
			if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK) {
				this.ConfData.strOvertimeToAddr10h = dlg.to_addr;
				this.ConfData.strOvertimeCCAddr10h = dlg.cc_addr;
			}
			dlg.Dispose();
		}

		private void btn_addr_overtime_20h_Click(object sender, EventArgs e) {
			// Same flow as the 10h button, but for the 20h To and CC pair.
			AddrDialog dlg = new AddrDialog(this.ConfData.strOvertimeToAddr20h, this.ConfData.strOvertimeCCAddr20h);
			dlg.ShowDialog();
			if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK) {
				this.ConfData.strOvertimeToAddr20h = dlg.to_addr;
				this.ConfData.strOvertimeCCAddr20h = dlg.cc_addr;
			}
			dlg.Dispose();
		}

		private void chk_forenoon_CheckedChanged(object sender, EventArgs e) {
			int selindex = this.list_template.SelectedIndex;
			bool bValid = (selindex >= 0 && selindex < this.list_template.Items.Count);
			// The same selection check as the other template handlers keeps a click with no
			// selection from indexing restList at -1.
			if( bValid ) {
				this.ConfData.restList[selindex].rest_forenoon = this.chk_forenoon.Checked;
			}
		}

		private void chk_afternoon_CheckedChanged(object sender, EventArgs e) {
			int selindex = this.list_template.SelectedIndex;
			bool bValid = (selindex >= 0 && selindex < this.list_template.Items.Count);
			// Forenoon and afternoon are stored as separate flags; nothing here stops both from
			// being checked.
			if( bValid ) {
				this.ConfData.restList[selindex].rest_afternoon = this.chk_afternoon.Checked;
			}
		}
	}
}
