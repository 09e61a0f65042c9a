// Sign-in (ids 400-418) and the error replies: the wrapper names of ApiFrame and HttpChannelBase
// stand for the messages that hold their layouts.
global using ErrorOutput = PlayerIOClient.Internal.PlayerIOChannel.GeneralError;
global using RegistrationErrorOutput = PlayerIOClient.Internal.PlayerIOChannel.RegistrationErrorOutput;
global using SimpleConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.LoginInput;
global using SimpleConnectResult = PlayerIOClient.Internal.PlayerIOChannel.LoginOutput;
global using SimpleRegisterArguments = PlayerIOClient.Internal.PlayerIOChannel.RegisterInput;
global using SimpleRegisterResult = PlayerIOClient.Internal.PlayerIOChannel.LoginOutput;
global using SimpleRecoverPasswordArguments = PlayerIOClient.Internal.PlayerIOChannel.SimpleRecoverPasswordArguments;
global using SimpleRecoverPasswordResult = PlayerIOClient.Internal.PlayerIOChannel.SimpleRecoverPasswordResult;
global using KongregateConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.GameAuthConnectArgs;
global using KongregateConnectResult = PlayerIOClient.Internal.PlayerIOChannel.GameAuthConnectOutput;
global using GameAuthConnectArgs = PlayerIOClient.Internal.PlayerIOChannel.GameAuthConnectArgs;
global using CaptchaSimpleGetArguments = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaArgs;
global using CaptchaSimpleGetResult = PlayerIOClient.Internal.PlayerIOChannel.CreateCaptchaOutput;
global using FacebookOAuthConnectArguments = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectArgs;
global using FacebookOAuthConnectResult = PlayerIOClient.Internal.PlayerIOChannel.FacebookOAuthConnectOutput;
