/*
 * Runs a three-page setup wizard built from WizardDlg pages and stores the head-character text
 * entered on the second page into the shared Config. envConfig must be set before Start, because
 * its current value seeds the input page and then receives the result.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NippoEnvironment.Wizard {
    public class ConfigWizard {
        Config m_EnvConfig;
        public Config envConfig {
            get { return m_EnvConfig; }
            set { m_EnvConfig = value; }
        }
        // 初期設定
        public bool Start() {
            List<WizardDlg> dlgList = new List<WizardDlg>();

            WizardDlg dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.NOINPUT;
            dlg.FirstPage = true;
            dlg.LastPage = false;
            dlg.ConfName = "初期設定";
            dlg.Description = "mindbook をご使用いただきありがとうございます。\n" +
                              "本ソフトウェアを使用するための初期設定を行います。\n\n";
            dlgList.Add( dlg );

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.TEXT_MULTI;
            dlg.FirstPage = false;
            dlg.LastPage = false;
            dlg.ConfName = "行頭文字";
            dlg.Description = "メールの本文の行頭文字を指定します\n" +
                              "改行で区切って1行目に1レベル目、2行目に2レベル目・・・と入力します。";
            dlg.InitialText = envConfig.strHeadCharGyomuContent;
            dlgList.Add( dlg );

            dlg = new WizardDlg();
            dlg.DlgType = WizardDlg.InputType.NOINPUT;
            dlg.FirstPage = false;
            dlg.LastPage = true;
            dlg.ConfName = "設定完了";
            dlg.Description = "mindbook の初期設定が完了しました。";
            dlgList.Add( dlg );

            // OK moves forward, and Cancel (the back button or Escape) moves back, staying put on
            // the first page. Any other result, such as Abort from the quit confirmation, returns
            // false with nothing stored. The loop ends when OK is pressed on the last page.
            for( int i = 0; i < dlgList.Count; ) {
                switch( dlgList[i].ShowDialog() ) {
                    case System.Windows.Forms.DialogResult.OK:
                        i++;
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        if( i > 0 ) i--; // 最初のページには戻る先が無い
                        break;
                    default:
                        return false; // 初期化が完了していない
                }
            }

            // The same multi-line text from the second page is stored as both head-character
            // settings.
            envConfig.strHeadCharGyomuContent = dlgList[1].StringResult;
            envConfig.strHeadCharTimeReport = dlgList[1].StringResult;
            return true;
        }
    }
}
