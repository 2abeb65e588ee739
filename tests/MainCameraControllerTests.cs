/*
 * Steps a camera rig controller frame by frame and checks following, focusing, floor clamping,
 * punch and shake against positions worked out by hand. Rig parents the main camera under a fresh
 * object. The controller moves and turns that object, while the floor drop and shake land in the
 * camera's local position. Fifteen frames make a quarter second, so 60 frames make one second of
 * controller time.
 */
using SimpleFramework;
using UnityEngine;
using Xunit;

public class MainCameraControllerTests : EngineTest
{
    MainCameraController Rig(out Camera cam)
    {
        GameObject rig = new GameObject("rig");
        cam = MainCamera().GetComponent<Camera>();
        // Passing false keeps the camera's local position rather than its world position, so any
        // later local offset comes from the controller.
        cam.transform.SetParent(rig.transform, false);
        MainCameraController ctrl = rig.AddComponent<MainCameraController>();
        ctrl._mainCamera = cam;
        return ctrl;
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Compares by distance with a 1e-3 tolerance, because the positions come from float steps.
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void FollowsAndFocusesItsTargetSmoothlyOrAtOnce()
    {
        Camera cam;
        MainCameraController ctrl = Rig(out cam);
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(0f, 0f, 10f);
        ctrl.SetFocusDistance(new Vector3(0f, 5f, -10f));
        ctrl.SetFocusTarget(target);
        // The target position is the target plus the focus distance, (0,0,10) + (0,5,-10) =
        // (0,5,0), and it is ready before any frame runs.
        Near(new Vector3(0f, 5f, 0f), ctrl.GetTargetPosition());
        // MoveTowards at 10 units a second covers 2.5 of the 5 in a quarter second.
        Host.RunFrames(15);
        Near(new Vector3(0f, 2.5f, 0f), ctrl.transform.position);
        Host.RunFrames(60);
        // The 75 frames are well past the 0.5 s the move needs, and the rig then faces (0,0,10) -
        // (0,5,0).
        Near(new Vector3(0f, 5f, 0f), ctrl.transform.position);
        Near(new Vector3(0f, -5f, 10f).normalized, ctrl.transform.forward);

        // Lerp covers a sixth of the gap each frame at speed 10.
        ctrl.SetLerpMove(true);
        target.position = new Vector3(6f, 0f, 10f);
        Host.RunFrames(1);
        Near(new Vector3(1f, 5f, 0f), ctrl.transform.position);

        // Unsmoothed, the rig snaps to the scaled distance and looks at the focus at once.
        ctrl.SetSmoothMove(false);
        ctrl.SetSmoothRotate(false);
        ctrl.SetDistanceScale(2f);
        // These setters act without a frame: (6,0,10) + 2 × (0,5,-10) = (6,10,-10).
        Near(new Vector3(6f, 10f, -10f), ctrl.transform.position);
        Near(new Vector3(0f, -10f, 20f).normalized, ctrl.transform.forward);

        ctrl.SetFreeControl(true);
        target.position = Vector3.zero;
        Host.RunFrames(2);
        // With free control on, moving the target leaves the focus at the target's last position.
        Near(new Vector3(6f, 0f, 10f), ctrl.GetFocusPosition());

        ctrl.SetFieldOfView(120f);
        // Field of view is clamped to the range 20 to 90 on set.
        Assert.Equal(90f, ctrl.GetFieldOfView());
        ctrl.SetFieldOfView(5f);
        Assert.Equal(20f, cam.fieldOfView);
    }

    [Fact]
    public void CameraDropsToTheFloorLineWhileTheRigIsBelowTheFloorAndReturnsAfter()
    {
        Camera cam;
        MainCameraController ctrl = Rig(out cam);
        ctrl.SetAutoMove(false);
        ctrl.transform.position = new Vector3(0f, -1f, 0f);
        ctrl._bottomTrans = new GameObject("floor").transform;
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(0f, 2f, 3f);
        ctrl.SetFocusDistance(Vector3.zero);
        ctrl.SetFocusTarget(target);
        // Along the line from focus (y 2) to rig (y -1) the floor height 0.6 lies 1.4/3 of the way.
        Near(new Vector3(0f, 0.6f, 3f - 3f * 1.4f / 3f), cam.transform.position);
        Assert.True(ctrl._needAdjustCameraPos);

        ctrl.transform.position = new Vector3(0f, 4f, 0f);
        ctrl.SetFocusPosition(target.position);
        // Once the rig is above the floor, the next focus update resets the camera's offset and
        // clears the flag.
        Assert.Equal(Vector3.zero, cam.transform.localPosition);
        Assert.False(ctrl._needAdjustCameraPos);
    }

    [Fact]
    public void PunchReturnsToRestAndShakeDecaysUntilEnded()
    {
        Camera cam;
        MainCameraController ctrl = Rig(out cam);
        ctrl.SetAutoMove(false);
        ctrl.SetAutoRotate(false);
        ctrl.BeginPunch(new Vector3(1f, 0f, 0f), 0.5f);
        Host.RunFrames(2);
        Assert.True(cam.transform.localPosition.x > 0f);
        Host.RunFrames(30);
        Near(Vector3.zero, cam.transform.localPosition);

        ctrl.BeginShake(1f, 2f, 0f, 1f, 1f);
        Host.RunFrames(1);
        Near(new Vector3(1f, 2f, 0f), cam.transform.localPosition);
        // One second in, cos(2*pi) * e^-1.
        Host.RunFrames(60);
        Near(new Vector3(1f, 2f, 0f) * Mathf.Exp(-1f), cam.transform.localPosition);
        ctrl.EndShake();
        Host.RunFrames(5);
        // After EndShake the offset stays at its last value instead of decaying further.
        Near(new Vector3(1f, 2f, 0f) * Mathf.Exp(-1f), cam.transform.localPosition);
    }
}
