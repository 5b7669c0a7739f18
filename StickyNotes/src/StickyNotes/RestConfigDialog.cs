/*
 * Lets the user pick a rest template (half-day leave, lateness and so on) from the config's
 * restList. Picking one copies its hours and half-day flags into the controls and renders its text
 * with each "*" replaced by the hours. The combo is filled on Shown, and OK stays disabled until a
 * template is chosen. Only OK copies the values into the public properties and closes with
 * DialogResult.OK, so after Cancel the properties keep their defaults.
 */
using System;
using System.Windows.Forms;
using NippoEnvironment;


namespace StickyNotes
{
    /// <summary>
    /// 遅刻・早退・半休挿入設定ダイアログ
    /// </summary>
    public partial class RestConfigDialog : Form
    {
        private Config _config;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="config">設定情報</param>
        public RestConfigDialog(Config config)
        {
            this._config = config;
            InitializeComponent();
        }


        private void ok_btn_Click(object sender, EventArgs e)
        {
            this.RestTime = rest_time.Value;
            this.RestText = rest_text.Text;
            this.Forenoon = chk_forenoon.Checked;
            this.Afternoon = chk_afternoon.Checked;

            this.DialogResult = DialogResult.OK;
            Close();
        }


        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }


        private void OnFormShown(object sender, EventArgs e)
        {
            // テンプレート一覧を展開し、テンプレートを追加
            foreach (RestTemplate restTemplate in this._config.restList)
            {
                this.combo_templates.Items.Add(restTemplate.title);
            }
        }


        private void combo_templates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo items are added in restList order, so SelectedIndex indexes restList directly.
            bool selected = this.combo_templates.SelectedIndex >= 0;
            this.ok_btn.Enabled = selected;
            this.rest_time.Enabled = selected;

            if (selected)
            {
                decimal time = this._config.restList[this.combo_templates.SelectedIndex].rest_time;
                this.chk_forenoon.Checked = this._config.restList[this.combo_templates.SelectedIndex].rest_forenoon;
                this.chk_afternoon.Checked = this._config.restList[this.combo_templates.SelectedIndex].rest_afternoon;
                // Setting Value may raise rest_time_ValueChanged, which renders the text; the next
                // line renders it anyway for when the value is unchanged.
                this.rest_time.Value = time;
                this.rest_text.Text = this._config.restList[this.combo_templates.SelectedIndex].templateText.Replace("*", time.ToString("g0"));
            }
        }


        private void rest_time_ValueChanged(object sender, EventArgs e)
        {
            bool selected = this.combo_templates.SelectedIndex >= 0;
            if (selected)
            {
                // Re-renders the template text whenever the user changes the hours, as long as a
                // template is selected.
                this.rest_text.Text = this._config.restList[this.combo_templates.SelectedIndex].templateText.Replace("*", this.rest_time.Value.ToString("g0"));
            }
        }

        #region プロパティ

        /// <summary>半休・遅刻時間プロパティ</summary>
        public decimal RestTime { get; set; }


        /// <summary>半休・遅刻テキストプロパティ</summary>
        public string RestText { get; set; }


        /// <summary>午前休プロパティ</summary>
        public bool Forenoon { get; set; }


        /// <summary>午後休プロパティ</summary>
        public bool Afternoon { get; set; }
        #endregion
    }
}
