/*
 * Holds two private handlers, for a setting changing and for settings saving, both with empty
 * bodies.
 */
namespace FeedReader.Resources {
    internal sealed class SettingsEventHandlers {
        private void onSettingChanging(object sender, System.Configuration.SettingChangingEventArgs e) {
        }

        private void onSettingsSaving(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
