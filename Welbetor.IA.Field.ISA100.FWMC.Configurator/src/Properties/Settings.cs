/*
 * Completes the partial Settings class with an empty public constructor and two setting-change and
 * saving handlers whose bodies are empty.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
