-- The channel tests' Lua: the callbacks ChannelModule hands on, kept in order, and the calls a game makes.
ChannelLog = {}
ChannelCallback = {}
for _, name in ipairs({ "OnChannelInitResult", "OnLoginSuccess", "OnLoginFail", "OnLoginCancel", "OnLogoutFinish",
		"OnPaySuccess", "OnPayFail", "OnPayCancel", "OnPayOthers", "OnPayProgress", "onExchangeGiftCodeFinish" }) do
	ChannelCallback[name] = function(...)
		ChannelLog[#ChannelLog + 1] = { name = name, args = { ... } }
	end
end

Channel = {}

-- The arguments of the last callback of that name after the n-th entry, or nil.
function Channel.Last(name, after)
	for i = #ChannelLog, (after or 0) + 1, -1 do
		if ChannelLog[i].name == name then
			return table.unpack(ChannelLog[i].args)
		end
	end
end

function Channel.Count()
	return #ChannelLog
end

-- As a game does: the login starts once the channel's init has succeeded.
function Channel.InitAndLogin()
	Channel.loginAfterInit = true
	CS.ChannelModule.Init()
end

local record = ChannelCallback.OnChannelInitResult
ChannelCallback.OnChannelInitResult = function(result)
	record(result)
	if result and Channel.loginAfterInit then
		Channel.loginAfterInit = false
		CS.ChannelModule.Login("")
	end
end

function Channel.Pay(gameTradeNo)
	CS.ChannelModule.SetRoleInfo(CS.ChannelModule._UID, 7, 12, 3, 4, "Hero", "S3", 1, 2, "Guild")
	CS.ChannelModule.Pay(CS.ChannelModule._UID, "p1", "Gems", "60 gems", "gem", 100, 1, 600, 600, "gem", "7", "Hero", 12,
		2, "3", "4", "Guild", "0", "", gameTradeNo, "", "")
end
