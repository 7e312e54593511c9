namespace PitchComparer.Properties {
    
    internal sealed partial class SpectrogramSettings {
        
        public override void Save() {
            // Mono writes a setting that was never set as an empty value, so set each one to itself first.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
