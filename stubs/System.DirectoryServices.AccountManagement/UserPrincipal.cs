// Stand-in for the framework assembly System.DirectoryServices.AccountManagement, which Mono does not ship,
// written for WelteNix: Globals.Account declares a UserPrincipal field and nothing calls a member of it.
namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
    }
}
