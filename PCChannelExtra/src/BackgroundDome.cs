/*
 * Draws a dome mesh as the render pipeline's override skybox while the component is enabled.
 * OnEnable registers it with Features, then builds the mesh and material and pushes texture and
 * MainTexST onto the material. OnValidate repeats that setup when inspector values change. Draw
 * records one DrawMesh into a pooled command buffer and returns false until the mesh, material and
 * texture all exist. OnDisable unregisters the component and destroys the material.
 */
using UnityEngine;
using UnityEngine.Rendering;
using SrpEngine;

[ExecuteInEditMode]
public class BackgroundDome : MonoBehaviour,ISkybox
{
    public GameObject SkyDome;
    
    public Shader Shader;

    public Texture2D texture;

    [Range(0, 31)] public int DrawLayer;

    public Texture2D preTexture;

    //默认天空盒
    private Texture2D showTexture;
    
    //场景目前的天空盒
    private Texture2D curTexture;
    /// <summary>
    /// Scale (1,1) and offset (0,0) by default; written to _MainTex_ST when the material is created
    /// and on every UpdateMaterial.
    /// </summary>
    public Vector4 MainTexST = new Vector4(1.0f,1.0f,0.0f,0.0f);
    private Mesh mesh;
    private Material material;

    void Awake()
    {
        // Keeps the inspector texture as it was at Awake; later ChangeTexture calls do not touch
        // showTexture.
        showTexture = texture;
    }
    
    void OnValidate()
    {
        // A disabled component builds nothing here; OnEnable does the setup once it is enabled.
        if (!enabled)
            return;
        
        TryInitMesh();

        TryInitMaterial();

        UpdateMaterial();
    }

    public void ChangeSceneAtmosphere(Color fogColor, float fogStatDis, float fogEndDis,bool isChangeSky = true)
    {
        if( preTexture == null)
            return;
        curTexture = (isChangeSky ? preTexture : curTexture);
    }
    
    public void RecoverSceneAtmosphere()
    {
        if(curTexture == null)
            return;
        curTexture = showTexture;
    }

    public void ChangeMesh(Mesh mesh)
    {
        this.mesh = mesh;
        // The 2e9 cube around the origin keeps culling from dropping the dome; this changes the
        // Mesh object that was passed in.
        mesh.bounds = new Bounds(Vector3.zero, Vector3.one * 2000000000.0f);
    }

    public void ChangeTexture(Texture2D texture)
    {
        this.texture = texture;
        // Does nothing if the material is not built yet, but TryInitMaterial reads the current
        // texture when it builds it.
        UpdateMaterial();
    }
    void OnEnable()
    {
        // Registered before the mesh and material exist, so Draw may return false until they do.
        Features.Instance.SetOverrideSkybox(this);

        TryInitMesh();

        TryInitMaterial();

        UpdateMaterial();
    }

    void OnDisable()
    {
        Features.Instance.SetOverrideSkybox(null);

        // The material is marked DontSave, so it must be destroyed here; Unity's null check then
        // reports it as missing and the next OnEnable builds a new one.
        if(null != material)
            DestroyImmediate(material);
    }

    private void TryInitMesh()
    {
        // A mesh set through ChangeMesh wins; SkyDome is read only when no mesh is set, and any
        // missing link leaves mesh null.
        if (null == mesh)
        {
            if (SkyDome == null)
            {
                return;
            }
            var meshFilter = SkyDome.GetComponent<MeshFilter>();
            if (meshFilter == null)
            {
                return;
            }

            if (meshFilter.sharedMesh==null)
            {
                return;
            }

            

            mesh = meshFilter.sharedMesh;
            // This edits the shared mesh asset, so every MeshFilter using it gets the enlarged
            // bounds.
            mesh.bounds = new Bounds(Vector3.zero, Vector3.one * 2000000000.0f);
        }
    }
    
    private void TryInitMaterial()
    {
        if (null == material)
        {
            material = new Material(Shader);
            material.hideFlags = HideFlags.DontSave;
            material.SetVector("_MainTex_ST", MainTexST);
            RenderPipelineUtil.TryUseEditorShaderInEditorAbMode(material);
            material.mainTexture = texture;
        }
    }

    public Material GetMaterial()
    {
        // The implicit bool is false for a destroyed material as well as a null one, so either
        // case is rebuilt.
        if (!material)
            TryInitMaterial();
        return material;
    }

    private bool UpdateMaterial()
    {
        if (!material)
            return false;

        material.mainTexture = texture;
        material.SetVector("_MainTex_ST", MainTexST);
        return true;
    }

    public bool Draw(PipelineContext pipelineContext)
    {
        if (null == material || null == mesh || null == texture)
            return false;

        var cmd = CommandBufferPool.Get("DrawSkybox");
        // The identity matrix draws the mesh in its own coordinates at the world origin, ignoring
        // SkyDome's transform.
        cmd.DrawMesh(mesh, Matrix4x4.identity, material);
        pipelineContext.context.ExecuteCommandBuffer(cmd);
        CommandBufferPool.Release(cmd);
        return true;
    }
}
