// Joins the Yahoo service's names (ids 601/604, the Yahoo internals and their helpers) to the classes that hold them.
global using SocialRefreshArgs = PlayerIOClient.Internal.Channel.Method601Args;
global using SocialRefreshResult = PlayerIOClient.Internal.identifier142.SocialResponse;
global using Method601Output = PlayerIOClient.Internal.identifier142.SocialResponse;
global using SocialLoadProfilesArgs = PlayerIOClient.Internal.Channel.GetUsersLevelArgs;
global using SocialLoadProfilesResult = PlayerIOClient.Internal.Channel.GetUsersLevelOutput;
global using SocialProfile = PlayerIOClient.Internal.identifier142.UserProfile;
global using UserInfo = PlayerIOClient.Internal.identifier142.UserProfile;
global using YahooInternal = PlayerIOClient.Internal.YahooManager;
global using identifier86 = PlayerIOClient.Internal.YahooProfilesInternal;
global using identifier98 = PlayerIOClient.Internal.YahooRelationsInternal;
global using identifier83 = PlayerIOClient.Internal.YahooPaymentsInternal;
global using identifier92 = PlayerIOClient.Internal.YahooProfileInternal;
global using PropertyHelper = PlayerIOClient.Internal.identifier128;

namespace PlayerIOClient.Internal
{
}
