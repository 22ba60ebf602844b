/*
 * Defines the JSON contracts for CaptainUp player and app-configuration calls: a generic code/data
 * envelope, a signed player request, and the player and level payloads. The player Request
 * computes its signature once, in its constructor, from User and Secret, and sends it as
 * signed_user, while Secret itself is never serialized. Replies deserialize into Response classes
 * derived from the envelope, and the extension methods read their code and data.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SharedLayer.CaptainUp
{

	public class CaptainUp
	{
		/// <summary>
		/// This is the shared reply envelope: Code is the status that IsSuccessful compares with
		/// 200, and Data is the typed payload. Null members are left out when serializing.
		/// </summary>
		[Serializable]
		[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
		public class CaptainUpBaseResponse<T>
		{
			[JsonProperty("code")]
			public int Code { get; set; }

			[JsonProperty("data")]
			public T Data { get; set; }
		}

		public class Player
		{
			[Serializable]
			[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
			public class Request
			{
				[JsonProperty(PropertyName = "api_key")]
				public string ApiKey { get; set; }

				[JsonProperty(PropertyName = "client_token")]
				public string ClientToken { get; set; }

				[JsonProperty(PropertyName = "lang")]
				public string Language { get; set; }

				[JsonProperty(PropertyName = "country")]
				public string Country { get; set; }

				[JsonProperty(PropertyName = "currency")]
				public string Currency { get; set; }

				/// <summary>
				/// Only the constructor sets this, so later changes to User or Secret do not update
				/// it.
				/// </summary>
				[JsonProperty(PropertyName = "signed_user")]
				public string SignedUser { get; private set; }

				[JsonProperty(PropertyName = "user")]
				public UserData User { get; set; }

				/// <summary>
				/// Used only for signing and marked JsonIgnore, so Newtonsoft does not
				/// serialize it.
				/// </summary>
				[JsonIgnore]
				public string Secret { get; set; }

				[JsonProperty(PropertyName = "inboxSync")]
				public bool InboxSync { get; set; } = true;

				/// <summary>
				/// User and Secret are assigned before GenerateSignedUser runs because it reads
				/// both; a null User or Secret makes the constructor throw.
				/// </summary>
				public Request(string apiKey, string clientToken, string lang, string country, string currency, UserData user, string secret)
				{
					ApiKey = apiKey;
					ClientToken = clientToken;
					Language = lang;
					Country = country;
					Currency = currency;
					User = user;
					Secret = secret;
					SignedUser = GenerateSignedUser();
				}

				/// <summary>
				/// The name and id pairs are sorted by key into "id=42&amp;name=x" and hashed with
				/// HMAC-SHA512 keyed by the UTF-8 Secret. The 64-byte hash becomes 128 lowercase
				/// hex characters, and those characters, not the raw hash, are Base64-encoded with
				/// the one trailing '=' removed, giving 171 characters. A null Name or Id becomes
				/// an empty value.
				/// </summary>
				private string GenerateSignedUser()
				{
					var userData = new System.Collections.Generic.Dictionary<string, string>
						{
							{ "name", User.Name },
							{ "id", User.Id }
						};

					var data = string.Join("&", userData.OrderBy(k => k.Key).Select(kvp => $"{kvp.Key}={kvp.Value}"));

					using (var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(Secret)))
					{
						var hashBytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
						// BitConverter writes upper-case pairs joined by dashes, so the dashes are
						// stripped and the text lower-cased before encoding.
						var hashString = BitConverter.ToString(hashBytes).Replace("-", "").ToLower();
						var base64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(hashString));
						return base64String.TrimEnd('=');
					}
				}
			}

			[Serializable]
			[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
			public class UserData
			{
				[JsonProperty(PropertyName = "name")]
				public string Name { get; set; }

				[JsonProperty(PropertyName = "id")]
				public string Id { get; set; }
			}

			[Serializable]
			[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
			public class PlayerData
			{
				[JsonProperty("id")]
				public string Id { get; set; }

				[JsonProperty("is_blocked")]
				public bool IsBlocked { get; set; }

				[JsonProperty("currencies")]
				public Currencies Currencies { get; set; }

				[JsonProperty("level")]
				public string Level { get; set; }
			}

			public class Currencies
			{
				[JsonProperty("points")]
				public int Points { get; set; }

				[JsonProperty("monete")]
				public int Monete { get; set; }
			}
			public class Response : CaptainUpBaseResponse<PlayerData> { }
		}
		public class AppConfiguration
		{
			public class Response : CaptainUpBaseResponse<AppConfigData> { }

			public class AppConfigData
			{
				[JsonProperty("levels")]
				public Level[] Levels { get; set; }

				[JsonProperty("currency")]
				public string Currency { get; set; }

				[JsonProperty("ratio")]
				public int Ratio { get; set; }

				[JsonProperty("plan")]
				public int Plan { get; set; }
			}

			[Serializable]
			[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
			public class Level
			{
				[JsonProperty("_id")]
				public string Id { get; set; }

				[JsonProperty("points")]
				public int Points { get; set; }

				[JsonProperty("points_multiplier")]
				public int PointsMultiplier { get; set; }

				[JsonProperty("custom")]
				public Custom Custom { get; set; }

				/// <summary>
				/// The JSON carries both "_id" and "id": the first maps to Id and the second to
				/// LevelId.
				/// </summary>
				[JsonProperty("id")]
				public string LevelId { get; set; }

				[JsonProperty("name")]
				public string Name { get; set; }

				[JsonProperty("description")]
				public string Description { get; set; }

				[JsonProperty("number")]
				public int Number { get; set; }
			}
			public class Custom
			{
				[JsonProperty("moltiplicatore")]
				public string Moltiplicatore { get; set; }
			}
		}
	}

	public static class CaptainUpResponseExtensions
	{
		/// <summary>
		/// A null response gives a null Code, which is not 200, so it counts as failure instead of
		/// throwing.
		/// </summary>
		public static bool IsSuccessful<T>(this CaptainUp.CaptainUpBaseResponse<T> response)
		{
			return response?.Code == 200;
		}

		/// <summary>
		/// Returns Data without looking at Code, so a non-200 reply still yields whatever Data was
		/// sent; IsSuccessful decides success.
		/// </summary>
		public static T GetData<T>(this CaptainUp.CaptainUpBaseResponse<T> response)
		{
			return response.Data;
		}
	}
}
