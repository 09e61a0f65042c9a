// Joins the names the error-log (50) and PayVault (160–184) wrappers and messages use to the messages that carry them.
global using WriteErrorArgs = PlayerIOClient.Internal.PlayerIOChannel.Message_LogRequest;
global using WriteErrorOutput = PlayerIOClient.Internal.PlayerIOChannel.Message_LogResponse;
global using PayVaultModification = PlayerIOClient.Internal.PlayerIOChannel.PayVaultContents;
global using ProviderPurchaseResult = PlayerIOClient.Internal.PlayerIOChannel.KeyValuePair;
global using PayloadEntry = PlayerIOClient.Internal.PlayerIOChannel.DatabaseProperty;
global using Util = PlayerIOClient.Internal.GameRequestEntry;
