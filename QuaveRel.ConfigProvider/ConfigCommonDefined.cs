/*
 * Adds two private event handlers to the generated ConfigCommon settings class; both bodies are
 * empty.
 */
using System.Configuration;

namespace QuaveRel.ConfigProvider
{
    public sealed partial class ConfigCommon
    {

        /// <summary>
        /// Leaves e.Cancel untouched, so a setting change is neither blocked nor altered here.
        /// </summary>
        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        /// <summary>
        /// Leaves e.Cancel untouched, so this handler never stops a save.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
