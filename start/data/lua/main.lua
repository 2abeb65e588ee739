-- The start's entry script: GameManager runs this file and calls Main.

-- Called by the native memory warning and before ObjectTraceManager's snapshots.
GameManager = {
	OnMemoryWarning = function()
		collectgarbage()
	end,
}

function Main()
	print("Main: " .. _VERSION)
	-- EffectCamera is bound on first use, through the unknown-global hook.
	print("bound class: " .. tostring(EffectCamera.GetClassType()))
	local ok, err = pcall(EffectCamera.New)
	print("EffectCamera.New: " .. tostring(err))
end
