using System.Configuration;

namespace Raltanex.MyRepositoryClient.Properties
{
    /// <summary>
    /// The hand-written part of the generated Settings class.
    /// </summary>
    internal sealed partial class Settings
    {
        /// <summary>
        /// Writes every setting. Mono's LocalFileSettingsProvider writes an empty value for each
        /// setting that still holds its default (an unchanged server address would come back as an
        /// empty string), and it drops changes made inside a collection such as ViewMenu.
        /// Assigning each value to itself first marks it as set, so its real value is written.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
