-- What the UI tests' scripts share: a test's overlay canvas (1280x720; a child at (x, y) from the
-- centre is at screen (640 + x, 360 + y)), and a log that what reaches Lua writes and the test takes.
local UnityEngine = CS.UnityEngine

return function(ns)
    ns.log = {}

    function ns.Log(text)
        table.insert(ns.log, text)
    end

    function ns.Take()
        local text = table.concat(ns.log, " ")
        ns.log = {}
        return text
    end

    function ns.Canvas(name)
        local go = UnityEngine.GameObject(name)
        go:AddComponent(typeof(UnityEngine.Canvas))
        ns.canvas = go
        return go
    end

    function ns.Destroy()
        UnityEngine.Object.Destroy(ns.canvas)
        ns.canvas = nil
        ns.log = {}
    end

    return ns
end
