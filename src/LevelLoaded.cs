/*
 * Scene-root component that becomes the static instance each time it is enabled and switches on
 * its listed objects. On Start it makes its own scene the active one through LevelControll and
 * deactivates the others. When LevelControll.Vorladen is not set, it first resets Main_Grafik's
 * status and asks the render pipeline manager, if present, to switch renderer.
 */
using UnityEngine;

public class LevelLoaded : MonoBehaviour
{
	public Enums.LevelScenes RendererNr;

	public GameObject[] Objects = new GameObject[0];

	public GameObject Content;

	public GameObject LContent;

	public static LevelLoaded instance;

	private void Awake()
	{
		if (RendererNr == Enums.LevelScenes.Garage)
		{
			Grafik_MouseHandler.RenderCamGarage = Content;
		}
	}

	private void OnEnable()
	{
		instance = this;
		AktiviereObjekte();
	}

	private void Start()
	{
		if (LevelControll.Vorladen)
		{
			LevelControll.GetInstance().AlleSzenenDeativierenAusser(RendererNr, false);
			LevelControll.GetInstance().SzeneAktivSetzen(RendererNr);
		}
		else
		{
			LoadingFertig();
		}
	}

	private void LoadingFertig()
	{
		Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
		LevelControll.GetInstance().AlleSzenenDeativierenAusser(RendererNr, false);
		if (RenderPiplineManager.instance != null)
		{
			RenderPiplineManager.instance.ChangeRenderer(RendererNr);
		}
		LevelControll.GetInstance().SzeneAktivSetzen(RendererNr);
	}

	/// <summary>
	/// Acts on the most recently enabled instance and skips null entries; it throws if no instance
	/// has been enabled yet.
	/// </summary>
	public static void AktiviereObjekte()
	{
		for (int i = 0; i < instance.Objects.Length; i++)
		{
			if (instance.Objects[i] != null)
			{
				instance.Objects[i].SetActive(value: true);
			}
		}
	}

	public static void DeaktiviereObjekte()
	{
		for (int i = 0; i < instance.Objects.Length; i++)
		{
			if (instance.Objects[i] != null)
			{
				instance.Objects[i].SetActive(value: false);
			}
		}
	}
}
