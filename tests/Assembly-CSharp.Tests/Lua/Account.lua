-- The account tests' Lua: the game opens the passport windows by their prefab path; results come back through ChannelCallback (Channel.lua).
require 'Channel'

Account = {}

function Account.Open(path, data)
	return CS.RalmeRel.UIManager.view:OnShowView(path, data)
end

-- The SMS login window for a phone: it asks the server for a code at once.
function Account.OpenSmsLogin(phone)
	local data = CS.RalmeRel.SmsLoginData()
	data.passportId = phone
	return Account.Open("Passport/SmsLoginWindow", data)
end
