// Joins the Yahoo service's names (ids 601/604, the Yahoo internals and their helpers) to the classes that hold them.
global using SocialRefreshArgs = PlayerIOClient.Internal.Channel.SocialRefreshArgs;
global using SocialLoadProfilesArgs = PlayerIOClient.Internal.Channel.GetUsersLevelArgs;
global using SocialLoadProfilesResult = PlayerIOClient.Internal.Channel.GetUsersLevelOutput;
global using SocialProfile = PlayerIOClient.Internal.PlayerIOChannel.UserProfile;
global using UserInfo = PlayerIOClient.Internal.PlayerIOChannel.UserProfile;
global using YahooInternal = PlayerIOClient.Internal.YahooManager;
global using PropertyHelper = PlayerIOClient.Internal.BigDBImpl;
