namespace CompactTimer.Properties
{
    /// <summary>
    /// The program's settings, read from the applicationSettings section of CompactTimer.exe.config.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The sound file the audio alarm plays; when empty, the built-in alarm1 sound is played.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string alarmFileName
        {
            get { return ((string)(this["alarmFileName"])); }
        }

        /// <summary>
        /// The mail server the e-mail alarm sends through.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string smtpHost
        {
            get { return ((string)(this["smtpHost"])); }
        }

        /// <summary>
        /// The mail server's port.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int smtpPort
        {
            get { return ((int)(this["smtpPort"])); }
        }

        /// <summary>
        /// Whether the e-mail alarm talks to the mail server over SSL.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool smtpSsl
        {
            get { return ((bool)(this["smtpSsl"])); }
        }

        /// <summary>
        /// The user name the e-mail alarm signs in to the mail server with.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string smtpUsername
        {
            get { return ((string)(this["smtpUsername"])); }
        }

        /// <summary>
        /// The password the e-mail alarm signs in to the mail server with.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string smtpPassword
        {
            get { return ((string)(this["smtpPassword"])); }
        }

        /// <summary>
        /// The address the e-mail alarm is sent from.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string emailFrom
        {
            get { return ((string)(this["emailFrom"])); }
        }

        /// <summary>
        /// The address the e-mail alarm is sent to.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string emailTo
        {
            get { return ((string)(this["emailTo"])); }
        }
    }
}
