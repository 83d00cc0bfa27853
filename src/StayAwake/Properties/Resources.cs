using System.Drawing;

namespace StayAwake.Properties
{
    // Loads the tray icons embedded from this folder.
    internal static class Resources
    {
        internal static Icon active => Load("active");

        internal static Icon inactive => Load("inactive");

        private static Icon Load(string name)
        {
            return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("StayAwake.Properties." + name + ".ico"));
        }
    }
}
