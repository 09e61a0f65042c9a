// Stand-in for the backend's web API: the Yahoo social calls (601 refresh, 604 load profiles). Every user the
// sign-in calls saw has a profile (display name from the user name) and a user token of its own; friends and
// blocked users come from WebApi.Yahoo.txt beside this file. A friend who never signed in has no profile and
// is left out.
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient.Internal;

namespace Backend
{
	public partial class WebApi
	{
		private readonly Dictionary<string, string> userTokens = new Dictionary<string, string>();
		private Dictionary<string, List<string>> yahooRelations;

		/// <summary>The user ids the user has under the relation ("friends" or "blocks") in WebApi.Yahoo.txt.</summary>
		private List<string> Related(string userId, string relation)
		{
			if (yahooRelations == null)
			{
				yahooRelations = new Dictionary<string, List<string>>();
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "WebApi.Yahoo.txt")))
				{
					string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (words.Length < 2 || words[0].StartsWith("#")) continue;
					List<string> ids;
					if (!yahooRelations.TryGetValue(words[0] + " " + words[1], out ids)) yahooRelations[words[0] + " " + words[1]] = ids = new List<string>();
					ids.AddRange(words[2..]);
				}
			}
			List<string> related;
			return yahooRelations.TryGetValue(userId + " " + relation, out related) ? related : new List<string>();
		}

		/// <summary>The profile of a user who signed in, with the user token only for the user's own; null for others.</summary>
		private PlayerIOChannel.UserProfile Profile(string userId, bool own)
		{
			if (!users.ContainsKey(userId) && !tokens.ContainsValue(userId)) return null;
			string token = null;
			if (own && !userTokens.TryGetValue(userId, out token)) userTokens[userId] = token = Guid.NewGuid().ToString("N");
			return new PlayerIOChannel.UserProfile { UserId = userId, DisplayName = users.ContainsKey(userId) ? users[userId].Username : userId, UserToken = token };
		}

		[Call(601)]
		private PlayerIOChannel.SocialResponse SocialRefresh(Channel.SocialRefreshArgs args)
		{
			PlayerIOChannel.SocialResponse response = new PlayerIOChannel.SocialResponse { MyProfile = Profile(Caller, true), Friends = new List<PlayerIOChannel.UserProfile>(), Blocked = Related(Caller, "blocks") };
			foreach (string friend in Related(Caller, "friends"))
			{
				PlayerIOChannel.UserProfile profile = Profile(friend, false);
				if (profile != null) response.Friends.Add(profile);
			}
			return response;
		}

		[Call(604)]
		private Channel.SocialLoadProfilesResult SocialLoadProfiles(Channel.SocialLoadProfilesArgs args)
		{
			_ = Caller; // the call needs a session
			Channel.SocialLoadProfilesResult output = new Channel.SocialLoadProfilesResult { Profiles = new List<PlayerIOChannel.UserProfile>() };
			foreach (string userId in args.UserIds ?? new List<string>())
			{
				PlayerIOChannel.UserProfile profile = Profile(userId, false);
				if (profile != null) output.Profiles.Add(profile);
			}
			return output;
		}
	}
}
