// Stand-in for Unity's JsonUtility: the fields Unity serializes (public ones and [SerializeField] private ones), no properties, no dictionaries.
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	/// <summary>
	/// ISerializationCallbackReceiver callbacks run only on the top-level object, while Unity also
	/// calls them on nested serializable objects. Newtonsoft also reads and writes shapes that
	/// Unity rejects, such as top-level arrays and primitives.
	/// </summary>
	public static class JsonUtility
	{
		class FieldsResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				List<MemberInfo> members = new List<MemberInfo>();
				for (Type type = objectType; type != null && type != typeof(object); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!field.IsNotSerialized && (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
							&& !(field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(Dictionary<,>)))
							members.Add(field);
				return members;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				property.Readable = property.Writable = true;
				return property;
			}
		}

		static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
		{
			ContractResolver = new FieldsResolver(),
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
		};

		public static string ToJson(object obj)
		{
			if (obj == null)
				return "";
			if (obj is ISerializationCallbackReceiver receiver)
				receiver.OnBeforeSerialize();
			return JsonConvert.SerializeObject(obj, s_Settings);
		}

		public static T FromJson<T>(string json)
		{
			T obj = JsonConvert.DeserializeObject<T>(json, s_Settings);
			if (obj is ISerializationCallbackReceiver receiver)
				receiver.OnAfterDeserialize();
			return obj;
		}
	}
}
