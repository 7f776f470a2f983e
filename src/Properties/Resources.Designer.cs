namespace CompactTimer.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the program's resources.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CompactTimer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// The built-in alarm sound (a WAV file).
        /// </summary>
        internal static global::System.IO.UnmanagedMemoryStream alarm1
        {
            get { return ResourceManager.GetStream("alarm1", resourceCulture); }
        }
    }
}
