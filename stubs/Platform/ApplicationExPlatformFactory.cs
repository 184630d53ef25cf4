// Stand-in for the app platform factory of the maker's shared platform libraries (Platform,
// AppExPlatform). It is not those libraries: it makes the handle that the sign-in stand-in
// (Map.Authentication.AccountManager.PlatformProvider) takes.
namespace AppExPlatform
{
    /// <summary>
    /// The app's platform as handed to the sign-in service. The sign-in stand-in signs no one
    /// in, so it asks nothing of it.
    /// </summary>
    public class ApplicationExPlatform
    {
    }
}

namespace Platform
{
    using AppExPlatform;

    /// <summary>
    /// Makes the platform handle for the sign-in service.
    /// </summary>
    public static class ApplicationExPlatformFactory
    {
        public static ApplicationExPlatform CreatePlatform()
        {
            return new ApplicationExPlatform();
        }
    }
}
