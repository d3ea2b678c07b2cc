-- The channel windows' tests' Lua: the calls a game makes to open the SDK's windows.
ChannelWindows = {}

-- A presenter with no window yet fetches the first login code and opens the window with it.
function ChannelWindows.QrLogin()
	CS.ZALRARIX.QrCodeLoginPresenter():FetchQrLoginCode()
end

function ChannelWindows.Show(name, data)
	CS.ZALRARIX.WinManager.Instance:ShowUI(name, data)
end
