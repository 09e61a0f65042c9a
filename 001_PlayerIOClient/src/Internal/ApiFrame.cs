using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace PlayerIOClient.Internal {
	public abstract partial class PlayerIOChannel
	{
		#region PlayerPayService
		/// <summary>Tracks that this player came to the game from a partner. Only the first call for each user is sent to PlayerIO and any subsequent calls are ignored.</summary>
		public void PartnerPaySetTag(string partnerId) {
			// The blocking form is used even though the method returns void, so a failure still
			// surfaces as a thrown PlayerIOError. The PartnerPaySetTagResult value is dropped
			// because the caller gets nothing back.
			Call<PartnerPaySetTagArguments, PartnerPaySetTagResult, PlayerIOError>(
				203,
				new PartnerPaySetTagArguments() {
					partnerId = partnerId
				}
			);
		}

		/// <summary>Tracks that this player came to the game from a partner. Only the first call for each user is sent to PlayerIO and any subsequent calls are ignored.</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PartnerPaySetTag(string partnerId, Callback onSuccess, Callback<PlayerIOError> onError) {
			// The parameterless onSuccess is adapted to Callback<PartnerPaySetTagResult> by
			// ignoring the result. A null onSuccess stays null instead of being wrapped in a
			// lambda that would call null. onError is passed through unchanged, and the same
			// pattern repeats in every callback overload below.
			Call<PartnerPaySetTagArguments, PartnerPaySetTagResult, PlayerIOError>(
				203,
				new PartnerPaySetTagArguments() {
					partnerId = partnerId
				},
				onSuccess == null ? null : new Callback<PartnerPaySetTagResult>((output) => onSuccess()),
				onError
			);
		}
		#endregion

		#region NotificationsService
		/// <summary>Retrieves a list of the latest notification endpoints.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints. If this matches with the current version in the database you will not get any endpoints (and 'hasChanges' will be false in the response).</param>
		public NotificationsRefreshResult NotificationsRefresh(string lastVersion) {
			// Both overloads of NotificationsRefresh must send 213. The result is returned whole
			// so the caller can read hasChanges and the new version to pass as lastVersion next
			// time.
			return Call<NotificationsRefreshArguments, NotificationsRefreshResult, PlayerIOError>(
				213,
				new NotificationsRefreshArguments() {
					lastVersion = lastVersion
				}
			);
		}

		/// <summary>Retrieves a list of the latest notification endpoints.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints. If this matches with the current version in the database you will not get any endpoints (and 'hasChanges' will be false in the response).</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void NotificationsRefresh(string lastVersion, Callback<NotificationsRefreshResult> onSuccess, Callback<PlayerIOError> onError) {
			// The lambda only forwards output, and it exists to keep the null check in one shape
			// across all wrappers. Passing onSuccess directly would behave the same here.
			Call<NotificationsRefreshArguments, NotificationsRefreshResult, PlayerIOError>(
				213,
				new NotificationsRefreshArguments() {
					lastVersion = lastVersion
				},
				onSuccess == null ? null : new Callback<NotificationsRefreshResult>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Adds a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		/// <param name="endpoints">The endponts to add.</param>
		public RegisterEndpointsOutput NotificationsRegisterEndpoints(string lastVersion, List<NotificationsEndpoint> endpoints) {
			// lastVersion is sent alongside the endpoints so the server can detect that the
			// caller's view is stale. The list reference is placed into the argument message as
			// given.
			return Call<RegisterEndpointsArgs, RegisterEndpointsOutput, PlayerIOError>(
				216,
				new RegisterEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints
				}
			);
		}

		/// <summary>Adds a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		/// <param name="endpoints">The endponts to add.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void NotificationsRegisterEndpoints(string lastVersion, List<NotificationsEndpoint> endpoints, Callback<RegisterEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Must use the same id, 216, and the same argument fields as the blocking overload
			// above, or the two forms would reach different operations.
			Call<RegisterEndpointsArgs, RegisterEndpointsOutput, PlayerIOError>(
				216,
				new RegisterEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints
				},
				onSuccess == null ? null : new Callback<RegisterEndpointsOutput>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Send one or more notifications to a list of endpoints.</summary>
		public void NotificationsSend(List<Notification> notifications) {
			// The result type is requested but discarded, so this overload reports success only by
			// not throwing.
			Call<SendNotificationsArgs, SendNotificationsOutput, PlayerIOError>(
				219,
				new SendNotificationsArgs() {
					notifications = notifications
				}
			);
		}

		/// <summary>Send one or more notifications to a list of endpoints.</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void NotificationsSend(List<Notification> notifications, Callback onSuccess, Callback<PlayerIOError> onError) {
			// As in the other void-result calls, the SendNotificationsOutput is thrown away and
			// onSuccess is invoked with no arguments.
			Call<SendNotificationsArgs, SendNotificationsOutput, PlayerIOError>(
				219,
				new SendNotificationsArgs() {
					notifications = notifications
				},
				onSuccess == null ? null : new Callback<SendNotificationsOutput>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Enable/Disable a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		/// <param name="endpoints">The endpoints to enable or disable.</param>
		/// <param name="enabled">Whether the endpoints should be register as enabled of disabled.</param>
		public ToggleEndpointsOutput NotificationsToggleEndpoints(string lastVersion, List<EndpointId> endpoints, bool enabled) {
			// enabled applies to every endpoint in the list, so enabling some endpoints and
			// disabling others takes two calls.
			return Call<ToggleEndpointsArgs, ToggleEndpointsOutput, PlayerIOError>(
				222,
				new ToggleEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints,
					enabled = enabled
				}
			);
		}

		/// <summary>Enable/Disable a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		/// <param name="endpoints">The endpoints to enable or disable.</param>
		/// <param name="enabled">Whether the endpoints should be register as enabled of disabled.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void NotificationsToggleEndpoints(string lastVersion, List<EndpointId> endpoints, bool enabled, Callback<ToggleEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 222 and the three argument fields must stay aligned with the blocking overload.
			Call<ToggleEndpointsArgs, ToggleEndpointsOutput, PlayerIOError>(
				222,
				new ToggleEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints,
					enabled = enabled
				},
				onSuccess == null ? null : new Callback<ToggleEndpointsOutput>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Deletes/uninstalls a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		public DeleteEndpointsOutput NotificationsDeleteEndpoints(string lastVersion, List<EndpointId> endpoints) {
			// Uses the same lastVersion conflict check as register and toggle. The caller should
			// pass the version from the latest refresh or register result.
			return Call<DeleteEndpointsArgs, DeleteEndpointsOutput, PlayerIOError>(
				225,
				new DeleteEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints
				}
			);
		}

		/// <summary>Deletes/uninstalls a list of endpoints for the certain service.</summary>
		/// <param name="lastVersion">The last version retrieved of endpoints, used to check for conflicts.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void NotificationsDeleteEndpoints(string lastVersion, List<EndpointId> endpoints, Callback<DeleteEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 225 must match the blocking overload.
			Call<DeleteEndpointsArgs, DeleteEndpointsOutput, PlayerIOError>(
				225,
				new DeleteEndpointsArgs() {
					lastVersion = lastVersion,
					endpoints = endpoints
				},
				onSuccess == null ? null : new Callback<DeleteEndpointsOutput>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region GameRequestsService
		/// <summary>Sends a request to a set of other users. Can be used for any kind of "game request"-dialog.</summary>
		/// <param name="requestType">The type of request, this can be anything you like. Usefull if you're have different types of requests, perhaps used in different parts of your game.</param>
		/// <param name="requestData">The data of the request, this can be anything you like. Usefull if you want to identify what the request is about. For instance the ID of the game to play.</param>
		/// <param name="requestRecipients">The recipients of the request.</param>
		public void GameRequestsSend(string requestType, Dictionary<string, string> requestData, List<string> requestRecipients) {
			// requestData is converted with Dictionary.Convert instead of being assigned directly,
			// because the argument message holds a different shape than Dictionary<string,
			// string>. The same conversion is applied wherever a string dictionary goes out below.
			Call<GameRequestsSendArguments, GameRequestsSendResult, PlayerIOError>(
				241,
				new GameRequestsSendArguments() {
					RequestType = requestType,
					RequestData = Converter.Convert(requestData),
					RequestRecipients = requestRecipients
				}
			);
		}

		/// <summary>Sends a request to a set of other users. Can be used for any kind of "game request"-dialog.</summary>
		/// <param name="requestType">The type of request, this can be anything you like. Usefull if you're have different types of requests, perhaps used in different parts of your game.</param>
		/// <param name="requestData">The data of the request, this can be anything you like. Usefull if you want to identify what the request is about. For instance the ID of the game to play.</param>
		/// <param name="requestRecipients">The recipients of the request.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void GameRequestsSend(string requestType, Dictionary<string, string> requestData, List<string> requestRecipients, Callback onSuccess, Callback<PlayerIOError> onError) {
			// Repeats the blocking overload's conversion of requestData, so both paths send
			// identical messages for the same input.
			Call<GameRequestsSendArguments, GameRequestsSendResult, PlayerIOError>(
				241,
				new GameRequestsSendArguments() {
					RequestType = requestType,
					RequestData = Converter.Convert(requestData),
					RequestRecipients = requestRecipients
				},
				onSuccess == null ? null : new Callback<GameRequestsSendResult>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Retrieves the specified requests from the user's current inbox</summary>
		/// <param name="playCodes">The play codes</param>
		public WaitingRequests GameRequestsRefresh(List<string> playCodes) {
			// Returns the full WaitingRequests instead of unwrapping one field, unlike
			// AchievementsLoad or OneScoreLoad.
			return Call<GameRequestsRefreshArguments, WaitingRequests, PlayerIOError>(
				244,
				new GameRequestsRefreshArguments() {
					PlayCodes = playCodes
				}
			);
		}

		/// <summary>Retrieves the specified requests from the user's current inbox</summary>
		/// <param name="playCodes">The play codes</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void GameRequestsRefresh(List<string> playCodes, Callback<WaitingRequests> onSuccess, Callback<PlayerIOError> onError) {
			// Id 244 must match the blocking overload.
			Call<GameRequestsRefreshArguments, WaitingRequests, PlayerIOError>(
				244,
				new GameRequestsRefreshArguments() {
					PlayCodes = playCodes
				},
				onSuccess == null ? null : new Callback<WaitingRequests>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Deletes the specified requests</summary>
		/// <param name="requestIds">The ids of the requests to be deleted</param>
		public InboxResponse GameRequestsDelete(List<string> requestIds) {
			// The returned result is passed back to the caller, so it can read whatever the server
			// reports after deleting.
			return Call<GameRequestsDeleteArguments, InboxResponse, PlayerIOError>(
				247,
				new GameRequestsDeleteArguments() {
					RequestIds = requestIds
				}
			);
		}

		/// <summary>Deletes the specified requests</summary>
		/// <param name="requestIds">The ids of the requests to be deleted</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void GameRequestsDelete(List<string> requestIds, Callback<InboxResponse> onSuccess, Callback<PlayerIOError> onError) {
			// Id 247 must match the blocking overload.
			Call<GameRequestsDeleteArguments, InboxResponse, PlayerIOError>(
				247,
				new GameRequestsDeleteArguments() {
					RequestIds = requestIds
				},
				onSuccess == null ? null : new Callback<InboxResponse>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region AchievementsService
		/// <summary>Retrieves the list of achievements setup for this game and the achievements progress for the currently logged in user.</summary>
		/// <param name="lastVersion">The last version retrieved of achievements, used to cache the achievements and not transfer them unless there is a new version. When passing the last version of achievements retrieved your still need to specify the achievements progress as the achievements can not be cached in the file system.</param>
		public AchievementsRefreshResult AchievementsRefresh(string lastVersion) {
			// lastVersion lets the server skip resending unchanged achievement definitions. As the
			// parameter doc says, progress still comes back, so the result is returned whole.
			return Call<AchievementsRefreshArguments, AchievementsRefreshResult, PlayerIOError>(
				271,
				new AchievementsRefreshArguments() {
					LastVersion = lastVersion
				}
			);
		}

		/// <summary>Retrieves the list of achievements setup for this game and the achievements progress for the currently logged in user.</summary>
		/// <param name="lastVersion">The last version retrieved of achievements, used to cache the achievements and not transfer them unless there is a new version. When passing the last version of achievements retrieved your still need to specify the achievements progress as the achievements can not be cached in the file system.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsRefresh(string lastVersion, Callback<AchievementsRefreshResult> onSuccess, Callback<PlayerIOError> onError) {
			// Id 271 must match the blocking overload.
			Call<AchievementsRefreshArguments, AchievementsRefreshResult, PlayerIOError>(
				271,
				new AchievementsRefreshArguments() {
					LastVersion = lastVersion
				},
				onSuccess == null ? null : new Callback<AchievementsRefreshResult>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Retrieves the satus of the achievements for a list of users</summary>
		/// <param name="userIds">The ids of the users to load achievements for.</param>
		public List<LoadPlayerAchievements> AchievementsLoad(List<string> userIds) {
			// Only achievementsProgress is returned, and any other field of AchievementsLoadResult
			// is discarded.
			AchievementsLoadResult output = Call<AchievementsLoadArguments, AchievementsLoadResult, PlayerIOError>(
				274,
				new AchievementsLoadArguments() {
					UserIds = userIds
				}
			);
			// Reads the field straight off the result returned by Call, so callers see exactly the
			// list the reply carried.
			return output.UserAchievements;
		}

		/// <summary>Retrieves the satus of the achievements for a list of users</summary>
		/// <param name="userIds">The ids of the users to load achievements for.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsLoad(List<string> userIds, Callback<List<LoadPlayerAchievements>> onSuccess, Callback<PlayerIOError> onError) {
			// The callback unwraps achievementsProgress inside the lambda so onSuccess gets the
			// same type the blocking overload returns. Keep the two unwrappings on the same field.
			Call<AchievementsLoadArguments, AchievementsLoadResult, PlayerIOError>(
				274,
				new AchievementsLoadArguments() {
					UserIds = userIds
				},
				onSuccess == null ? null : new Callback<AchievementsLoadResult>((output) => onSuccess(output.UserAchievements)),
				onError
			);
		}

		/// <summary>Sets progress of an achievement</summary>
		/// <param name="achievementId">The ID of the achievement to set progress for</param>
		/// <param name="progress">Progress (0-100)</param>
		public UpdateAchievementProgress AchievementsProgressSet(string achievementId, int progress) {
			// progress is sent as given. The 0-100 range in the parameter doc is not checked on
			// this side.
			return Call<ReportAchievementProgressInput, UpdateAchievementProgress, PlayerIOError>(
				277,
				new ReportAchievementProgressInput() {
					AchievementId = achievementId,
					Progress = progress
				}
			);
		}

		/// <summary>Sets progress of an achievement</summary>
		/// <param name="achievementId">The ID of the achievement to set progress for</param>
		/// <param name="progress">Progress (0-100)</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsProgressSet(string achievementId, int progress, Callback<UpdateAchievementProgress> onSuccess, Callback<PlayerIOError> onError) {
			// Id 277 must match the blocking overload.
			Call<ReportAchievementProgressInput, UpdateAchievementProgress, PlayerIOError>(
				277,
				new ReportAchievementProgressInput() {
					AchievementId = achievementId,
					Progress = progress
				},
				onSuccess == null ? null : new Callback<UpdateAchievementProgress>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Adds to the progress of an achievement</summary>
		/// <param name="achievementId">The ID of the achievement to add progress to</param>
		/// <param name="progressDelta">Progress delta to add to achievement</param>
		public IncrementAchievementProgress AchievementsProgressAdd(string achievementId, int progressDelta) {
			// progressDelta is sent unchecked, so its sign and size are left to the server.
			return Call<ReportAchievementProgressDeltaInput, IncrementAchievementProgress, PlayerIOError>(
				280,
				new ReportAchievementProgressDeltaInput() {
					AchievementId = achievementId,
					ProgressDelta = progressDelta
				}
			);
		}

		/// <summary>Adds to the progress of an achievement</summary>
		/// <param name="achievementId">The ID of the achievement to add progress to</param>
		/// <param name="progressDelta">Progress delta to add to achievement</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsProgressAdd(string achievementId, int progressDelta, Callback<IncrementAchievementProgress> onSuccess, Callback<PlayerIOError> onError) {
			// Id 280 must match the blocking overload.
			Call<ReportAchievementProgressDeltaInput, IncrementAchievementProgress, PlayerIOError>(
				280,
				new ReportAchievementProgressDeltaInput() {
					AchievementId = achievementId,
					ProgressDelta = progressDelta
				},
				onSuccess == null ? null : new Callback<IncrementAchievementProgress>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Sets the progress of an achievement to a certain value - if the value is higher than the current value.</summary>
		/// <param name="achievementId">The ID of the achievement to set the progress of</param>
		/// <param name="progress">The progress value to set</param>
		public AchievementsProgressMaxResult AchievementsProgressMax(string achievementId, int progress) {
			// Differs from AchievementsProgressSet only in the id, 283 instead of 277. The "only
			// if higher" rule in the summary is not applied on this side.
			return Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(
				283,
				new AchievementsProgressMaxArguments() {
					AchievementId = achievementId,
					Progress = progress
				}
			);
		}

		/// <summary>Sets the progress of an achievement to a certain value - if the value is higher than the current value.</summary>
		/// <param name="achievementId">The ID of the achievement to set the progress of</param>
		/// <param name="progress">The progress value to set</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsProgressMax(string achievementId, int progress, Callback<AchievementsProgressMaxResult> onSuccess, Callback<PlayerIOError> onError) {
			// Id 283 must match the blocking overload. Swapping it with 277 would silently turn a
			// max into a set.
			Call<AchievementsProgressMaxArguments, AchievementsProgressMaxResult, PlayerIOError>(
				283,
				new AchievementsProgressMaxArguments() {
					AchievementId = achievementId,
					Progress = progress
				},
				onSuccess == null ? null : new Callback<AchievementsProgressMaxResult>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Completes an achievements (progress is set to 100)</summary>
		/// <param name="achievementId">The ID of the achievement to complete</param>
		public CompleteAchievement AchievementsProgressComplete(string achievementId) {
			// No progress value is sent, so completion is decided by the id, 286, alone.
			return Call<AchievementArgs, CompleteAchievement, PlayerIOError>(
				286,
				new AchievementArgs() {
					AchievementId = achievementId
				}
			);
		}

		/// <summary>Completes an achievements (progress is set to 100)</summary>
		/// <param name="achievementId">The ID of the achievement to complete</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void AchievementsProgressComplete(string achievementId, Callback<CompleteAchievement> onSuccess, Callback<PlayerIOError> onError) {
			// Id 286 must match the blocking overload.
			Call<AchievementArgs, CompleteAchievement, PlayerIOError>(
				286,
				new AchievementArgs() {
					AchievementId = achievementId
				},
				onSuccess == null ? null : new Callback<CompleteAchievement>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region PlayerInsightService
		/// <summary>Refreshes the session and retrieves the current player insight settings</summary>
		public PlayerInsightState PlayerInsightRefresh() {
			// The argument message is sent with no fields set. The call is still made because the
			// request itself refreshes the session.
			InsightRefreshOutput output = Call<InsightRefreshArgs, InsightRefreshOutput, PlayerIOError>(
				301,
				new InsightRefreshArgs() {
					
				}
			);
			// Only state is returned from the refresh result.
			return output.State;
		}

		/// <summary>Refreshes the session and retrieves the current player insight settings</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightRefresh(Callback<PlayerInsightState> onSuccess, Callback<PlayerIOError> onError) {
			// Unwraps output.State so the callback type matches the blocking overload's return
			// type.
			Call<InsightRefreshArgs, InsightRefreshOutput, PlayerIOError>(
				301,
				new InsightRefreshArgs() {
					
				},
				onSuccess == null ? null : new Callback<InsightRefreshOutput>((output) => onSuccess(output.State)),
				onError
			);
		}

		/// <summary>Sets the new set of active player segments</summary>
		public PlayerInsightState PlayerInsightSetSegments(List<string> segments) {
			// The reply is SetSegmentsOutput, not PlayerInsightRefresh's output, though both carry the
			// same PlayerInsightState in State.
			SetSegmentsOutput output = Call<SetSegmentsArgs, SetSegmentsOutput, PlayerIOError>(
				304,
				new SetSegmentsArgs() {
					Segments = segments
				}
			);
			// Returns the state after the segments were applied, so the caller does not need a
			// separate refresh.
			return output.State;
		}

		/// <summary>Sets the new set of active player segments</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightSetSegments(List<string> segments, Callback<PlayerInsightState> onSuccess, Callback<PlayerIOError> onError) {
			// Unwraps State and must stay consistent with the blocking overload.
			Call<SetSegmentsArgs, SetSegmentsOutput, PlayerIOError>(
				304,
				new SetSegmentsArgs() {
					Segments = segments
				},
				onSuccess == null ? null : new Callback<SetSegmentsOutput>((output) => onSuccess(output.State)),
				onError
			);
		}

		/// <summary>Tracks that this user was invited by another user, if the user has already been invited before this call is ignored.</summary>
		/// <param name="invitingUserId">The user that invited the user, this can be null or empty.</param>
		/// <param name="invitationChannel">The channel the user was invited on, can be 'directlink', 'email', 'facebook', 'twitter' or any other channel your game uses.</param>
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel) {
			// invitingUserId is passed through even when null or empty, as the parameter doc
			// allows. Repeat calls for the same user are left to the server to ignore.
			Call<SetInvitedByArgs, SetInvitedByOutput, PlayerIOError>(
				307,
				new SetInvitedByArgs() {
					InvitingUserId = invitingUserId,
					InvitationChannel = invitationChannel
				}
			);
		}

		/// <summary>Tracks that this user was invited by another user, if the user has already been invited before this call is ignored.</summary>
		/// <param name="invitingUserId">The user that invited the user, this can be null or empty.</param>
		/// <param name="invitationChannel">The channel the user was invited on, can be 'directlink', 'email', 'facebook', 'twitter' or any other channel your game uses.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightTrackInvitedBy(string invitingUserId, string invitationChannel, Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 307 must match the blocking overload.
			Call<SetInvitedByArgs, SetInvitedByOutput, PlayerIOError>(
				307,
				new SetInvitedByArgs() {
					InvitingUserId = invitingUserId,
					InvitationChannel = invitationChannel
				},
				onSuccess == null ? null : new Callback<SetInvitedByOutput>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Tracks a list of custom events in player insight for the current user.</summary>
		public void PlayerInsightTrackEvents(List<PlayerInsightEvent> events) {
			// The id here is 311, four after 307, where most neighbouring ids are three apart.
			// Copy it as it is and do not derive it from the pattern.
			Call<TrackEventsArgs, TrackEventsOutput, PlayerIOError>(
				311,
				new TrackEventsArgs() {
					Events = events
				}
			);
		}

		/// <summary>Tracks a list of custom events in player insight for the current user.</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightTrackEvents(List<PlayerInsightEvent> events, Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 311 must match the blocking overload.
			Call<TrackEventsArgs, TrackEventsOutput, PlayerIOError>(
				311,
				new TrackEventsArgs() {
					Events = events
				},
				onSuccess == null ? null : new Callback<TrackEventsOutput>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Tracks an external payment for the currently logged in player</summary>
		/// <param name="currency">The ISO3 currency code of the payment, ie. DKK, EUR, USD, ...</param>
		/// <param name="amount">The amount of the payment in the smallest currency Unit, ie. cents for all major currency.</param>
		public void PlayerInsightTrackExternalPayment(string currency, int amount) {
			// amount is an int in the smallest currency unit, so 12.50 EUR is sent as 1250.
			// Fractional amounts have to be scaled by the caller before this call.
			Call<TrackPaymentArgs, TrackPaymentOutput, PlayerIOError>(
				314,
				new TrackPaymentArgs() {
					Currency = currency,
					Amount = amount
				}
			);
		}

		/// <summary>Tracks an external payment for the currently logged in player</summary>
		/// <param name="currency">The ISO3 currency code of the payment, ie. DKK, EUR, USD, ...</param>
		/// <param name="amount">The amount of the payment in the smallest currency Unit, ie. cents for all major currency.</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightTrackExternalPayment(string currency, int amount, Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 314 must match the blocking overload. The currency string is sent as given.
			Call<TrackPaymentArgs, TrackPaymentOutput, PlayerIOError>(
				314,
				new TrackPaymentArgs() {
					Currency = currency,
					Amount = amount
				},
				onSuccess == null ? null : new Callback<TrackPaymentOutput>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Touches the session so it's not timed out by the server</summary>
		public void PlayerInsightSessionKeepAlive() {
			// Sends an empty message, so the request itself is the keep-alive. This blocking form
			// holds the calling thread for a full round trip, which matters if it runs on a timer.
			Call<PlayerInsightSessionKeepAliveArguments, PlayerInsightSessionKeepAliveResult, PlayerIOError>(
				317,
				new PlayerInsightSessionKeepAliveArguments() {
					
				}
			);
		}

		/// <summary>Touches the session so it's not timed out by the server</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightSessionKeepAlive(Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 317 must match the blocking overload.
			Call<PlayerInsightSessionKeepAliveArguments, PlayerInsightSessionKeepAliveResult, PlayerIOError>(
				317,
				new PlayerInsightSessionKeepAliveArguments() {
					
				},
				onSuccess == null ? null : new Callback<PlayerInsightSessionKeepAliveResult>((output) => onSuccess()),
				onError
			);
		}

		/// <summary>Stops the current session and cancels the background session touching timer.</summary>
		public void PlayerInsightSessionStop() {
			// Only the remote stop call is made here. Any local timer the summary mentions is not
			// touched in this method.
			Call<PlayerInsightSessionStopArguments, PlayerInsightSessionStopResult, PlayerIOError>(
				320,
				new PlayerInsightSessionStopArguments() {
					
				}
			);
		}

		/// <summary>Stops the current session and cancels the background session touching timer.</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void PlayerInsightSessionStop(Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 320 must match the blocking overload.
			Call<PlayerInsightSessionStopArguments, PlayerInsightSessionStopResult, PlayerIOError>(
				320,
				new PlayerInsightSessionStopArguments() {
					
				},
				onSuccess == null ? null : new Callback<PlayerInsightSessionStopResult>((output) => onSuccess()),
				onError
			);
		}
		#endregion

		#region OneScoreService
		/// <summary>Loads specifed onescores and returns them</summary>
		/// <param name="userIds">The users to load onescores for, maximum 50</param>
		public List<OneScore> OneScoreLoad(List<string> userIds) {
			// The limit of 50 users in the parameter doc is not enforced here, so longer lists go
			// to the server as they are.
			OneScoreLoadOutput output = Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(
				351,
				new OneScoreLoadArgs() {
					UserIds = userIds
				}
			);
			// Returns onescores from the load result.
			return output.OneScores;
		}

		/// <summary>Loads specifed onescores and returns them</summary>
		/// <param name="userIds">The users to load onescores for, maximum 50</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void OneScoreLoad(List<string> userIds, Callback<List<OneScore>> onSuccess, Callback<PlayerIOError> onError) {
			// Unwraps output.OneScores so onSuccess gets the same list type the blocking overload
			// returns.
			Call<OneScoreLoadArgs, OneScoreLoadOutput, PlayerIOError>(
				351,
				new OneScoreLoadArgs() {
					UserIds = userIds
				},
				onSuccess == null ? null : new Callback<OneScoreLoadOutput>((output) => onSuccess(output.OneScores)),
				onError
			);
		}

		/// <summary>Sets the onescore for current logged in user</summary>
		/// <param name="score">The new score to set for the user</param>
		public OneScore OneScoreSet(int score) {
			// Returns the updated OneScore from the result field, so the caller sees the score
			// as stored.
			SubmitScoreOutput output = Call<SubmitScoreInput, SubmitScoreOutput, PlayerIOError>(
				354,
				new SubmitScoreInput() {
					Score = score
				}
			);
			// Reads the OneScore field, the same one OneScoreRefresh reads.
			return output.OneScore;
		}

		/// <summary>Sets the onescore for current logged in user</summary>
		/// <param name="score">The new score to set for the user</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void OneScoreSet(int score, Callback<OneScore> onSuccess, Callback<PlayerIOError> onError) {
			// Id 354 must match the blocking overload.
			Call<SubmitScoreInput, SubmitScoreOutput, PlayerIOError>(
				354,
				new SubmitScoreInput() {
					Score = score
				},
				onSuccess == null ? null : new Callback<SubmitScoreOutput>((output) => onSuccess(output.OneScore)),
				onError
			);
		}

		/// <summary>Adds score to the current user's onescore</summary>
		/// <param name="score">The score to add to the existing score</param>
		public OneScore OneScoreAdd(int score) {
			// score is a delta added to the stored value, not a replacement. The only difference
			// from OneScoreSet is the id, 357 instead of 354.
			AddScoreOutput output = Call<AddScoreInput, AddScoreOutput, PlayerIOError>(
				357,
				new AddScoreInput() {
					Score = score
				}
			);
			// Returns the DTO after the addition, read from result.
			return output.OneScore;
		}

		/// <summary>Adds score to the current user's onescore</summary>
		/// <param name="score">The score to add to the existing score</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void OneScoreAdd(int score, Callback<OneScore> onSuccess, Callback<PlayerIOError> onError) {
			// Id 357 must match the blocking overload.
			Call<AddScoreInput, AddScoreOutput, PlayerIOError>(
				357,
				new AddScoreInput() {
					Score = score
				},
				onSuccess == null ? null : new Callback<AddScoreOutput>((output) => onSuccess(output.OneScore)),
				onError
			);
		}

		/// <summary>Refresh one score for current logged in user</summary>
		public OneScore OneScoreRefresh() {
			// Sends an empty message and reads the current score back.
			GetMyScoreOutput output = Call<GetMyScoreInput, GetMyScoreOutput, PlayerIOError>(
				360,
				new GetMyScoreInput() {
					
				}
			);
			// Reads the OneScore field, which is singular, unlike the OneScores list in
			// OneScoreLoad.
			return output.OneScore;
		}

		/// <summary>Refresh one score for current logged in user</summary>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void OneScoreRefresh(Callback<OneScore> onSuccess, Callback<PlayerIOError> onError) {
			// Id 360 must match the blocking overload.
			Call<GetMyScoreInput, GetMyScoreOutput, PlayerIOError>(
				360,
				new GetMyScoreInput() {
					
				},
				onSuccess == null ? null : new Callback<GetMyScoreOutput>((output) => onSuccess(output.OneScore)),
				onError
			);
		}
		#endregion

		#region SimpleService
		/// <summary>Connects the user with the specified username/email and password. Regardless of how a user have authenticated previously, a user can connect with a password as long as they have one on their account.</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="usernameOrEmail">The username or email address of the user to connect</param>
		/// <param name="password">The password of the user</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		public SimpleLoginOutput SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
			// The password is placed into the argument message as given. playerInsightSegments is
			// documented as non-null, and it is passed on without a null check. clientInfo is
			// converted the same way as requestData.
			return Call<LoginInput, SimpleLoginOutput, PlayerIOError>(
				400,
				new LoginInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail,
					Password = password,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				}
			);
		}

		/// <summary>Connects the user with the specified username/email and password. Regardless of how a user have authenticated previously, a user can connect with a password as long as they have one on their account.</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="usernameOrEmail">The username or email address of the user to connect</param>
		/// <param name="password">The password of the user</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void SimpleConnect(string gameId, string usernameOrEmail, string password, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<SimpleLoginOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 400 must match the blocking overload.
			Call<LoginInput, SimpleLoginOutput, PlayerIOError>(
				400,
				new LoginInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail,
					Password = password,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				},
				onSuccess == null ? null : new Callback<SimpleLoginOutput>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Create a new SimpleService user. Once a user is created it will behave like a user registed with Facebook connect or any other registration services, meaning that the user wont be able to log in with only a username and password. The user will also not be able to change their password.</summary>
		/// <param name="gameId">The ID of the PlayerIO game to create the account for</param>
		/// <param name="username">The username to use for the account, this has to be an alphanumeric string with a maximum of 32 characters</param>
		/// <param name="password">The password to use for the account, this has to be an alphanumeric string with a maximum of 32 characters</param>
		/// <param name="email">The email address to use for the account</param>
		/// <param name="captchaKey">The captcha key</param>
		/// <param name="captchaValue">The captcha value</param>
		/// <param name="extraData">The extra data to write to userObject and saveObject for the user object after the account is created</param>
		/// <param name="partnerId">The ID of the partner the registration originated from.</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		public SimpleLoginOutput SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
			// Uses PlayerIORegistrationError as E instead of PlayerIOError, so registration
			// failures come out as a different exception type. The callback overload's onError
			// type must stay in step with it.
			return Call<RegisterInput, SimpleLoginOutput, PlayerIORegistrationError>(
				403,
				new RegisterInput() {
					GameId = gameId,
					Username = username,
					Password = password,
					Email = email,
					CaptchaKey = captchaKey,
					CaptchaValue = captchaValue,
					ExtraData = Converter.Convert(extraData),
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				}
			);
		}

		/// <summary>Create a new SimpleService user. Once a user is created it will behave like a user registed with Facebook connect or any other registration services, meaning that the user wont be able to log in with only a username and password. The user will also not be able to change their password.</summary>
		/// <param name="gameId">The ID of the PlayerIO game to create the account for</param>
		/// <param name="username">The username to use for the account, this has to be an alphanumeric string with a maximum of 32 characters</param>
		/// <param name="password">The password to use for the account, this has to be an alphanumeric string with a maximum of 32 characters</param>
		/// <param name="email">The email address to use for the account</param>
		/// <param name="captchaKey">The captcha key</param>
		/// <param name="captchaValue">The captcha value</param>
		/// <param name="extraData">The extra data to write to userObject and saveObject for the user object after the account is created</param>
		/// <param name="partnerId">The ID of the partner the registration originated from.</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey, string captchaValue, Dictionary<string, string> extraData, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<SimpleLoginOutput> onSuccess, Callback<PlayerIORegistrationError> onError) {
			// The error callback is Callback<PlayerIORegistrationError>, which matches the E type
			// argument. Changing only one of them would break the pairing that Call relies on.
			Call<RegisterInput, SimpleLoginOutput, PlayerIORegistrationError>(
				403,
				new RegisterInput() {
					GameId = gameId,
					Username = username,
					Password = password,
					Email = email,
					CaptchaKey = captchaKey,
					CaptchaValue = captchaValue,
					ExtraData = Converter.Convert(extraData),
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				},
				onSuccess == null ? null : new Callback<SimpleLoginOutput>((output) => onSuccess(output)),
				onError
			);
		}

		/// <summary>Sends a password recovery email to the specified user</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="usernameOrEmail">The username or email</param>
		public void SimpleRecoverPassword(string gameId, string usernameOrEmail) {
			// Both gameId and usernameOrEmail are needed because the account is looked up per
			// game. Nothing comes back on success.
			Call<SimpleRecoverPasswordArguments, SimpleRecoverPasswordResult, PlayerIOError>(
				406,
				new SimpleRecoverPasswordArguments() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail
				}
			);
		}

		/// <summary>Sends a password recovery email to the specified user</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="usernameOrEmail">The username or email</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback onSuccess, Callback<PlayerIOError> onError) {
			// Id 406 must match the blocking overload.
			Call<SimpleRecoverPasswordArguments, SimpleRecoverPasswordResult, PlayerIOError>(
				406,
				new SimpleRecoverPasswordArguments() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail
				},
				onSuccess == null ? null : new Callback<SimpleRecoverPasswordResult>((output) => onSuccess()),
				onError
			);
		}
		#endregion

		#region KongregateService
		/// <summary>Authenticates a Kongregate user.</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="userId">The user ID</param>
		/// <param name="gameAuthToken">The gama auth token</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		public GameAuthConnectOutput KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
			// The user id and token are sent as given. Whether they are valid is decided remotely.
			return Call<GameAuthConnectArgs, GameAuthConnectOutput, PlayerIOError>(
				412,
				new GameAuthConnectArgs() {
					GameId = gameId,
					UserId = userId,
					GameAuthToken = gameAuthToken,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				}
			);
		}

		/// <summary>Authenticates a Kongregate user.</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="userId">The user ID</param>
		/// <param name="gameAuthToken">The gama auth token</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void KongregateConnect(string gameId, string userId, string gameAuthToken, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<GameAuthConnectOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 412 must match the blocking overload.
			Call<GameAuthConnectArgs, GameAuthConnectOutput, PlayerIOError>(
				412,
				new GameAuthConnectArgs() {
					GameId = gameId,
					UserId = userId,
					GameAuthToken = gameAuthToken,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				},
				onSuccess == null ? null : new Callback<GameAuthConnectOutput>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region CaptchaService
		/// <summary>Generates a new captcha image</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="width">The width of the image</param>
		/// <param name="height">The height of the image</param>
		public CreateCaptchaOutput SimpleGetCaptcha(string gameId, int width, int height) {
			// width and height are passed unchecked as pixel sizes. The result is returned whole
			// so the caller gets the captcha key for SimpleRegister along with the image.
			return Call<CreateCaptchaArgs, CreateCaptchaOutput, PlayerIOError>(
				415,
				new CreateCaptchaArgs() {
					GameId = gameId,
					Width = width,
					Height = height
				}
			);
		}

		/// <summary>Generates a new captcha image</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="width">The width of the image</param>
		/// <param name="height">The height of the image</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void SimpleGetCaptcha(string gameId, int width, int height, Callback<CreateCaptchaOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 415 must match the blocking overload.
			Call<CreateCaptchaArgs, CreateCaptchaOutput, PlayerIOError>(
				415,
				new CreateCaptchaArgs() {
					GameId = gameId,
					Width = width,
					Height = height
				},
				onSuccess == null ? null : new Callback<CreateCaptchaOutput>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region FacebookOAuthService
		/// <summary>Connects a Facebook OAuth user</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="accessToken">The Facebook OAuth Access Token</param>
		/// <param name="partnerId">The ID of the partner the connection originated from</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		public FacebookOAuthConnectOutput FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
			// accessToken is forwarded as given. partnerId plays the same role as in
			// SimpleRegister.
			return Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(
				418,
				new FacebookOAuthConnectArgs() {
					GameId = gameId,
					AccessToken = accessToken,
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				}
			);
		}

		/// <summary>Connects a Facebook OAuth user</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="accessToken">The Facebook OAuth Access Token</param>
		/// <param name="partnerId">The ID of the partner the connection originated from</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		/// <param name="onSuccess">Callback the method will invoke on success.</param>
		/// <param name="onError">Callback the method will invoke on error.</param>
		public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo, Callback<FacebookOAuthConnectOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Id 418 must match the blocking overload.
			Call<FacebookOAuthConnectArgs, FacebookOAuthConnectOutput, PlayerIOError>(
				418,
				new FacebookOAuthConnectArgs() {
					GameId = gameId,
					AccessToken = accessToken,
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				},
				onSuccess == null ? null : new Callback<FacebookOAuthConnectOutput>((output) => onSuccess(output)),
				onError
			);
		}
		#endregion

		#region SteamService
		/// <summary>Authenticates a Steam user.</summary>
		/// <param name="gameId">The ID of the PlayerIO game</param>
		/// <param name="steamAppId">The Steam Application Id</param>
		/// <param name="steamSessionTicket">The binary Steam Session Ticket encoded as Base64 string</param>
		/// <param name="playerInsightSegments">List of segements to immediately assign when using player insight, cannot be null</param>
		/// <param name="clientAPI">The client API identifier, ie. "js-2.4.2.releasedloading.1344013503"</param>
		/// <param name="clientInfo">Client side info (like operating sytem, ip address, cpu, browser and so on)</param>
		public SteamConnectResult SteamConnect(string gameId, string steamAppId, string steamSessionTicket, List<string> playerInsightSegments, string clientAPI, Dictionary<string, string> clientInfo) {
			// steamSessionTicket must already be Base64 text. This method does no encoding of its
			// own.
			return Call<SteamConnectArguments, SteamConnectResult, PlayerIOError>(
				421,
				new SteamConnectArguments() {
					GameId = gameId,
					SteamAppId = steamAppId,
					SteamSessionTicket = steamSessionTicket,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo)
				}
			);
		}
		#endregion
	}
}
#pragma warning restore 1591
