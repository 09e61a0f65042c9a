using System;
using System.Collections.Generic;

namespace PlayerIOClient {
	
	///<summary>
	///This is the root game requests object. You get a instance of the GameRequest object through <see cref="PlayerIOClient.Client.GameRequests"/>".
	///</summary>
	public abstract class GameRequests {
		///<summary>
		///<see cref="PlayerIOClient.GameRequests.Refresh()" /> when you need the value to be up to date.
		///</summary>
		public abstract GameRequest[] WaitingRequests { get; }
		
		///<summary>
		///Sends a new request to the given recipients.
		///</summary>
		///<param name="requestType">The type of the request, used in <see cref="PlayerIOClient.GameRequest.Type"/>.</param>
		///<param name="requestData">Any optional data for the request, either null or up to a number of 16 entries in the form of key and string value with a max length of 255. The data is available through <see cref="PlayerIOClient.GameRequest.Data"/> when the request is part of the <see cref="PlayerIOClient.GameRequests.WaitingRequests"/>.</param>
		///<param name="recipients">An array of strings with the recipient userIds of the request, this can either be real userIds when logged in through the registered users system, or external networks ids such as "fb1234567" if the user is from Facebook with the id "1234567". New versions of the Flash API (3.11), Unity API (2.2.45), and managed .NET API (2.2.45) also supports emails as recipients.</param>
		///<remarks>Request delivery is performed so that each internal recipient will get the request immediately, and as soon as they check with <see cref="PlayerIOClient.GameRequests.Refresh" />. While for external networks there is a delay of an hour in the delivery, and only a small amount of requests per hour will be send. So internal network requests are preferred!</remarks>
		public abstract void Send(string requestType, Dictionary<string, string> requestData, params string[] recipients);

		///<summary>
		///Sends a new request to the given recipients.
		///</summary>
		///<param name="requestType">The type of the request, used in <see cref="PlayerIOClient.GameRequest.Type"/>.</param>
		///<param name="requestData">Any optional data for the request, either null or up to a number of 16 entries in the form of key and string value with a max length of 255. The data is available through <see cref="PlayerIOClient.GameRequest.Data"/> when the request is part of the <see cref="PlayerIOClient.GameRequests.WaitingRequests"/>.</param>
		///<param name="recipients">An array of strings with the recipient userIds of the request, this can either be real userIds when logged in through the registered users system, or external networks ids such as "fb1234567" if the user is from Facebook with the id "1234567". New versions of the Flash API (3.11), Unity API (2.2.45), and managed .NET API (2.2.45) also supports emails as recipients.</param>
		///<param name="successCallback">A callback method that will be invoked when the request has been sent</param>
		///<param name="errorCallback">A callback method that will be invoked if any error occurs</param>
		///<remarks>Request delivery is performed so that each internal recipient will get the request immediately, and as soon as they check with <see cref="PlayerIOClient.GameRequests.Refresh" />. While for external networks there is a delay of an hour in the delivery, and only a small amount of requests per hour will be send. So internal network requests are preferred!</remarks>
		public abstract void Send(string requestType, Dictionary<string, string> requestData, string[] recipients, Callback successCallback, Callback<PlayerIOError> errorCallback);
		///<summary>
		///Sends a new request to the given recipients.
		///</summary>
		///<param name="requestType">The type of the request, used in <see cref="PlayerIOClient.GameRequest.Type"/>.</param>
		///<param name="requestData">Any optional data for the request, either null or up to a number of 16 entries in the form of key and string value with a max length of 255. The data is available through <see cref="PlayerIOClient.GameRequest.Data"/> when the request is part of the <see cref="PlayerIOClient.GameRequests.WaitingRequests"/>.</param>
		///<param name="recipients">An array of strings with the recipient userIds of the request, this can either be real userIds when logged in through the registered users system, or external networks ids such as "fb1234567" if the user is from Facebook with the id "1234567". New versions of the Flash API (3.11), Unity API (2.2.45), and managed .NET API (2.2.45) also supports emails as recipients.</param>
		///<param name="successCallback">A callback method that will be invoked when the request has been sent</param>
		///<remarks>Request delivery is performed so that each internal recipient will get the request immediately, and as soon as they check with <see cref="PlayerIOClient.GameRequests.Refresh" />. While for external networks there is a delay of an hour in the delivery, and only a small amount of requests per hour will be send. So internal network requests are preferred!</remarks>
		public void Send(string requestType, Dictionary<string, string> requestData, string[] recipients, Callback successCallback) {
			// Passes a null error callback, so what happens to errors is up to the overriding
			// implementation.
			Send(requestType, requestData, recipients, successCallback, null);
		}
		
		///<summary>
		///Shows a dialog with different friends from the social networks to send the request to. Notice that this feature is only supported on the Facebook and Yahoo networks, and that popup blockers can potentially break the feature.
		///</summary>
		///<param name="requestType">The type of the request, used in <see cref="PlayerIOClient.GameRequest.Type" />.</param>
		///<param name="requestData">Any optional data for the request, either null or up to a number of 16 entries in the form of key and string value with a max length of 255. The data is available through <see cref="PlayerIOClient.GameRequest.Data" /> when the request is part of the <see cref="PlayerIOClient.GameRequests.WaitingRequests" />
		///<param name="callback">A function that will be invoked when the dialog is closed.</param>.</param>
		///<remarks>Notice that popup blockers might block the dialog, or the dialog not be available on the given network.</remarks>
		public abstract void ShowSendDialog(string requestType, Dictionary<string, string> requestData, Callback<GameRequestSendDialogResult> callback);

		///<summary>
		///Refreshes the collection of WaitingRequests. In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Refresh when receiving the message.
		///</summary>
		public abstract void Refresh();
		///<summary>
		///Refreshes the collection of WaitingRequests. In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Refresh when receiving the message.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
		
		///<summary>
		///Deletes the given GameRequest objects from the game.  In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Delete on those requests.
		///</summary>
		///<param name="requests"></param>
		public abstract void Delete(GameRequest[] requests);
		///<summary>
		///Deletes the given GameRequest objects from the game.  In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Delete on those requests.
		///</summary>
		///<param name="requests"></param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		///<param name="errorCallback">A function that will be invoked if any error occurs.</param>
		public abstract void Delete(GameRequest[] requests, Callback successCallback, Callback<PlayerIOError> errorCallback);

		///<summary>
		///Refreshes the collection of WaitingRequests. In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Refresh when receiving the message.
		///</summary>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Refresh(Callback successCallback) {
			// Passes a null error callback to the abstract overload.
			Refresh(successCallback, null);
		}

		///<summary>
		///Deletes the given GameRequest objects from the game. In multiplayer server code you should use <see cref="PlayerIOClient.Connection.Send(string, params object[])"/> to the user and have the client call Delete on those requests.
		///</summary>
		///<param name="requests"></param>
		///<param name="successCallback">A function that will be invoked when the call complete.</param>
		public void Delete(GameRequest[] requests, Callback successCallback) {
			// Passes a null error callback to the abstract overload.
			Delete(requests, successCallback, null);
		}
	}
	
	///<summary>
	///This is the main game request object that is used when sending, receiving or deleting requests.
	///Each GameRequest object contains a type, data values, created date, the senders userId, 
	///</summary>
	public abstract class GameRequest {
		///<summary>
		///The type of the request, used in <see cref="PlayerIOClient.GameRequests.Send(string, string[])"/>
		///</summary>
		public abstract string Type { get; }
		///<summary>
		///The userId of the player who sent the request.  If the player sent this request via game request send dialog, this
		///will be zero for that user.
		///</summary>
		public abstract string SenderUserId { get; }
		///<summary>
		///The datetime when the invite was created
		///</summary>
		public abstract DateTime Created { get; }
		///<summary>
		///Any optional data for the request.  The value was given in <see cref="PlayerIOClient.GameRequests.Send(string, string[])"/>.
		///Note that the value is no longer limited to 16 entries in the form of key and string value with a max length of 255.
		///</summary>
		public abstract Dictionary<string, string> Data { get; }
	}
	
	///<summary>
	///This is the main game request object returned from <see cref="PlayerIOClient.GameRequests.ShowSendDialog"/>.
	///Do note that Recipients here may not be valid user networks ids, since it is anonymized, it can also be a facebook requestId.
	///</summary>
	public abstract class GameRequestSendDialogResult {
		///<summary>
		///The array of recipient userIds that were sent the request, or requestIds from Facebook.
		///</summary>
		public abstract string[] Recipients { get; }
	}
}
