// Stand-in for the maker's passport service (sign-in): accounts signed in by SMS code or password, codes "sent" to phones, real-name checks and QR pay orders, kept in the services server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ServiceServer
{
	public static class PassportRoutes
	{
		public class Account
		{
			public string PassportId;
			public string Phone;
			public string Password;
			public string Token;
			public string Certification = "";
		}

		/// <summary>The salt the client signs with (the placeholder it ships with).</summary>
		public const string SignSalt = "<SIGN_SALT>";

		/// <summary>The account that exists from the start: its phone and password.</summary>
		public const string StandInPhone = "13800000000";
		public const string StandInPassword = "password1";

		static readonly Dictionary<string, Account> s_accounts = new Dictionary<string, Account>();
		/// <summary>The last code sent to each phone: what the phone's owner would read.</summary>
		static readonly Dictionary<string, string> s_captchas = new Dictionary<string, string>();
		static readonly Dictionary<string, string> s_qrOrders = new Dictionary<string, string>();
		static readonly Random s_random = new Random();

		public static string Captcha(string phone)
		{
			lock (s_accounts)
				return s_captchas.TryGetValue(phone, out string code) ? code : null;
		}

		public static Account FindAccount(string passportId)
		{
			lock (s_accounts)
				return s_accounts.TryGetValue(passportId, out Account account) ? account : null;
		}

		public static void Add(ServiceServer server)
		{
			lock (s_accounts)
				if (!s_accounts.ContainsKey(StandInPhone))
					s_accounts[StandInPhone] = new Account { PassportId = StandInPhone, Phone = StandInPhone, Password = StandInPassword };
			server.Route("passport/login", r => Locked(() =>
			{
				Account account;
				if (!s_accounts.TryGetValue(Q(r, "userName"), out account) || account.Password != Q(r, "userPassword"))
					return Fail(40102, "wrong account or password");
				return LoggedIn(account);
			}));
			server.Route("passport/sendMsg", r => Locked(() => SendCaptcha(Q(r, "phone"))));
			server.Route("passport/sendSmsCapture", r => Locked(() => SendCaptcha(Q(r, "phone"))));
			server.Route("passport/smsLogin", r => Locked(() =>
			{
				string phone = Q(r, "phone");
				if (!UseCaptcha(phone, Q(r, "captcha")))
					return Fail(40110, "wrong verification code");
				Account account;
				if (!s_accounts.TryGetValue(phone, out account))
					s_accounts[phone] = account = new Account { PassportId = phone, Phone = phone };
				return LoggedIn(account);
			}));
			server.Route("passport/autoLogin", r => Locked(() =>
			{
				Account account = ByToken(Q(r, "token"));
				return account == null ? Fail(40120, "login expired") : Success(Data(account));
			}));
			server.Route("passport/changePassword", r => Locked(() =>
			{
				Account account = ByToken(Q(r, "loginToken"));
				if (account == null)
					return Fail(40120, "login expired");
				if (!UseCaptcha(account.Phone, Q(r, "captcha")))
					return Fail(40110, "wrong verification code");
				string password = Q(r, "newPassword");
				if (password.Length < 8 || password.Length > 20)
					return Fail(40102, "password must be 8 to 20 characters");
				account.Password = password;
				return Success(null);
			}));
			server.Route("passport/verifyCardId", r => Locked(() => VerifyCardId(Q(r, "userName"), Q(r, "identityId"), ByToken(Q(r, "loginToken")))));
			Func<ServiceServer.Request, object> createOrder = r => Locked(() =>
			{
				string gameTradeNo = Q(r, "orderTraceNo");
				if (gameTradeNo.Length == 0)
					return Fail(40007, "no game order number");
				ServiceServer.Order order = server.AddOrder(gameTradeNo, "passport");
				if (order == null)
					return Fail(40005, "order " + gameTradeNo + " repeated");
				string qrCode = "passport-pay-" + order.TradeNo;
				s_qrOrders[qrCode] = order.TradeNo;
				return Success(new Dictionary<string, object> { { "qrCode", qrCode }, { "orderId", order.TradeNo }, { "tradeNo", order.TradeNo }, { "gameTradeNo", gameTradeNo }, { "sandbox", false }, { "payType", Q(r, "payChannel") } });
			});
			server.Route("passport/createQrCode", createOrder);
			server.Route("passport/createOrder", createOrder);
			// The QR pay status, as the pay window reads it (the code as a string); paid only through PayOrder.
			server.Route("passport/createQrCode/status", r => Locked(() =>
			{
				string tradeNo;
				if (!s_qrOrders.TryGetValue(Q(r, "qrCode"), out tradeNo))
					return new Dictionary<string, object> { { "code", "40004" }, { "msg", "unknown qr code" }, { "data", new Dictionary<string, object> { { "status", "XG_CODE_NO_EXIST" } } } };
				bool paid = server.Orders.First(o => o.TradeNo == tradeNo).Paid;
				return new Dictionary<string, object> { { "code", "1" }, { "msg", "success" }, { "data", new Dictionary<string, object> { { "status", paid ? "SUCC" : "IN_PAYING" }, { "statusMsg", "" }, { "leftSeconds", "240" } } } };
			}));
		}

		/// <summary>
		/// A passport query carries sign: the MD5 of the method, the characters of the rest of the query
		/// sorted, and the salt. The QR status poll is not signed.
		/// </summary>
		public static void CheckSign(ServiceServer.Request request)
		{
			if (request.Path.EndsWith("/status"))
				return;
			List<string> parts = request.RawQuery.Split('&').Where(p => p.Length > 0).ToList();
			string sign = parts.FirstOrDefault(p => p.StartsWith("sign="));
			if (sign == null || !parts.Any(p => p.StartsWith("timestamp=")))
				throw new ServiceServer.HttpError(403, "no sign or timestamp");
			parts.Remove(sign);
			char[] chars = string.Concat(parts.Select(p => "&" + p)).ToCharArray();
			Array.Sort(chars);
			if (sign.Substring(5) != RalmeRel.MD5.md5(request.Method + new string(chars) + SignSalt, Encoding.UTF8))
				throw new ServiceServer.HttpError(403, "bad sign");
		}

		static object Locked(Func<object> handler)
		{
			lock (s_accounts)
				return handler();
		}

		static string Q(ServiceServer.Request r, string key)
		{
			string value;
			return r.Query.TryGetValue(key, out value) && value != null ? value : "";
		}

		static Dictionary<string, object> Success(object data)
		{
			return ServiceServer.Answer(1, "success", data);
		}

		static Dictionary<string, object> Fail(int code, string msg)
		{
			return ServiceServer.Answer(code, msg, null);
		}

		static Account ByToken(string token)
		{
			return token.Length == 0 ? null : s_accounts.Values.FirstOrDefault(a => a.Token == token);
		}

		static string Mask(string phone)
		{
			return phone.Length == 11 ? phone.Substring(0, 3) + "****" + phone.Substring(7) : phone;
		}

		static object SendCaptcha(string phone)
		{
			if (phone.Length != 11 || !phone.All(char.IsDigit))
				return Fail(40100, "invalid phone number");
			s_captchas[phone] = s_random.Next(0, 1000000).ToString("D6");
			return Success(new Dictionary<string, object> { { "fuzzyMobile", Mask(phone) } });
		}

		/// <summary>A code is good once, for the phone it was sent to.</summary>
		static bool UseCaptcha(string phone, string captcha)
		{
			string sent;
			if (captcha.Length == 0 || !s_captchas.TryGetValue(phone ?? "", out sent) || sent != captcha)
				return false;
			s_captchas.Remove(phone);
			return true;
		}

		static object LoggedIn(Account account)
		{
			// A new session (hex) for each login.
			account.Token = Guid.NewGuid().ToString("N");
			return Success(Data(account));
		}

		static Dictionary<string, object> Data(Account account)
		{
			return new Dictionary<string, object>
			{
				{ "passportId", account.PassportId },
				{ "uid", "ps_" + account.PassportId },
				{ "token", account.Token },
				{ "accountType", "phone" },
				{ "fuzzyMobile", Mask(account.Phone) },
				{ "hasBindedPhone", true },
				{ "certification", account.Certification },
			};
		}

		/// <summary>A real-name check: an 18-character ID number with its check character (ISO 7064 mod 11-2); adult from its birth date.</summary>
		static object VerifyCardId(string name, string id, Account account)
		{
			const string check = "10X98765432";
			int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
			DateTime birth;
			if (name.Length == 0 || id.Length != 18 || !id.Substring(0, 17).All(char.IsDigit)
				|| check[id.Take(17).Select((c, i) => (c - '0') * weights[i]).Sum() % 11] != char.ToUpperInvariant(id[17])
				|| !DateTime.TryParseExact(id.Substring(6, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out birth))
				return Fail(100002, "name or ID number not valid");
			bool adult = birth.AddYears(18) <= DateTime.Today;
			if (account != null)
				account.Certification = adult ? "ADULT" : "MINOR";
			return Success(new Dictionary<string, object> { { "status", adult ? 1 : 0 }, { "certification", adult ? "ADULT" : "MINOR" } });
		}
	}
}
