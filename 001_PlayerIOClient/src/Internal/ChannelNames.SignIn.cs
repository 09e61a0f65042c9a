// Sign-in (ids 400-418) and the error replies: the wrapper names of ApiFrame and HttpChannelBase
// stand for the messages that hold their layouts.
global using ErrorOutput = PlayerIOClient.Internal.PlayerIOChannel.GeneralError;
global using SimpleConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.LoginInput;
global using SimpleConnectResult = PlayerIOClient.Internal.PlayerIOChannel.LoginOutput;
global using SimpleRegisterArguments = PlayerIOClient.Internal.PlayerIOChannel.RegisterInput;
global using SimpleRegisterResult = PlayerIOClient.Internal.PlayerIOChannel.LoginOutput;
global using KongregateConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.GameAuthConnectArgs;
global using KongregateConnectResult = PlayerIOClient.Internal.PlayerIOChannel.GameAuthConnectOutput;
global using CaptchaSimpleGetArguments = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaArgs;
global using CaptchaSimpleGetResult = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaOutput;
global using FacebookOAuthConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectArgs;
global using FacebookOAuthConnectResult = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectOutput;
