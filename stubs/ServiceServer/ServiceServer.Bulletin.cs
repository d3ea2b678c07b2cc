// Stand-in for the maker's bulletin server, a part of the services stand-in: the notices put up under an id, answered as the notice JSON, and their pictures.
using System.Collections.Generic;

namespace ServiceServer
{
	public partial class ServiceServer
	{
		readonly Dictionary<string, string[]> m_bulletins = new Dictionary<string, string[]>();
		readonly Dictionary<string, byte[]> m_bulletinImages = new Dictionary<string, byte[]>();

		/// <summary>Puts up the notices of a bulletin id.</summary>
		public void SetBulletin(string id, params string[] notices)
		{
			lock (m_routes)
				m_bulletins[id] = notices;
		}

		/// <summary>Puts up a picture the notices show, at BaseUrl + "api/gmInfo/image?name=" + name.</summary>
		public void SetBulletinImage(string name, byte[] picture)
		{
			lock (m_routes)
				m_bulletinImages[name] = picture;
		}

		void RouteBulletin()
		{
			Route("api/gmInfo/image", r =>
			{
				string name;
				byte[] picture;
				if (!r.Query.TryGetValue("name", out name) || !m_bulletinImages.TryGetValue(name, out picture))
					throw new HttpError(404, "no image " + name);
				return picture;
			});
			Route("api/gmInfo/textareaRich", r =>
			{
				string id;
				string[] notices;
				if (!r.Query.TryGetValue("id", out id) || !m_bulletins.TryGetValue(id, out notices))
					throw new HttpError(404, "no bulletin " + id);
				List<object> data = new List<object>();
				foreach (string notice in notices)
					data.Add(new Dictionary<string, object> { { "notice", notice } });
				return new Dictionary<string, object> { { "code", 0 }, { "msg", new Dictionary<string, object> { { "data", data } } } };
			});
		}
	}
}
