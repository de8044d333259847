-- Entry script: GameRoot calls Main once, Update every frame and OnGameStop on exit.
local frames = 0

function Main()
    print("package version: " .. GameRoot.GetPackageVersion())
    -- GetFPSSampler adds the FPSSampler component to the GameRoot object.
    local sampler = GameRoot.Instance:GetFPSSampler()
    sampler.FPSEvent = sampler.FPSEvent + System.Action_int(function(fps) print("fps: " .. fps) end)
    -- The scheduler creates its runner GameObject for the first listener.
    Scheduler.AddFrameListener(System.Action(function() frames = frames + 1 end))
end

function Update(deltaTime)
    if frames == 120 then
        print("quitting after " .. frames .. " frames")
        DeviceTool.Quit()
    end
end

function OnGameStop()
    print("game stopped")
end
