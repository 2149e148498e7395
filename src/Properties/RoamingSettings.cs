using System.Configuration;

namespace TelreRo.TrainingManager.Properties
{
    /// <summary>
    /// The user settings are kept in the local user.config: Mono writes roaming settings to a file
    /// it does not read back, so a roaming setting would never keep its value.
    /// </summary>
    [SettingsProvider(typeof(LocalUserSettingsProvider))]
    internal sealed partial class RoamingSettings
    {
    }

    internal class LocalUserSettingsProvider : LocalFileSettingsProvider
    {
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            foreach (SettingsProperty property in properties)
            {
                property.Attributes.Remove(typeof(SettingsManageabilityAttribute));
            }
            return base.GetPropertyValues(context, properties);
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            foreach (SettingsPropertyValue value in values)
            {
                value.Property.Attributes.Remove(typeof(SettingsManageabilityAttribute));
            }
            base.SetPropertyValues(context, values);
        }
    }
}
