-- The start's entry script: GameManager runs this file and calls Main.

-- Called by the native memory warning and before ObjectTraceManager's snapshots.
GameManager = {
	OnMemoryWarning = function()
		collectgarbage()
	end,
}

function Main()
	print("Main: " .. _VERSION)
	-- Types are bound on first use: LuaBinder registers their Wraps when a script names them.
	print("made " .. tostring(UnityEngine.GameObject.New()))
	print("bound class: " .. tostring(EffectCamera.GetClassType()))
	local ok, err = pcall(EffectCamera.New)
	print("EffectCamera.New: " .. tostring(err))
end
