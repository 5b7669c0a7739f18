/*
 * Runs a chain of modal wizard pages that collect mail settings for a new data set and writes them
 * into the object held in nippoData. Start builds seven pages in order: an intro page, five
 * multi-line text pages for To, CC, header, footer and signature, and a closing page, then shows
 * them one at a time. Finishing the last page copies the five text results into nippoData and
 * returns true, while leaving any other way returns false and writes nothing. All pages are
 * disposed before Start returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NippoEnvironment.Wizard
{
    public class NewDataWizard
    {
        NippoData2 _nippoData;
        /// <summary>
        /// Start writes its results into this object, so it must be assigned before Start finishes
        /// the last page.
        /// </summary>
        public NippoData2 nippoData
        {
            get
            {
                return _nippoData;
            }
            set
            {
                _nippoData = value;
            }
        }

        public bool Start()
        {
            // Each page's list index equals its position in the wizard, and the result reads below
            // depend on this: indices 1 to 5 are the text pages.
            var conflist = new List<WizardDlg>();
            var dlg = new WizardDlg();

            dlg.DlgType = WizardDlg.InputType.NOINPUT;
            dlg.FirstPage = true;
            dlg.LastPage = false;
            dlg.ConfName = "新規作成";
            dlg.Description = "データの新規作成を行います。";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "宛先(To)";
            dlg.Description = "メールの宛先(To)を入力してください\n名前<name@domain.jp>; 名前2<name2@domain.jp>;  の形式で記載します。\r\nメーラーからコピーすると簡単です";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "宛先(CC)";
            dlg.Description = "メールの宛先(CC)を入力してください\n名前<name@domain.jp>; 名前2<name2@domain.jp>;  の形式で記載します。\r\nメーラーからコピーすると簡単です";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "ヘッダー";
            dlg.Description = "「お疲れ様です」等、先頭に記載する場合は入力してください。";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "フッター";
            dlg.Description = "「よろしくお願いします」等、末尾に記載する場合は入力してください。";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "署名";
            dlg.Description = "メールに記載する署名を入力してください。";
            conflist.Add(dlg);

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.NOINPUT;
            dlg.FirstPage = false;
            dlg.LastPage = true;
            dlg.ConfName = "設定完了";
            dlg.Description = "データの新規作成が完了しました。";
            conflist.Add(dlg);

            int pos = 0;
            // OK moves forward one page and Cancel moves back one page, so Cancel acts as a Back
            // button; on the first page there is no page to go back to.
            for(; pos < conflist.Count ; ){
                DialogResult res =  conflist[pos].ShowDialog();
                if(res == DialogResult.OK){
                    ++pos;
                }else if(res == DialogResult.Cancel){
                    if(pos > 0) --pos;
                }else{
                    // Any result other than OK or Cancel ends the wizard with pos still inside the
                    // list.
                    break;
                }
            }
            // pos reaches conflist.Count only after OK on the last page (index 6 moves to 7), so
            // any smaller value means the wizard was abandoned.
            if (pos < conflist.Count)
            {
                conflist.ForEach(page => page.Dispose());
                return false;
            }
            this.nippoData.to_addr = conflist[1].StringResult;
            this.nippoData.cc_addr = conflist[2].StringResult;
            this.nippoData.header = conflist[3].StringResult;
            this.nippoData.footer = conflist[4].StringResult;
            this.nippoData.signature = conflist[5].StringResult;
            conflist.ForEach(page => page.Dispose());

            return true;
        }
    }
}
