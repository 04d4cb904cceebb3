/*
 * Builds the shown version from the executing assembly's version as major.minor, appending .build
 * only when build is above 0, so 1.2.0 gives "1.2" and 1.2.3 gives "1.2.3".
 */
using System.Reflection;

namespace RenameMe
{
    public class Config
    {
        public static string Version
        {
            get
            {
                int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
                int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
                int build = Assembly.GetExecutingAssembly().GetName().Version.Build;
				string v = major.ToString() + "." + minor.ToString();
                if(build > 0)
                {
					v += "." + build.ToString();
				}
                return v;
            }
        }
    }
}
