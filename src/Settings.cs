using System.ComponentModel;
using System.Configuration;

namespace RalveLia
{
    /// <summary>
    /// Mono saves a setting that still holds its default value as empty text, which then reads
    /// back as empty (the log file name, for one); so every setting is stored with its value
    /// before the settings are saved.
    /// </summary>
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += new SettingsSavingEventHandler(Settings_SettingsSaving);
        }

        private void Settings_SettingsSaving(object sender, CancelEventArgs e)
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
