-- Entry script: GameRoot calls Main once, Update every frame and OnGameStop on exit.
local frames = 0

function Main()
    print("package version: " .. GameRoot.GetPackageVersion())
    -- A GameObject with a MoveableObject component, walked to (4, 0, 3) over the next frames.
    local go = UnityEngine.GameObject.New("Mover")
    local mover = go:AddComponent(MoveableObject)
    mover:SetMoveCallback(System.Action_int(function(state)
        local p = go.transform.position
        print(string.format("mover arrived at (%.1f, %.1f, %.1f)", p.x, p.y, p.z))
    end))
    mover:MoveTo(4, 0, 3, 5)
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
