/*
 * Captures a Renderer's or Canvas's sorting values and a render queue at Start, so they can be
 * edited through the public fields. While needSet is true, Update writes order and renderQueue
 * back every frame. OnDisable restores the render queue captured at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SortingOrderCheck : MonoBehaviour 
{
	public int InstanceID;
	public bool	needSet = false;
	public bool forceRenderingOff;
	 
	public int renderQueue = -1;
	private int orginalQueue = -1;

	public int order = -1;

	public int layer = -1;
	public string layerName = "";
	
	Renderer thisRenderer;

	Canvas canvas;

	void Start()
	{
		thisRenderer = GetComponent<Renderer>();
		canvas = GetComponent<Canvas>();

		if (thisRenderer != null)
		{
			order = thisRenderer.sortingOrder;
			layer = thisRenderer.sortingLayerID;
			layerName = thisRenderer.sortingLayerName;

			Material material = thisRenderer.material;
			forceRenderingOff = thisRenderer.forceRenderingOff;

			if (material)
			{
				renderQueue = material.renderQueue;
				orginalQueue = material.renderQueue;
			}
		}
		else if (canvas != null)
		{
			order = canvas.sortingOrder;
			layer = canvas.sortingLayerID;
			layerName = canvas.sortingLayerName;
		}

		// Without a Renderer, the queue comes from a UI Graphic's material; if there is no Graphic
		// either, both queue fields stay -1.
		if (thisRenderer == null)
		{
			Graphic g = GetComponent<Graphic>();

			if (g)
			{
				renderQueue = g.material.renderQueue;
				orginalQueue = g.material.renderQueue;
			}
		}

		InstanceID = gameObject.GetInstanceID();
	}

	void Update () 
	{
		// Nothing is written back until needSet is set, so edits to the fields take effect only on
		// request.
		if (!needSet)
			return;

		if (thisRenderer != null)
		{
			thisRenderer.sortingOrder = order;

			Material material = thisRenderer.material;

			if (material)
			{
				material.renderQueue = renderQueue;
			}
		}
		else if (canvas != null)
		{
			canvas.sortingOrder = order;
		}

		// Unlike Start, the Graphic is updated even when a Renderer exists.
		Graphic graph = GetComponent<Graphic>();

		if (graph)
		{
			graph.material.renderQueue = renderQueue;
		}

	}

	void OnDisable()
	{
		if (thisRenderer != null)
		{
			thisRenderer.sortingOrder = order;
			Material material = thisRenderer.material;

			if (material)
			{
				material.renderQueue = orginalQueue;
			}
		}

		Graphic graph = GetComponent<Graphic>();
		if (graph)
		{
			graph.material.renderQueue = orginalQueue;
		}
	}
}
