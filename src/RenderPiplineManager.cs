/*
 * Switches the project's render pipeline asset to suit the scene being shown, and LevelControll
 * calls ChangeRenderer on each scene switch. The component is a persistent singleton registered in
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

using Object = UnityEngine.Object;



public class RenderPiplineManager : MonoBehaviour
{
	#region Own Approach
	/// <summary>
	/// The list must hold at least eight assets, in the index order that ChangeRenderer uses, 0 to
	/// 7.
	/// </summary>
	public List<RenderPipelineAsset> RenderPipline = new List<RenderPipelineAsset>();
	public int SelPipeline = 0;
	public static RenderPiplineManager instance;

    // Use this for initialization
    void Start () {
		instance = this;		
        DontDestroyOnLoad(gameObject);
	}


	/// <summary>
	/// Several scenes share one asset, for example Trainigsplatz, Torschau and Spieltagsschau all
	/// map to index 2. A value with no case keeps the previous SelPipeline.
	/// </summary>
	public void ChangeRenderer(Enums.LevelScenes welcher)	
	{		
		switch(welcher)
        {
		case Enums.LevelScenes.Nichts:
		case Enums.LevelScenes.BueroStart:
		case Enums.LevelScenes.Buero:
			SelPipeline = 0;
			break;
		case Enums.LevelScenes.Wohnzimmer:
		case Enums.LevelScenes.Garage:	
			SelPipeline = 1;
			break;		
		case Enums.LevelScenes.Trainigsplatz:		
		case Enums.LevelScenes.Torschau:
		case Enums.LevelScenes.Spieltagsschau:				
			SelPipeline = 2;
			break;		
		case Enums.LevelScenes.Stadion:			
			SelPipeline = 3;
			break;	
		case Enums.LevelScenes.Umkleide:	
			SelPipeline = 4;
			break;	
		case Enums.LevelScenes.Casino:
			SelPipeline = 5;
			break;	
		case Enums.LevelScenes.Spielengine:
			SelPipeline = 6;
			break;	
		case Enums.LevelScenes.Preisverleihung:
			SelPipeline = 7;
			break;
		}		
		// The list is read through the static instance, so the object registered in Start decides
		// which assets are used.
		GraphicsSettings.renderPipelineAsset = instance.RenderPipline[SelPipeline];
		DisplayCurrentRenderPipeline();
	}

	/// <summary>
	/// Writes to the console when the currently active render pipeline is the
	/// Built-in Render Pipeline.
	/// </summary>
	void DisplayCurrentRenderPipeline()
	{
		// A null currentRenderPipeline means the built-in pipeline is active.
		if (GraphicsSettings.currentRenderPipeline == null)
			Debug.Log("The active render pipeline is the Built-in Render Pipeline");
			
	}
	#endregion                                  
}
