// Joins the server-side calls (ids 10, 13, 200-225, 421-540): their wrappers' message names, and the member names of split messages, to the channel's messages.
global using ConnectOutput = PlayerIOClient.Internal.identifier142.UserInformation;
global using AuthenticationArguments = PlayerIOClient.Internal.identifier142.UserInformation;
global using CreateUserSecureArgs = PlayerIOClient.Internal.identifier142.Identification;
global using AuthenticateArgs = PlayerIOClient.Internal.identifier142.CreateUserArgs;
global using AuthenticateOutput = PlayerIOClient.Internal.identifier142.LoginResponse;
global using PlayCodeProvider = PlayerIOClient.Internal.Converter;
global using ApiSecurity = PlayerIOClient.Internal.ApiChannel.HttpsMode;
