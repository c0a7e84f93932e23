/*
 * Holds plugin version constants, as integer and string, and a minimum core version code.
 */
namespace GooglePlayGames
{
    public class PluginVersion
    {
        public const long MinGmsCoreVersionCode = 0x43eea0L;
        public const int VersionInt = 0x902;
        public const string VersionString = "0.9.02";
    }
}
