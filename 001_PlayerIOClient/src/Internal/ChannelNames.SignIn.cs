// Sign-in (ids 400-418) and the error replies: the wrapper names of ApiFrame and HttpChannelBase
// stand for the messages that hold their layouts.
global using ErrorOutput = PlayerIOClient.Internal.identifier142.GeneralError;
global using RegistrationErrorOutput = PlayerIOClient.Internal.identifier142.RegistrationErrorOutput;
global using SimpleConnectArguments = PlayerIOClient.Internal.identifier142.LoginInput;
global using SimpleConnectResult = PlayerIOClient.Internal.identifier142.LoginOutput;
global using SimpleRegisterArguments = PlayerIOClient.Internal.identifier142.RegisterInput;
global using SimpleRegisterResult = PlayerIOClient.Internal.identifier142.LoginOutput;
global using SimpleRecoverPasswordArguments = PlayerIOClient.Internal.identifier142.SimpleRecoverPasswordArguments;
global using SimpleRecoverPasswordResult = PlayerIOClient.Internal.identifier142.SimpleRecoverPasswordResult;
global using KongregateConnectArguments = PlayerIOClient.Internal.identifier142.GameAuthConnectArgs;
global using KongregateConnectResult = PlayerIOClient.Internal.identifier142.GameAuthConnectOutput;
global using GameAuthConnectArgs = PlayerIOClient.Internal.identifier142.GameAuthConnectArgs;
global using CaptchaSimpleGetArguments = PlayerIOClient.Internal.identifier142.CreateCaptchaArgs;
global using CaptchaSimpleGetResult = PlayerIOClient.Internal.identifier142.CreateCaptchaOutput;
global using FacebookOAuthConnectArguments = PlayerIOClient.Internal.identifier142.FacebookOAuthConnectArgs;
global using FacebookOAuthConnectResult = PlayerIOClient.Internal.identifier142.FacebookOAuthConnectOutput;
