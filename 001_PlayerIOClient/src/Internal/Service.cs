/*
 * Gives PlayerIOChannel typed wrappers for a set of numbered service calls, and defines message
 * types that encode and decode themselves as tagged fields. Each wrapper packs its parameters into
 * an argument message and hands it to Call with a fixed number. A synchronous overload returns
 * Call's result, sometimes only one field of it. An asynchronous overload passes success and error
 * callbacks instead. Each message type pairs Serialize and Deserialize, and most also have
 * CalculateSize, which caches its total per size-cache id object; the same id is forwarded to
 * nested messages, and DatabaseValue and DatabaseProperty contain each other so values can nest.
 */
namespace PlayerIOClient.Internal
{
	using System;
	using System.Collections.Generic;

	public abstract partial class PlayerIOChannel
	{
		#region methods

		/// <summary>
		/// Call the SteamConnect method on the service asynchronously.
		/// </summary>
		public void SteamConnect(global::System.String gameId, global::System.String steamAppId, global::System.String steamSessionTicket, global::System.Collections.Generic.List<global::System.String> playerInsightSegments, global::System.String clientAPI, global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> clientInfo, Callback<SteamConnectResult> onSuccess, Callback<PlayerIOError> onError)
		{
			// The number 421 selects the remote method; Call gets the argument message and, in
			// place of a return value, the two callbacks. Only clientInfo passes through
			// Converter.Convert; every other parameter is assigned to the message as given. When
			// onSuccess is null, null is passed on rather than a wrapper delegate that would later
			// invoke a missing callback.
			Call<SteamConnectArguments, SteamConnectResult, PlayerIOError>(421,
				new SteamConnectArguments
				{
					GameId = gameId,
					SteamAppId = steamAppId,
					SteamSessionTicket = steamSessionTicket,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Converter.Convert(clientInfo),
				}, onSuccess == null ? null : delegate(SteamConnectResult v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the SimpleUserGetSecureLoginInfo method on the service synchronously.
		/// </summary>
		public SimpleUserSecureLoginInfo SimpleUserGetSecureLoginInfo()
		{
			// Synchronous form: the result message comes back as Call's return value and is handed
			// to the caller whole. The argument message has no fields, so the request carries only
			// the number 424, which the asynchronous overload below must keep matching.
			SimpleUserSecureLoginInfo ret = Call<SimpleUserSecureLoginInfoArgs, SimpleUserSecureLoginInfo, PlayerIOError>(424,
				new SimpleUserSecureLoginInfoArgs
				{
				});
			return ret;
		}

		/// <summary>
		/// Call the SimpleUserGetSecureLoginInfo method on the service asynchronously.
		/// </summary>
		public void SimpleUserGetSecureLoginInfo(Callback<SimpleUserSecureLoginInfo> onSuccess, Callback<PlayerIOError> onError)
		{
			// Same number and empty argument message as the synchronous overload; the success
			// wrapper only forwards the reply unchanged.
			Call<SimpleUserSecureLoginInfoArgs, SimpleUserSecureLoginInfo, PlayerIOError>(424,
				new SimpleUserSecureLoginInfoArgs
				{
				}, onSuccess == null ? null : delegate(SimpleUserSecureLoginInfo v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the JoinCluster method on the service synchronously.
		/// </summary>
		public JoinClusterResult JoinCluster(global::System.String clusterAccessKey, global::System.Boolean isDevelopmentServer, global::System.Collections.Generic.List<global::System.Int32> ports, global::System.String machineName, global::System.String version, global::System.String machineId, global::System.String os, global::System.String cpu, global::System.UInt32 cpuCores, global::System.UInt32 cpuLogicalCores, global::System.UInt32 cpuAddressWidth, global::System.UInt32 cpuMaxClockSpeed, global::System.UInt32 ramMegabytes, global::System.UInt32 ramSpeed)
		{
			// Every parameter maps onto the JoinClusterArgs field of the same name. The
			// asynchronous overload below builds the identical message under the same number 504,
			// so a new field has to be added to both.
			JoinClusterResult ret = Call<JoinClusterArgs, JoinClusterResult, PlayerIOError>(504,
				new JoinClusterArgs
				{
					ClusterAccessKey = clusterAccessKey,
					IsDevelopmentServer = isDevelopmentServer,
					Ports = ports,
					MachineName = machineName,
					Version = version,
					MachineId = machineId,
					OS = os,
					CPU = cpu,
					CpuCores = cpuCores,
					CpuLogicalCores = cpuLogicalCores,
					CpuAddressWidth = cpuAddressWidth,
					CpuMaxClockSpeed = cpuMaxClockSpeed,
					RamMegabytes = ramMegabytes,
					RamSpeed = ramSpeed,
				});
			return ret;
		}

		/// <summary>
		/// Call the JoinCluster method on the service asynchronously.
		/// </summary>
		public void JoinCluster(global::System.String clusterAccessKey, global::System.Boolean isDevelopmentServer, global::System.Collections.Generic.List<global::System.Int32> ports, global::System.String machineName, global::System.String version, global::System.String machineId, global::System.String os, global::System.String cpu, global::System.UInt32 cpuCores, global::System.UInt32 cpuLogicalCores, global::System.UInt32 cpuAddressWidth, global::System.UInt32 cpuMaxClockSpeed, global::System.UInt32 ramMegabytes, global::System.UInt32 ramSpeed, Callback<JoinClusterResult> onSuccess, Callback<PlayerIOError> onError)
		{
			// Same 504 and same field list as the synchronous JoinCluster, with the result
			// delivered to onSuccess instead of returned.
			Call<JoinClusterArgs, JoinClusterResult, PlayerIOError>(504,
				new JoinClusterArgs
				{
					ClusterAccessKey = clusterAccessKey,
					IsDevelopmentServer = isDevelopmentServer,
					Ports = ports,
					MachineName = machineName,
					Version = version,
					MachineId = machineId,
					OS = os,
					CPU = cpu,
					CpuCores = cpuCores,
					CpuLogicalCores = cpuLogicalCores,
					CpuAddressWidth = cpuAddressWidth,
					CpuMaxClockSpeed = cpuMaxClockSpeed,
					RamMegabytes = ramMegabytes,
					RamSpeed = ramSpeed,
				}, onSuccess == null ? null : delegate(JoinClusterResult v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the ServerHeartbeat method on the service synchronously.
		/// </summary>
		public StatusReportOutput ServerHeartbeat(global::System.String serverId, global::System.Int32 appDomains, global::System.Int32 serverTypes, global::System.Int32 machineCPU, global::System.Int32 processCPU, global::System.Int32 memoryUsage, global::System.Int32 avaliableMemory, global::System.Int32 freeMemory, global::System.Collections.Generic.List<HeartbeatRunningRoom> runningRooms, global::System.Collections.Generic.List<HeartbeatResourceUsage> usedResources, global::System.UInt32 aPIRequests, global::System.UInt32 aPIRequestsError, global::System.UInt32 aPIRequestsFailed, global::System.UInt32 aPIRequestsExecuting, global::System.UInt32 aPIRequestsQueued, global::System.UInt32 aPIRequestsTime, global::System.Int64 serverUnixTimeUtc)
		{
			// Sends one status snapshot under number 510: machine and process figures, the
			// running-room and resource-usage lists, API request counters and the caller's Unix
			// time. The parameter avaliableMemory feeds the AvaliableMemory field, spelled the
			// same way on both sides.
			StatusReportOutput ret = Call<ServerHeartbeatArgs, StatusReportOutput, PlayerIOError>(510,
				new ServerHeartbeatArgs
				{
					ServerId = serverId,
					AppDomains = appDomains,
					ServerTypes = serverTypes,
					MachineCPU = machineCPU,
					ProcessCPU = processCPU,
					MemoryUsage = memoryUsage,
					AvaliableMemory = avaliableMemory,
					FreeMemory = freeMemory,
					RunningRooms = runningRooms,
					UsedResources = usedResources,
					APIRequests = aPIRequests,
					APIRequestsError = aPIRequestsError,
					APIRequestsFailed = aPIRequestsFailed,
					APIRequestsExecuting = aPIRequestsExecuting,
					APIRequestsQueued = aPIRequestsQueued,
					APIRequestsTime = aPIRequestsTime,
					ServerUnixTimeUtc = serverUnixTimeUtc,
				});
			return ret;
		}

		/// <summary>
		/// Call the ServerHeartbeat method on the service asynchronously.
		/// </summary>
		public void ServerHeartbeat(global::System.String serverId, global::System.Int32 appDomains, global::System.Int32 serverTypes, global::System.Int32 machineCPU, global::System.Int32 processCPU, global::System.Int32 memoryUsage, global::System.Int32 avaliableMemory, global::System.Int32 freeMemory, global::System.Collections.Generic.List<HeartbeatRunningRoom> runningRooms, global::System.Collections.Generic.List<HeartbeatResourceUsage> usedResources, global::System.UInt32 aPIRequests, global::System.UInt32 aPIRequestsError, global::System.UInt32 aPIRequestsFailed, global::System.UInt32 aPIRequestsExecuting, global::System.UInt32 aPIRequestsQueued, global::System.UInt32 aPIRequestsTime, global::System.Int64 serverUnixTimeUtc, Callback<StatusReportOutput> onSuccess, Callback<PlayerIOError> onError)
		{
			// The field list must stay identical to the synchronous heartbeat's, since both send
			// number 510 and the receiver reads the same argument message.
			Call<ServerHeartbeatArgs, StatusReportOutput, PlayerIOError>(510,
				new ServerHeartbeatArgs
				{
					ServerId = serverId,
					AppDomains = appDomains,
					ServerTypes = serverTypes,
					MachineCPU = machineCPU,
					ProcessCPU = processCPU,
					MemoryUsage = memoryUsage,
					AvaliableMemory = avaliableMemory,
					FreeMemory = freeMemory,
					RunningRooms = runningRooms,
					UsedResources = usedResources,
					APIRequests = aPIRequests,
					APIRequestsError = aPIRequestsError,
					APIRequestsFailed = aPIRequestsFailed,
					APIRequestsExecuting = aPIRequestsExecuting,
					APIRequestsQueued = aPIRequestsQueued,
					APIRequestsTime = aPIRequestsTime,
					ServerUnixTimeUtc = serverUnixTimeUtc,
				}, onSuccess == null ? null : delegate(StatusReportOutput v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the GetGameAssemblyUrl method on the service synchronously.
		/// </summary>
		public global::System.Collections.Generic.List<global::System.String> GetGameAssemblyUrl(global::System.String clusterAccessKey, global::System.String gameCodeId, global::System.String machineId)
		{
			// The three identifiers go into GetGameAssemblyUrlArgs under number 513; the caller
			// gets a plain string list rather than the reply message.
			GetGameAssemblyUrlResult ret = Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlResult, PlayerIOError>(513,
				new GetGameAssemblyUrlArgs
				{
					ClusterAccessKey = clusterAccessKey,
					GameCodeId = gameCodeId,
					MachineId = machineId,
				});
			// Only the Urls field of the reply is returned. The rest of the
			// GetGameAssemblyUrlResult message is discarded.
			return ret.FileUrls;
		}

		/// <summary>
		/// Call the GetGameAssemblyUrl method on the service asynchronously.
		/// </summary>
		public void GetGameAssemblyUrl(global::System.String clusterAccessKey, global::System.String gameCodeId, global::System.String machineId, Callback<System.Collections.Generic.List<global::System.String>> onSuccess, Callback<PlayerIOError> onError)
		{
			// Here the success wrapper does more than forward: it reads FileUrls from the reply,
			// so onSuccess gets the same list the synchronous overload returns. The null test
			// means no wrapper is built when there is no callback to call.
			Call<GetGameAssemblyUrlArgs, GetGameAssemblyUrlResult, PlayerIOError>(513,
				new GetGameAssemblyUrlArgs
				{
					ClusterAccessKey = clusterAccessKey,
					GameCodeId = gameCodeId,
					MachineId = machineId,
				}, onSuccess == null ? null : delegate(GetGameAssemblyUrlResult v) { onSuccess(v.FileUrls); }, onError);
		}

		/// <summary>
		/// Call the DevServerLogin method on the service synchronously.
		/// </summary>
		public DevServerLoginResult DevServerLogin(global::System.String username, global::System.String password)
		{
			// Username and password are placed in DevServerLoginArgs as given and sent under
			// number 524; the whole DevServerLoginResult is returned.
			DevServerLoginResult ret = Call<DevServerLoginArgs, DevServerLoginResult, PlayerIOError>(524,
				new DevServerLoginArgs
				{
					Username = username,
					Password = password,
				});
			return ret;
		}

		/// <summary>
		/// Call the DevServerLogin method on the service asynchronously.
		/// </summary>
		public void DevServerLogin(global::System.String username, global::System.String password, Callback<DevServerLoginResult> onSuccess, Callback<PlayerIOError> onError)
		{
			// Same 524 and the same two fields as the synchronous login; the reply reaches
			// onSuccess unchanged.
			Call<DevServerLoginArgs, DevServerLoginResult, PlayerIOError>(524,
				new DevServerLoginArgs
				{
					Username = username,
					Password = password,
				}, onSuccess == null ? null : delegate(DevServerLoginResult v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the WebserviceOnlineTest method on the service synchronously.
		/// </summary>
		public global::System.String WebserviceOnlineTest()
		{
			// Empty argument message under 533; only the reply's Message string is passed back,
			// matching what the asynchronous overload hands to onSuccess.
			WebserviceOnlineTestResult ret = Call<WebserviceOnlineTestArgs, WebserviceOnlineTestResult, PlayerIOError>(533,
				new WebserviceOnlineTestArgs
				{
				});
			return ret.Message;
		}

		/// <summary>
		/// Call the WebserviceOnlineTest method on the service asynchronously.
		/// </summary>
		public void WebserviceOnlineTest(Callback<System.String> onSuccess, Callback<PlayerIOError> onError)
		{
			// The wrapper unpacks Message before calling onSuccess, so the callback receives a
			// string, not the reply message.
			Call<WebserviceOnlineTestArgs, WebserviceOnlineTestResult, PlayerIOError>(533,
				new WebserviceOnlineTestArgs
				{
				}, onSuccess == null ? null : delegate(WebserviceOnlineTestResult v) { onSuccess(v.Message); }, onError);
		}

		/// <summary>
		/// Call the GetServerInfo method on the service synchronously.
		/// </summary>
		public global::System.Collections.Generic.List<global::System.Int32> GetServerInfo(global::System.String machineId)
		{
			// The machine id is the only argument; of the reply only ListenPorts, a list of
			// integers, is returned.
			GetServerInfoResult ret = Call<GetServerInfoArgs, GetServerInfoResult, PlayerIOError>(540,
				new GetServerInfoArgs
				{
					MachineId = machineId,
				});
			return ret.ListenPorts;
		}

		/// <summary>
		/// Call the GetServerInfo method on the service asynchronously.
		/// </summary>
		public void GetServerInfo(global::System.String machineId, Callback<System.Collections.Generic.List<global::System.Int32>> onSuccess, Callback<PlayerIOError> onError)
		{
			// ListenPorts is pulled out of the reply inside the wrapper, so both overloads give
			// the caller the same value.
			Call<GetServerInfoArgs, GetServerInfoResult, PlayerIOError>(540,
				new GetServerInfoArgs
				{
					MachineId = machineId,
				}, onSuccess == null ? null : delegate(GetServerInfoResult v) { onSuccess(v.ListenPorts); }, onError);
		}

		/// <summary>
		/// Call the SocialRefresh method on the service synchronously.
		/// </summary>
		public SocialResponse SocialRefresh()
		{
			// No arguments; the full SocialResponse comes back from Call under number 601.
			SocialResponse ret = Call<SocialRefreshArgs, SocialResponse, PlayerIOError>(601,
				new SocialRefreshArgs
				{
				});
			return ret;
		}

		/// <summary>
		/// Call the SocialRefresh method on the service asynchronously.
		/// </summary>
		public void SocialRefresh(Callback<SocialResponse> onSuccess, Callback<PlayerIOError> onError)
		{
			// Same empty message and number 601; the reply is forwarded whole to onSuccess.
			Call<SocialRefreshArgs, SocialResponse, PlayerIOError>(601,
				new SocialRefreshArgs
				{
				}, onSuccess == null ? null : delegate(SocialResponse v) { onSuccess(v); }, onError);
		}

		/// <summary>
		/// Call the SocialLoadProfiles method on the service synchronously.
		/// </summary>
		public global::System.Collections.Generic.List<UserProfile> SocialLoadProfiles(global::System.Collections.Generic.List<global::System.String> userIds)
		{
			// Sends the requested user ids under 604 and returns only the Profiles list from the
			// reply.
			SocialLoadProfilesResult ret = Call<SocialLoadProfilesArgs, SocialLoadProfilesResult, PlayerIOError>(604,
				new SocialLoadProfilesArgs
				{
					UserIds = userIds,
				});
			return ret.Profiles;
		}

		/// <summary>
		/// Call the SocialLoadProfiles method on the service asynchronously.
		/// </summary>
		public void SocialLoadProfiles(global::System.Collections.Generic.List<global::System.String> userIds, Callback<System.Collections.Generic.List<UserProfile>> onSuccess, Callback<PlayerIOError> onError)
		{
			// Profiles is projected out of the reply before calling onSuccess, matching the
			// synchronous return value.
			Call<SocialLoadProfilesArgs, SocialLoadProfilesResult, PlayerIOError>(604,
				new SocialLoadProfilesArgs
				{
					UserIds = userIds,
				}, onSuccess == null ? null : delegate(SocialLoadProfilesResult v) { onSuccess(v.Profiles); }, onError);
		}

		#endregion

		#region types

		/// <summary>
		/// Room record with two strings, a user count and a repeated list of KeyValuePair entries,
		/// encoded as fields 1 to 4. Defaults are not written: a null string, zero OnlineUsers or a
		/// null or empty RoomData produce no bytes, and reading them back leaves null, 0 and null.
		/// An empty RoomData list therefore comes back as null.
		/// </summary>
		public class Message_RoomInfo : IMessage
		{
			/// <summary>
			/// Reference of the id object the last size was computed for; it is compared by
			/// identity, not by value.
			/// </summary>
			private object cachedSizeId;
			/// <summary>
			/// Size handed back while cachedSizeId still matches the caller's id.
			/// </summary>
			private int cachedSize;

			private System.String id;
			public System.String Id
			{
				get { return id; }
				set { id = value; }
			}

			private System.String roomType;
			public System.String RoomType
			{
				get { return roomType; }
				set { roomType = value; }
			}

			private System.Int32 onlineUsers;
			public System.Int32 OnlineUsers
			{
				get { return onlineUsers; }
				set { onlineUsers = value; }
			}

			/// <summary>
			/// Repeated field 4: each non-null entry is written as its own tagged, length-delimited
			/// message.
			/// </summary>
			private System.Collections.Generic.List<KeyValuePair> roomData;
			public System.Collections.Generic.List<KeyValuePair> RoomData
			{
				get { return roomData; }
				set { roomData = value; }
			}

			/// <summary>
			/// Writes fields in ordinal order 1 to 4, each as a tag (ordinal plus wire type)
			/// followed by the value. Every test here matches one in CalculateSize; keep the two in
			/// step so the size reported for this message describes the bytes Serialize writes.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Id != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Id);
				}

				if (RoomType != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(RoomType);
				}

				// OnlineUsers is an Int32 and may be negative; only exactly 0 is left out.
				if (OnlineUsers != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(OnlineUsers);
				}

				// Null elements are skipped, so a list of three entries with one null writes two
				// field-4 records, and a reader gets a two-element list.
				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (KeyValuePair element in RoomData)
					{
						if (element != null)
						{
							writer.WriteTag(4, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Reads header after header until ReadHeader reports no more. Each known ordinal must
			/// arrive with its expected wire type, or MessageParseException is thrown naming the
			/// field. Fields absent from the input keep whatever this instance already held, so
			/// reads go into a fresh instance, as case 4 does with new KeyValuePair().
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int ordinal;
				WireType wireType;
				while (reader.ReadHeader(out ordinal, out wireType))
				{
					switch (ordinal)
					{
						//--------------------------------------------------
						// Id

						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								// A repeated field 1 overwrites the earlier value; the last one
								// read wins.
								id = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(1, "Id");
							}
							break; // 1: Id

						//--------------------------------------------------
						// RoomType

						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								roomType = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(2, "RoomType");
							}
							break; // 2: RoomType

						//--------------------------------------------------
						// OnlineUsers

						case 3:
							if (wireType == WireType.Varint)
							{
								onlineUsers = reader.ReadInt32();
							}
							else
							{
								throw new MessageParseException(3, "OnlineUsers");
							}
							break; // 3: OnlineUsers

						//--------------------------------------------------
						// RoomData

						case 4:
							if (wireType == WireType.LengthDelimited)
							{
								// The list is created only on the first field-4 record, so a
								// message without any leaves it null.
								if (roomData == null)
								{
									roomData = new List<KeyValuePair>();
								}
								// Each record appends, so list order follows order on the wire.
								roomData.Add(reader.ReadMessage(new KeyValuePair()));
							}
							else
							{
								throw new MessageParseException(4, "RoomData");
							}
							break; // 4: RoomData

						// Unknown ordinals go to Skip with their wire type, which lets input carry
						// fields this class does not know without failing.
						default:
							reader.Skip(ordinal, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Returns the encoded size, reusing the cached value when called again with the same
			/// id object. Example: Id set, RoomType null, OnlineUsers 0 and RoomData holding one
			/// non-null entry gives GetTagSize(1) + GetStringSize(Id) + GetTagSize(4) +
			/// GetMessageSize(entry, id), with nothing added for fields 2 and 3.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				// The cache does not notice property changes: altering a field after sizing and
				// then asking again with the same id returns the old number, so fields should only
				// change before a new id is used.
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}


				int size = 0;
				if (Id != null)
				{
					size += SizeCalculator.GetTagSize(1);
					{
						var stringSize = SizeCalculator.GetStringSize(Id);
						size += stringSize;
					}
				}

				if (RoomType != null)
				{
					size += SizeCalculator.GetTagSize(2);
					{
						var stringSize = SizeCalculator.GetStringSize(RoomType);
						size += stringSize;
					}
				}

				// Zero is left out here exactly as Serialize leaves it out, keeping size and bytes
				// in agreement.
				if (OnlineUsers != 0)
				{
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetInt32Size(OnlineUsers);
				}

				if (RoomData != null && RoomData.Count > 0)
				{
					foreach (KeyValuePair element in RoomData)
					{
						if (element != null)
						{
							size += SizeCalculator.GetTagSize(4);
							// The nested entry is sized with the same id, so its own cache is
							// filled as well.
							var messageSize = SizeCalculator.GetMessageSize(element, sizeCacheId);
							size += messageSize;
						}
					}
				}

				// The id and result are stored only after the full sum, so the early return above
				// always sees a complete size.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		/// <summary>
		/// A name paired with a nested DatabaseValue. DatabaseValue uses it in turn for its field 12
		/// entries, so the two types can nest to any depth.
		/// </summary>
		public partial class DatabaseProperty : IMessage
		{
			/// <summary>
			/// Same identity-keyed size cache as Message_RoomInfo.
			/// </summary>
			private object cachedSizeId;
			private int cachedSize;

			private System.String name;
			public System.String Name
			{
				get { return name; }
				set { name = value; }
			}

			/// <summary>
			/// Field 2, a nested DatabaseValue; because that value may hold further
			/// DatabaseProperty entries, serializing and sizing recurse through the whole tree.
			/// </summary>
			private DatabaseValue value;
			public DatabaseValue Value
			{
				get { return value; }
				set { this.value = value; }
			}

			/// <summary>
			/// Writes Name as field 1 and Value as a nested message in field 2; a null on either
			/// side drops that field.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Name != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Name);
				}

				if (Value != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteMessage(Value, sizeCacheId);
				}
			}

			/// <summary>
			/// Same header loop as the other types: a wrong wire type throws, unknown ordinals are
			/// skipped.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int ordinal;
				WireType wireType;
				while (reader.ReadHeader(out ordinal, out wireType))
				{
					switch (ordinal)
					{
						//--------------------------------------------------
						// Name

						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								name = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(1, "Name");
							}
							break; // 1: Name

						//--------------------------------------------------
						// Value

						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								// A new DatabaseValue is read for each occurrence and assigned, so
								// a second field 2 replaces the first instead of merging into it.
								value = reader.ReadMessage(new DatabaseValue());
							}
							else
							{
								throw new MessageParseException(2, "Value");
							}
							break; // 2: Value

						default:
							reader.Skip(ordinal, wireType);
							break;
					}
				}
			}

			/// <summary>
			/// Adds tag plus string size for Name and tag plus nested size for Value; the nested
			/// call receives the same id, so the whole subtree is cached under it together.
			/// </summary>
			public int CalculateSize(object sizeCacheId)
			{
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}


				int size = 0;
				if (Name != null)
				{
					size += SizeCalculator.GetTagSize(1);
					{
						var stringSize = SizeCalculator.GetStringSize(Name);
						size += stringSize;
					}
				}

				if (Value != null)
				{
					size += SizeCalculator.GetTagSize(2);
					{
						var messageSize = SizeCalculator.GetMessageSize(Value, sizeCacheId);
						size += messageSize;
					}
				}

				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		public partial class DatabaseValue : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			/// <summary>
			/// Holds a DbValueType in field 1 and one property per kind of data in fields 2 to 12.
			/// Serialize writes every property that is off its default, whatever ValueType says, so
			/// nothing in this class ties the two together. A ValueType of 0 is never sent and
			/// reads back as 0.
			/// </summary>
			private DbValueType valueType;
			public DbValueType ValueType
			{
				get { return valueType; }
				set { valueType = value; }
			}

			/// <summary>
			/// The @ prefix lets C# keywords such as string, int, uint, long, bool, float and
			/// double serve as field names.
			/// </summary>
			private System.String @string;
			public System.String String
			{
				get { return @string; }
				set { @string = value; }
			}

			private System.Int32 @int;
			public System.Int32 Int
			{
				get { return @int; }
				set { @int = value; }
			}

			private System.UInt32 @uint;
			public System.UInt32 UInt
			{
				get { return @uint; }
				set { @uint = value; }
			}

			private System.Int64 @long;
			public System.Int64 Long
			{
				get { return @long; }
				set { @long = value; }
			}

			private System.Boolean @bool;
			public System.Boolean Bool
			{
				get { return @bool; }
				set { @bool = value; }
			}

			private System.Single @float;
			public System.Single Float
			{
				get { return @float; }
				set { @float = value; }
			}

			private System.Double @double;
			public System.Double Double
			{
				get { return @double; }
				set { @double = value; }
			}

			private System.Byte[] byteArray;
			public System.Byte[] ByteArray
			{
				get { return byteArray; }
				set { byteArray = value; }
			}

			/// <summary>
			/// DateTime is a plain Int64 here, written as a varint in field 10; zero is not
			/// written.
			/// </summary>
			private System.Int64 dateTime;
			public System.Int64 DateTime
			{
				get { return dateTime; }
				set { dateTime = value; }
			}

			/// <summary>
			/// Repeated field 11 of DataArray messages.
			/// </summary>
			private System.Collections.Generic.List<DataArray> arrayProperties;
			public System.Collections.Generic.List<DataArray> ArrayProperties
			{
				get { return arrayProperties; }
				set { arrayProperties = value; }
			}

			/// <summary>
			/// Repeated field 12 of DatabaseProperty messages, each of which can hold another
			/// DatabaseValue.
			/// </summary>
			private System.Collections.Generic.List<DatabaseProperty> objectProperties;
			public System.Collections.Generic.List<DatabaseProperty> ObjectProperties
			{
				get { return objectProperties; }
				set { objectProperties = value; }
			}

			/// <summary>
			/// Writes fields 1 to 12 in order, each only when off its default. An empty String or
			/// zero-length ByteArray is still written, since only null is skipped for those.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (ValueType != 0)
				{
					writer.WriteTag(1, WireType.Varint);
					writer.WriteInt32((System.Int32)ValueType);
				}

				if (String != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(String);
				}

				if (Int != 0)
				{
					writer.WriteTag(3, WireType.Varint);
					writer.WriteInt32(Int);
				}

				if (UInt != 0)
				{
					writer.WriteTag(4, WireType.Varint);
					writer.WriteUInt32(UInt);
				}

				if (Long != 0)
				{
					writer.WriteTag(5, WireType.Varint);
					writer.WriteInt64(Long);
				}

				if (Bool != false)
				{
					writer.WriteTag(6, WireType.Varint);
					writer.WriteBool(Bool);
				}

				// Compared with 0 as numbers: -0.0f equals 0 and is left out, reading back as +0,
				// while NaN is unequal to 0 and is written with a Fixed32 tag.
				if (Float != 0)
				{
					writer.WriteTag(7, WireType.Fixed32);
					writer.WriteFloat(Float);
				}

				// Same rule for Double with a Fixed64 tag: -0.0 is dropped and NaN is sent.
				if (Double != 0)
				{
					writer.WriteTag(8, WireType.Fixed64);
					writer.WriteDouble(Double);
				}

				if (ByteArray != null)
				{
					writer.WriteTag(9, WireType.LengthDelimited);
					writer.WriteBytes(ByteArray);
				}

				if (DateTime != 0)
				{
					writer.WriteTag(10, WireType.Varint);
					writer.WriteInt64(DateTime);
				}

				// Null entries are skipped and an empty list writes nothing, so it reads back as
				// null.
				if (ArrayProperties != null && ArrayProperties.Count > 0)
				{
					foreach (DataArray element in ArrayProperties)
					{
						if (element != null)
						{
							writer.WriteTag(11, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}

				if (ObjectProperties != null && ObjectProperties.Count > 0)
				{
					foreach (DatabaseProperty element in ObjectProperties)
					{
						if (element != null)
						{
							writer.WriteTag(12, WireType.LengthDelimited);
							writer.WriteMessage(element, sizeCacheId);
						}
					}
				}
			}

			/// <summary>
			/// Fields are accepted in whatever order the input gives. Float and Double must carry
			/// Fixed32 and Fixed64, the others Varint or LengthDelimited as matched below, else
			/// MessageParseException names the field.
			/// </summary>
			public void Deserialize(MessageReader reader)
			{
				int ordinal;
				WireType wireType;
				while (reader.ReadHeader(out ordinal, out wireType))
				{
					switch (ordinal)
					{
						//--------------------------------------------------
						// ValueType

						case 1:
							if (wireType == WireType.Varint)
							{
								// Any integer is accepted and cast to DbValueType, including
								// numbers no named member has, because C# enum casts do not check
								// range.
								valueType = (DbValueType)reader.ReadInt32();
							}
							else
							{
								throw new MessageParseException(1, "ValueType");
							}
							break; // 1: ValueType

						//--------------------------------------------------
						// String

						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								@string = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(2, "String");
							}
							break; // 2: String

						//--------------------------------------------------
						// Int

						case 3:
							if (wireType == WireType.Varint)
							{
								@int = reader.ReadInt32();
							}
							else
							{
								throw new MessageParseException(3, "Int");
							}
							break; // 3: Int

						//--------------------------------------------------
						// UInt

						case 4:
							if (wireType == WireType.Varint)
							{
								@uint = reader.ReadUInt32();
							}
							else
							{
								throw new MessageParseException(4, "UInt");
							}
							break; // 4: UInt

						//--------------------------------------------------
						// Long

						case 5:
							if (wireType == WireType.Varint)
							{
								@long = reader.ReadInt64();
							}
							else
							{
								throw new MessageParseException(5, "Long");
							}
							break; // 5: Long

						//--------------------------------------------------
						// Bool

						case 6:
							if (wireType == WireType.Varint)
							{
								@bool = reader.ReadBool();
							}
							else
							{
								throw new MessageParseException(6, "Bool");
							}
							break; // 6: Bool

						//--------------------------------------------------
						// Float

						case 7:
							if (wireType == WireType.Fixed32)
							{
								@float = reader.ReadFloat();
							}
							else
							{
								throw new MessageParseException(7, "Float");
							}
							break; // 7: Float

						//--------------------------------------------------
						// Double

						case 8:
							if (wireType == WireType.Fixed64)
							{
								@double = reader.ReadDouble();
							}
							else
							{
								throw new MessageParseException(8, "Double");
							}
							break; // 8: Double

						//--------------------------------------------------
						// ByteArray

						case 9:
							if (wireType == WireType.LengthDelimited)
							{
								byteArray = reader.ReadBytes();
							}
							else
							{
								throw new MessageParseException(9, "ByteArray");
							}
							break; // 9: ByteArray

						//--------------------------------------------------
						// DateTime

						case 10:
							if (wireType == WireType.Varint)
							{
								dateTime = reader.ReadInt64();
							}
							else
							{
								throw new MessageParseException(10, "DateTime");
							}
							break; // 10: DateTime

						//--------------------------------------------------
						// ArrayProperties

						case 11:
							if (wireType == WireType.LengthDelimited)
							{
								// The list is created only when the first field-11 record arrives.
								if (arrayProperties == null)
								{
									arrayProperties = new List<DataArray>();
								}
								arrayProperties.Add(reader.ReadMessage(new DataArray()));
							}
							else
							{
								throw new MessageParseException(11, "ArrayProperties");
							}
							break; // 11: ArrayProperties

						//--------------------------------------------------
						// ObjectProperties

						case 12:
							if (wireType == WireType.LengthDelimited)
							{
								if (objectProperties == null)
								{
									objectProperties = new List<DatabaseProperty>();
								}
								// Each nested DatabaseProperty is read into a new instance, which
								// in turn reads its own DatabaseValue, so decoding recurses as
								// deep as the input nests.
								objectProperties.Add(reader.ReadMessage(new DatabaseProperty()));
							}
							else
							{
								throw new MessageParseException(12, "ObjectProperties");
							}
							break; // 12: ObjectProperties

						default:
							reader.Skip(ordinal, wireType);
							break;
					}
				}
			}

			public int CalculateSize(object sizeCacheId)
			{
				// Same identity-keyed cache. Nested DataArray and DatabaseProperty sizes are
				// cached under this id too, so the size of a whole tree stays fixed for one id.
				if (cachedSizeId == sizeCacheId)
				{
					return cachedSize;
				}


				int size = 0;
				// Example: ValueType nonzero, Int 5 and everything else at default gives
				// GetTagSize(1) + GetInt32Size((int)ValueType) + GetTagSize(3) + GetInt32Size(5);
				// every other block adds nothing.
				if (ValueType != 0)
				{
					size += SizeCalculator.GetTagSize(1);
					size += SizeCalculator.GetInt32Size((System.Int32)ValueType);
				}

				if (String != null)
				{
					size += SizeCalculator.GetTagSize(2);
					{
						var stringSize = SizeCalculator.GetStringSize(String);
						size += stringSize;
					}
				}

				if (Int != 0)
				{
					size += SizeCalculator.GetTagSize(3);
					size += SizeCalculator.GetInt32Size(Int);
				}

				if (UInt != 0)
				{
					size += SizeCalculator.GetTagSize(4);
					size += SizeCalculator.GetUInt32Size(UInt);
				}

				if (Long != 0)
				{
					size += SizeCalculator.GetTagSize(5);
					size += SizeCalculator.GetInt64Size(Long);
				}

				if (Bool != false)
				{
					size += SizeCalculator.GetTagSize(6);
					size += SizeCalculator.GetBoolSize(Bool);
				}

				if (Float != 0)
				{
					size += SizeCalculator.GetTagSize(7);
					size += SizeCalculator.GetFloatSize(Float);
				}

				if (Double != 0)
				{
					size += SizeCalculator.GetTagSize(8);
					size += SizeCalculator.GetDoubleSize(Double);
				}

				// Null is skipped but a zero-length array is counted, matching the test in
				// Serialize.
				if (ByteArray != null)
				{
					size += SizeCalculator.GetTagSize(9);
					{
						var bytesSize = SizeCalculator.GetBytesSize(ByteArray);
						size += bytesSize;
					}
				}

				if (DateTime != 0)
				{
					size += SizeCalculator.GetTagSize(10);
					size += SizeCalculator.GetInt64Size(DateTime);
				}

				if (ArrayProperties != null && ArrayProperties.Count > 0)
				{
					foreach (DataArray element in ArrayProperties)
					{
						if (element != null)
						{
							size += SizeCalculator.GetTagSize(11);
							var messageSize = SizeCalculator.GetMessageSize(element, sizeCacheId);
							size += messageSize;
						}
					}
				}

				if (ObjectProperties != null && ObjectProperties.Count > 0)
				{
					foreach (DatabaseProperty element in ObjectProperties)
					{
						if (element != null)
						{
							size += SizeCalculator.GetTagSize(12);
							var messageSize = SizeCalculator.GetMessageSize(element, sizeCacheId);
							size += messageSize;
						}
					}
				}

				// Stored for the next call made with this same id object.
				cachedSizeId = sizeCacheId;
				cachedSize = size;
				return size;
			}
		}

		public partial class KeyValuePair : IMessage
		{
			private object cachedSizeId;
			private int cachedSize;

			private System.String key;
			public System.String Key
			{
				get { return key; }
				set { key = value; }
			}

			/// <summary>
			/// Both Key and Value are strings; a null one is not written, while an empty string is.
			/// </summary>
			private System.String value;
			public System.String Value
			{
				get { return value; }
				set { this.value = value; }
			}

			/// <summary>
			/// Key goes in field 1 and Value in field 2, both length-delimited.
			/// </summary>
			public void Serialize(MessageWriter writer, object sizeCacheId)
			{
				if (Key != null)
				{
					writer.WriteTag(1, WireType.LengthDelimited);
					writer.WriteString(Key);
				}

				if (Value != null)
				{
					writer.WriteTag(2, WireType.LengthDelimited);
					writer.WriteString(Value);
				}
			}

			public void Deserialize(MessageReader reader)
			{
				int ordinal;
				WireType wireType;
				// Reads until the headers run out; a second Key or Value overwrites the first, a
				// non-length-delimited wire type for either throws MessageParseException, and
				// other ordinals are skipped.
				while (reader.ReadHeader(out ordinal, out wireType))
				{
					switch (ordinal)
					{
						//--------------------------------------------------
						// Key

						case 1:
							if (wireType == WireType.LengthDelimited)
							{
								key = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(1, "Key");
							}
							break; // 1: Key

						//--------------------------------------------------
						// Value

						case 2:
							if (wireType == WireType.LengthDelimited)
							{
								value = reader.ReadString();
							}
							else
							{
								throw new MessageParseException(2, "Value");
							}
							break; // 2: Value

						default:
							reader.Skip(ordinal, wireType);
							break;
					}
				}
			}
		}

		#endregion

	}

}
