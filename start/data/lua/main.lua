-- The start's entry script: GameManager runs this file and calls Main.

-- Called by the native memory warning and before ObjectTraceManager's snapshots.
GameManager = {
	OnMemoryWarning = function()
		collectgarbage()
	end,
}

-- The panel Main makes: its LuaBehaviour calls the table named as the copy of the prefab
-- "WelcomePanelStructure" without "Structure", and puts its transform and gameObject in it.
WelcomePanel = {}

function WelcomePanel.Awake(go)
	print("WelcomePanel.Awake: " .. go.name .. " under " .. go.transform.parent.name)
end

function WelcomePanel.Start()
	local label = WelcomePanel.transform:Find("BtnOk/Label")
	print("WelcomePanel.Start: found " .. label.name .. " of " .. label.parent.name)
	WelcomePanel.gameObject:GetComponent("LuaBehaviour"):AddClick("BtnOk", function(go)
		print("clicked " .. go.name)
	end)
end

function Main()
	print("Main: " .. _VERSION)
	-- Types are bound on first use: LuaBinder registers their Wraps when a script names them.
	print("made " .. tostring(UnityEngine.GameObject.New()))
	print("bound class: " .. tostring(EffectCamera.GetClassType()))
	local ok, err = pcall(EffectCamera.New)
	print("EffectCamera.New: " .. tostring(err))
	-- The panel's prefab is in the bundle "ui/welcome", unpacked from the compressed package.
	SimpleFramework.LuaHelper.GetPanelManager():CreatePanel("ui/welcome", "WelcomePanelStructure", function(go)
		print("made panel " .. go.name)
	end)
end
