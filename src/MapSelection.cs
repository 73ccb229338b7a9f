/*
 * Switches between four map panels on a selection screen and keeps the choice in the "counter"
 * PlayerPrefs key. The Map1 to Map4 handlers save that key, set the matching isMap flag and show
 * the panel at once. Update then reads the key every frame to keep the title, panel and button
 * highlight in line with it, which also restores the last choice when the screen opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapSelection : MonoBehaviour 
{
	public Color highlighted;
	public Color normal;
	public Image  Map1_Button;
	public  Image Map2_Button;
	 public Image Map3_Button;
	public Image Map4_Button;
	public Text Map_tite;

	public GameObject Map_1;
	public GameObject Map_2;
	public GameObject Map_3;
	public GameObject Map_4;

	public  bool isMap1;
	public bool isMap2;
	public bool isMap3;
	public bool isMap4;

	/// <summary>
	/// Written only by the Map handlers; Update reads the saved key, not this field.
	/// </summary>
	public int counter;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With the key unset GetInt returns 0, and for any value outside 1 to 4 no panel is
		// toggled, the title keeps its text and all four buttons get the normal color.
		if (PlayerPrefs.GetInt ("counter") == 1) 
		{
			// Update clears the other flags but never sets isMap1 itself, so after a restore from
			// the saved key all four flags can be false until Map1 runs.
			isMap2 = false;isMap3 = false;isMap4 = false;
			Map_tite.text = "MAP 1";
			Map_1.SetActive (true);
			Map_2.SetActive (false);
			Map_3.SetActive (false);
			Map_4.SetActive (false);
			Map1_Button.color = highlighted;
		} else 
		{
			Map1_Button.color = normal;
		}
		
		if (PlayerPrefs.GetInt ("counter") == 2) 
		{
			isMap1 = false;isMap3 = false;isMap4 = false;
			Map_tite.text = "MAP 2";
			Map_1.SetActive (false);
			Map_2.SetActive (true);
			Map_3.SetActive (false);
			Map_4.SetActive (false);
			Map2_Button.color = highlighted;
		} else 
		{
			Map2_Button.color = normal;
		}
		if (PlayerPrefs.GetInt ("counter") == 3) 
		{
			isMap2 = false;isMap1 = false;  isMap4 = false;
			Map_tite.text = "MAP 3";
			Map_1.SetActive (false);
			Map_2.SetActive (false);
			Map_3.SetActive (true);
			Map_4.SetActive (false);
			Map3_Button.color = highlighted;
		} else 
		{
			Map3_Button.color = normal;
		}
		
		if (PlayerPrefs.GetInt ("counter") == 4) 
		{
			isMap2 = false;isMap3 = false;isMap1 = false;
			Map_tite.text = "MAP 4";
			Map_1.SetActive (false);
			Map_2.SetActive (false);
			Map_3.SetActive (false);
			Map_4.SetActive (true);
			Map4_Button.color = highlighted;
		} else 
		{
			Map4_Button.color = normal;
		}


	}
	public void Map1()
	{
		counter = 1;
		PlayerPrefs.SetInt ("counter",counter);
		// Save writes the preference to disk at once so the choice survives a restart; the button
		// highlight follows on the next Update.
		PlayerPrefs.Save ();
		isMap2 = false; isMap3 = false; isMap4 = false;

		isMap1 = true;
		Map_tite.text = "MAP 1";
		Map_1.SetActive (true);
		Map_2.SetActive (false);
		Map_3.SetActive (false);
		Map_4.SetActive (false);
	}
	public void Map2()
	{
		counter = 2;
		PlayerPrefs.SetInt ("counter",counter);
		PlayerPrefs.Save ();
		isMap1 = false; isMap3 = false; isMap4 = false;

		isMap2 = true;
		Map_tite.text = "MAP 2";
		Map_1.SetActive (false);
		Map_2.SetActive (true);
		Map_3.SetActive (false);
		Map_4.SetActive (false);
	}
	public void Map3()
	{
		counter = 3;
		PlayerPrefs.SetInt ("counter",counter);
		PlayerPrefs.Save ();
		isMap2 = false; isMap1 = false; isMap4 = false;
		isMap3 = true;
		Map_tite.text = "MAP 3";
		Map_1.SetActive (false);
		Map_2.SetActive (false);
		Map_3.SetActive (true);
		Map_4.SetActive (false);
	}
	public void Map4()
	{
		counter = 4;
		PlayerPrefs.SetInt ("counter",counter);
		PlayerPrefs.Save ();
		isMap2 = false; isMap3= false; isMap1 = false;
		
		isMap4= true;
		Map_tite.text = "MAP 4";
		Map_1.SetActive (false);
		Map_2.SetActive (false);
		Map_3.SetActive (false);
		Map_4.SetActive (true);
	}
}
