/*
 * Shows a blurred capture in a RawImage, using a reused temporary texture as the BlurNewF4 output.
 * SnapShot allocates the texture, enables the UI camera's Volume and registers the blur with
 * Features. Update keeps the blur registered for two frames. It then removes the blur, reports the
 * end to UIBaseViews and, on a MainCamera-tagged camera, calls the Lua close callback. The texture
 * outlives the blur and is freed only by DelSnapShotImg or OnDestroy.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using SrpEngine;
using SrpEngine.WebGL;

[RequireComponent(typeof(Camera))]
public class UICameraSnapshotF4 : MonoBehaviour
{
    /// <summary>
    /// When true, EnableBlurF4 points RenderTarget's override intermediate at blurTexture. Setting
    /// it false through the setter resets that override at once.
    /// </summary>
    bool isUseOverrideIntermediate = true;
    [SerializeField, Range(0, 3)] private float gaussianMaxRadius = 1.5f;
    [SerializeField, Range(0, 5)] private int iteration = 1;
    [SerializeField] private RtDimensionSize rtSise = RtDimensionSize.rdsDiv_8;

    int nextStopRender;     // 在关闭快照的前一帧，执行更新一次快照
    Camera camera;

    BlurNewF4 blur;
    RenderTexture blurTexture;
    private bool enableBlur;

    private LuaFunction tryCloseMainCamera;
    Volume uiVolume;
    Volume sceneVolume;

    void Awake()
    {
        this.camera = this.GetComponent<Camera>();
        this.blur = new BlurNewF4(this.camera.tag);
        this.blur.SetValueAll(this.gaussianMaxRadius, this.iteration);

        // The Volume is found by scene path and stays null if that object is missing; every use is
        // null-checked.
        var uiRoot = GameObject.Find("GameRoot/UICamera");
        if (null != uiRoot) 
        {
            uiVolume = uiRoot.GetComponent<Volume>();
        }
        sceneVolume = GetComponent<Volume>();

        if (camera.CompareTag("MainCamera"))
        {
            UIBaseViews.SetSnapShotMainCamera(camera);
        }
        var snapShotObj = GameObject.Find("GameRoot/UILayer/SnapShotBackground");
        if(null != snapShotObj)
        {
            UIBaseViews.SetSnapShotBackground(snapShotObj.GetComponent<RawImage>());
        }
    }

    public void SetCloseMainCameraFunc(LuaFunction tryCloseMainCamera) => this.tryCloseMainCamera = tryCloseMainCamera;
    public void SetIsUseOverrideIntermediate(bool isUseOverrideIntermediate)
    {
        this.isUseOverrideIntermediate = isUseOverrideIntermediate;
        if (!isUseOverrideIntermediate)
        {
            RenderTarget.Instance.SetOverrideIntermediate();
            blur?.SetIsUseOverrideIntermediate(false);
        }
    }

    /// <summary>
    /// blur is created in Awake, so inspector edits made before then are skipped by the null check.
    /// </summary>
    private void OnValidate()
    {
        this.blur?.SetValueAll(this.gaussianMaxRadius, this.iteration);
    }

    public void SnapShot(RawImage blurRT)
    {
        // The size is read from rtSise only when the texture is first allocated. Later snapshots
        // reuse it, so a new rtSise applies only after DelSnapShotImg releases it.
        if (this.blurTexture == null)
        {
            SrpEngine.RenderTextures.GetRenderTextureSize(this.rtSise, out var width, out var height);
            this.blurTexture = SrpEngine.RenderTextures.GetTemporary (width, height, 16 );
        }
        if (null != uiVolume)
            uiVolume.enabled = true;
        this.EnableBlurF4();
        blurRT.texture = this.blurTexture;
        UIBaseViews.OnSnapShotStart(blurRT);
    }

    public void DelSnapShotImg()
    {
        if (null != this.blurTexture)
        {
            SrpEngine.RenderTextures.ReleaseTemporary(blurTexture);
            this.blurTexture = null;
        }
    }

    private void OnDisable()
    {
        TryRemoveBlurF4();
        if (null != uiVolume)
            uiVolume.enabled = false;
    }

    void Update()
    {
        if (this.enableBlur && this.camera != null)
        {
            this.nextStopRender++;

            // Example: after SnapShot, the first Update raises the counter to 1 and the blur
            // stays. The second raises it to 2, removes the blur and resets the counter to 0.
            if (this.nextStopRender == 2)
            {
                this.TryRemoveBlurF4();
                this.enableBlur = false;
                this.nextStopRender = 0;
                UIBaseViews.OnSnapShotEnd();
                if (camera.CompareTag("MainCamera"))
                { 
                    TryCloseMainCamera();
                }
            }
        }
    }

    void TryCloseMainCamera()
    {
        if (this.tryCloseMainCamera != null)
        {
            this.tryCloseMainCamera.Call();
        }
    }

    void EnableBlurF4()
    {
        // Prevents registering the same blur twice; a repeated SnapShot while active only rebinds
        // the RawImage and does not restart the count.
        if (!this.enableBlur)
        {
            if(isUseOverrideIntermediate)
            {
                RenderTarget.Instance.SetOverrideIntermediate(this.blurTexture);
            }
            blur.SetIsUseOverrideIntermediate(isUseOverrideIntermediate);
            this.blur.SetOverrideDestRt(this.blurTexture, rtSise);
            Features.Instance.AddFeature(this.blur, CameraTagFlag.UI, PassEvent.BeforeRenderingTransparents);
            this.enableBlur = true;
        }
    }

    void TryRemoveBlurF4()
    {
        // Also called from OnDisable and OnDestroy; the flag keeps removal from running when
        // nothing was added.
        if (this.enableBlur)
        {
            RenderTarget.Instance.SetOverrideIntermediate();
            this.blur.SetIsUseOverrideIntermediate(false);
            this.enableBlur = false;
            Features.Instance.RemoveFeature(this.blur);
        }
    }

    private void OnDestroy()
    {
        this.TryRemoveBlurF4();
        DelSnapShotImg();
        if (null != uiVolume)
            uiVolume.enabled = false;
    }

    public void SetSceneVolumeEnable(bool value)
    {
        if (this.sceneVolume == null)
        {
            return;
        }
        this.sceneVolume.enabled = value;
    }
}
