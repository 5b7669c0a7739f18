using System.Windows.Forms;

namespace NippoEnvironment
{
    /// <summary>
    /// 健康日報の設定画面・入力画面で使う数値入力コントロール
    /// </summary>
    public class NippoNumericUpDown : NumericUpDown
    {
    }
}
