// Stand-in for the maker's HTTP services (channel, pay, QR login, game config, trace): one HttpListener on 127.0.0.1 that answers from what it is sent and keeps its state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Google.MiniJSON;

namespace ServiceServer
{
	public partial class ServiceServer : IDisposable
	{
		/// <summary>One request: its path (no leading slash), query, and body (the JSON object, or the query for a GET).</summary>
		public class Request
		{
			public string Path;
			public string Method;
			public Dictionary<string, string> Query;
			public Dictionary<string, object> Body;
			/// <summary>The query as sent, still escaped (what a query's sign covers).</summary>
			public string RawQuery;
		}

		/// <summary>An answer with an HTTP status other than 200.</summary>
		public class HttpError : Exception
		{
			public readonly int Status;

			public HttpError(int status, string message) : base(message)
			{
				Status = status;
			}
		}

		public class Order
		{
			public string TradeNo;
			public string GameTradeNo;
			public string ChannelId;
			public string XgAppId;
			public bool Paid;
		}

		readonly HttpListener m_listener = new HttpListener();
		readonly Dictionary<string, Func<Request, object>> m_routes = new Dictionary<string, Func<Request, object>>();
		int m_next;

		public readonly string BaseUrl;
		/// <summary>The secret the signed requests are checked with (the app key of the channel config).</summary>
		public string AppKey;
		readonly List<Dictionary<string, object>> m_reports = new List<Dictionary<string, object>>();
		readonly List<Request> m_requests = new List<Request>();
		readonly Dictionary<string, Order> m_orders = new Dictionary<string, Order>();
		/// <summary>QR codes and their states: created, scanned, confirmed, canceled, expired.</summary>
		readonly Dictionary<string, string> m_qrCodes = new Dictionary<string, string>();
		readonly Dictionary<string, string> m_qrCodeUids = new Dictionary<string, string>();
		readonly Dictionary<string, string> m_qrCodeTokens = new Dictionary<string, string>();
		readonly Dictionary<string, object> m_gameConfig = new Dictionary<string, object>
		{
			{ "appName", "Game" },
			{ "appDownLoadUrl", "" },
			{ "loginType", new List<object> { "channel", "qrCode" } },
		};

		/// <summary>What the server has been sent so far (copies: the server's thread keeps adding).</summary>
		public Request[] Requests
		{
			get { lock (m_routes) return m_requests.ToArray(); }
		}

		/// <summary>The trace reports posted so far.</summary>
		public Dictionary<string, object>[] Reports
		{
			get { lock (m_routes) return m_reports.ToArray(); }
		}

		public Order[] Orders
		{
			get { lock (m_routes) return m_orders.Values.ToArray(); }
		}

		public ServiceServer(int port, string appKey)
		{
			BaseUrl = "http://127.0.0.1:" + port + "/";
			AppKey = appKey;
			m_listener.Prefixes.Add(BaseUrl);
			Route("activation/code/request", r => Answer(0, "success", new Dictionary<string, object> { { "uid", Field(r, "uid") }, { "activated", false } }));
			Route("activation/code/exchange", r => Answer(40001, "activation code " + Field(r, "activationCode") + " is not valid", null));
			Route("push/gift/exchange", r => Answer(40002, "gift code " + Field(r, "giftCode") + " is not valid", null));
			Route("account/behavior/request", r => Answer(0, "success", new Dictionary<string, object> { { "uid", Field(r, "uid") }, { "action", 0 } }));
			Route("getGameConfig", r => Answer(0, "success", m_gameConfig));
			Route("account/qrcode/gen", r => NewQrCode("login"));
			Route("pay/qrcode/init", NewPayQrCode);
			Route("account/qrcode/status", r => QrStatus(Field(r, "qrCode")));
			Route("pay/qrcode/status", PayQrStatus);
			Route("pay/cashier", Cashier);
			Route("qrcode/invalid", r => { SetQrCode(Field(r, "qrCode"), "expired", null); return Answer(0, "success", null); });
			Route("pay/order/create", CreateOrder);
			Route("pay/query-order-status", OrderStatus);
			Route("data/report", r => { m_reports.Add(r.Body); return Answer(0, "success", null); });
			PassportRoutes.Add(this);
			RouteAnalytics();
			RouteSurvey();
			RouteBulletin();
		}

		/// <summary>The server at the port of the setting the game reads its base URL from.</summary>
		public static ServiceServer StartFromSettings()
		{
			ZALRARIX.ChannelConfigManager.Instance.Init();
			ServiceServer server = new ServiceServer(new Uri(ZALRARIX.ServiceSettings.BaseUrl).Port, ZALRARIX.ChannelConfigManager.Instance.GetXgAppKey());
			server.Start();
			return server;
		}

		/// <summary>Adds or replaces the handler of a path; a handler's result is sent as JSON, a string as an HTML page.</summary>
		public void Route(string path, Func<Request, object> handler)
		{
			lock (m_routes)
				m_routes[path] = handler;
		}

		public void Start()
		{
			m_listener.Start();
			new Thread(Serve) { IsBackground = true, Name = "ServiceServer" }.Start();
		}

		public void Dispose()
		{
			m_listener.Close();
		}

		public static Dictionary<string, object> Answer(int code, string msg, object data)
		{
			return new Dictionary<string, object> { { "code", code }, { "msg", msg }, { "data", data } };
		}

		static string Field(Request r, string key)
		{
			object value;
			return r.Body != null && r.Body.TryGetValue(key, out value) && value != null ? value.ToString() : "";
		}

		/// <summary>A test's own call: the order is paid from now on.</summary>
		public void PayOrder(string tradeNo)
		{
			lock (m_routes)
				m_orders[tradeNo].Paid = true;
		}

		public void SetQrCode(string qrCode, string state, string uid)
		{
			lock (m_routes)
			{
				m_qrCodes[qrCode] = state;
				if (uid != null)
				{
					m_qrCodeUids[qrCode] = uid;
					m_qrCodeTokens[qrCode] = Guid.NewGuid().ToString("N");
				}
			}
		}

		object NewQrCode(string kind)
		{
			string qrCode = kind + "-" + (++m_next);
			m_qrCodes[qrCode] = "created";
			return Answer(0, "success", new Dictionary<string, object> { { "qrCode", qrCode }, { "qrCodeUrl", BaseUrl + "qrcode?code=" + qrCode }, { "leftSeconds", "240" } });
		}

		object QrStatus(string qrCode)
		{
			string state;
			if (!m_qrCodes.TryGetValue(qrCode, out state))
				return Answer(40004, "unknown qr code " + qrCode, null);
			string uid, token;
			m_qrCodeUids.TryGetValue(qrCode, out uid);
			m_qrCodeTokens.TryGetValue(qrCode, out token);
			return Answer(0, "success", new Dictionary<string, object> { { "status", state }, { "uid", uid ?? "" }, { "token", token ?? "" } });
		}

		/// <summary>An order's pay code is its trade number; asking again makes it live again, unpaid.</summary>
		object NewPayQrCode(Request r)
		{
			string tradeNo = Field(r, "tradeNo");
			if (!m_orders.ContainsKey(tradeNo))
				return Answer(40006, "unknown order " + tradeNo, null);
			m_qrCodes[tradeNo] = "unpaid";
			return Answer(0, "success", new Dictionary<string, object> { { "qrCode", tradeNo }, { "qrCodeUrl", BaseUrl + "pay/cashier?tradeNo=" + tradeNo }, { "leftSeconds", "240" }, { "status", "unpaid" } });
		}

		/// <summary>"paid" once the order is paid, else the code's state (unpaid, scanned, expired...).</summary>
		object PayQrStatus(Request r)
		{
			string qrCode = Field(r, "qrCode");
			Order order;
			if (!m_orders.TryGetValue(qrCode, out order) || !m_qrCodes.ContainsKey(qrCode))
				return Answer(40004, "unknown qr code " + qrCode, null);
			return Answer(0, "success", new Dictionary<string, object> { { "status", order.Paid ? "paid" : m_qrCodes[qrCode] }, { "tradeNo", order.TradeNo }, { "gameTradeNo", order.GameTradeNo } });
		}

		/// <summary>The cashier's page of an order (a string answer is sent as HTML).</summary>
		object Cashier(Request r)
		{
			Order order;
			string tradeNo = Field(r, "tradeNo");
			if (!m_orders.TryGetValue(tradeNo, out order))
				throw new HttpError(404, "unknown order " + tradeNo);
			return "<html><body><div><p>Order " + WebUtility.HtmlEncode(order.TradeNo) + " (" + WebUtility.HtmlEncode(order.GameTradeNo) + "): " + (order.Paid ? "paid" : "unpaid") + "</p></div></body></html>";
		}

		/// <summary>A new unpaid order for a game order number; null when the number was used already.</summary>
		public Order AddOrder(string gameTradeNo, string channelId)
		{
			if (m_orders.Values.Any(o => o.GameTradeNo == gameTradeNo))
				return null;
			Order order = new Order { TradeNo = "T" + (++m_next), GameTradeNo = gameTradeNo, ChannelId = channelId };
			m_orders[order.TradeNo] = order;
			return order;
		}

		object CreateOrder(Request r)
		{
			string gameTradeNo = Field(r, "cpOrderNo");
			if (gameTradeNo.Length == 0)
				return Answer(40007, "no game order number", null);
			Order order = AddOrder(gameTradeNo, Field(r, "channelId"));
			if (order == null)
				return Answer(40005, "order " + gameTradeNo + " repeated", null);
			order.XgAppId = Field(r, "xgAppId");
			return Answer(0, "success", new Dictionary<string, object> { { "tradeNo", order.TradeNo }, { "gameTradeNo", gameTradeNo }, { "tokenUrl", BaseUrl + "pay/cashier?tradeNo=" + order.TradeNo } });
		}

		object OrderStatus(Request r)
		{
			Order order;
			string tradeNo = Field(r, "tradeNo");
			if (!m_orders.TryGetValue(tradeNo, out order))
				return Answer(40006, "unknown order " + tradeNo, null);
			return Answer(0, "success", new Dictionary<string, object> { { "status", order.Paid ? 1 : 0 }, { "gameTradeNo", order.GameTradeNo }, { "tradeNo", order.TradeNo }, { "xgAppId", order.XgAppId }, { "channelId", order.ChannelId } });
		}

		/// <summary>A body with a "sign" must carry the game's own sign (HttpRequestParams.Sign) of its other parameters under the app key.</summary>
		void CheckSign(Dictionary<string, object> body)
		{
			object sign;
			if (body == null || !body.TryGetValue("sign", out sign))
				return;
			if (!body.ContainsKey("timestamp"))
				throw new HttpError(403, "no timestamp");
			ZALRARIX.HttpRequestParams signed = new ZALRARIX.HttpRequestParams();
			foreach (KeyValuePair<string, object> kv in body)
				if (kv.Key != "sign")
					signed.AddParam(kv.Key, Convert.ToString(kv.Value));
			if (!string.Equals(ZALRARIX.HttpRequestParams.HmacSha1Sign(signed.GetSignText(), AppKey ?? ""), sign as string, StringComparison.Ordinal))
				throw new HttpError(403, "bad sign");
		}

		void Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = m_listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Handle(context);
			}
		}

		void Handle(HttpListenerContext context)
		{
			int status = 200;
			string text;
			string contentType = "application/json; charset=UTF-8";
			// A handler's bytes (a picture) are sent as they are.
			byte[] raw = null;
			try
			{
				Request request = new Request
				{
					Path = context.Request.Url.AbsolutePath.Trim('/'),
					Method = context.Request.HttpMethod,
					Query = new Dictionary<string, string>(),
					RawQuery = context.Request.RawUrl.Contains('?') ? context.Request.RawUrl.Substring(context.Request.RawUrl.IndexOf('?') + 1) : "",
				};
				var query = System.Web.HttpUtility.ParseQueryString(context.Request.Url.Query);
				foreach (string key in query.AllKeys)
					if (key != null)
						request.Query[key] = query[key];
				string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				request.Body = body.Length > 0 ? Json.Deserialize(body) as Dictionary<string, object> : request.Query.ToDictionary(kv => kv.Key, kv => (object)kv.Value);
				Func<Request, object> handler;
				lock (m_routes)
				{
					m_requests.Add(request);
					// The passport's queries carry a sign of their own kind, checked whatever the path.
					if (request.Path.StartsWith("passport/"))
						PassportRoutes.CheckSign(request);
					if (!m_routes.TryGetValue(request.Path, out handler))
						throw new HttpError(404, "no route " + request.Path);
					if (!request.Path.StartsWith("passport/"))
						CheckSign(request.Body);
					object result = handler(request);
					raw = result as byte[];
					if (result is string page)
					{
						text = page;
						contentType = "text/html; charset=UTF-8";
					}
					else
						text = raw == null ? Json.Serialize(result) : null;
					if (raw != null)
						contentType = "application/octet-stream";
				}
			}
			catch (HttpError e)
			{
				status = e.Status;
				text = Json.Serialize(Answer(e.Status, e.Message, null));
			}
			catch (Exception e)
			{
				status = 500;
				text = Json.Serialize(Answer(500, e.Message, null));
			}
			byte[] bytes = raw ?? Encoding.UTF8.GetBytes(text);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			try
			{
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (HttpListenerException)
			{
				// The client stopped waiting (its timeout); the server goes on with the next request.
			}
		}
	}
}
