/*
 * Drives a sideways-scrolling world picker on an NGUI panel. Each frame it reads the panel's
 * clip-range x and finds the one band that x falls in. It grows that band's world object toward
 * 1.5 scale, eases the other six back to 1.0, and raises only that world's flag. The arrow
 * handlers read the same x and write a new SpringPanel target, so the panel glides toward a
 * neighbouring band, which Update then picks up. Each world handler acts only while its own flag
 * is up, saves the world name and reset values in PlayerPrefs, then swaps this object for the
 * level HUD; Escape swaps it for the menu HUD instead.
 */
using UnityEngine;

public class DragObjectsScript : MonoBehaviour {

	/// <summary>
	/// World items whose localScale Update animates; all seven are touched whenever a band matches,
	/// so each needs a value in the inspector.
	/// </summary>
	public GameObject Beach;
	public GameObject Desert;
	public GameObject Jungle;
	public GameObject Snow;
	public GameObject Volcano;
	public GameObject City;
	public GameObject Rugged;
	/// <summary>
	/// Shown by every world handler right after this object is hidden.
	/// </summary>
	public GameObject SelectedWorldLevelHUD;
	public GameObject MenuHUD;
	public GameObject GridObjCenterChild;
	/// <summary>
	/// Its clipRange.x drives every band test in this class, and its SpringPanel is what the arrows
	/// and Start move.
	/// </summary>
	public UIPanel gamepanel;
	/// <summary>
	/// Cached in Start; the arrow handlers write the target through a fresh GetComponent call but
	/// enable the spring through this reference, and both name the same component on gamepanel.
	/// </summary>
	private SpringPanel SpPanel;
	/// <summary>
	/// Selection flags written by Update, where every matched band sets all seven so that exactly
	/// one is true, and read by the matching world handler. All start false, so no handler acts
	/// until Update has matched a band at least once.
	/// </summary>
	private bool BeachButtonFlag;
	private bool SnowButtonFlag;
	private bool DesertButtonFlag;
	private bool JungleButtonFlag;
	private bool VolcanoButtonFlag;
	private bool CityButtonFlag;
	private bool RuggedButtonFlag;

	private UICenterOnChild centerchildRef;

	void Awake () {}

	void Start () {
		
		SpPanel = gamepanel.GetComponent<SpringPanel>();
		// The same value Left_Arrow_Click targets from the -70..104 band, so the panel first
		// springs to the position one step left of that band.
		gamepanel.GetComponent<SpringPanel> ().target.x = 558.468750f;
		// The target write alone moves nothing; the spring only steps toward it while the
		// component is enabled and getting Update calls.
		SpPanel.enabled = true;
		
	}
	// Update is called once per frame
	void Update () {

		// SetActive(false) does not end this call, so the band checks below still run once in this
		// frame.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			MenuHUD.SetActive(true);
			this.gameObject.SetActive(false);
		}

		// Bands are tested in order and do not overlap: up to -348 Jungle, -70..104 Snow, 193..661
		// Desert, 800..1204 Volcano, 1300..1750 Beach, 1800..2230 City, from 2250 Rugged, each
		// lower bound inclusive and upper exclusive. Gaps such as -348..-70 or 2230..2250 match no
		// branch, so scales and flags keep whatever the last matched band set.
		if (gamepanel.GetComponent<UIPanel> ().clipRange.x <= -348) {
			// MoveTowards moves the whole vector at most 4*deltaTime per frame; from (1,1,1) to
			// (1.5,1.5,1.5) the distance is about 0.866, so a grow takes about 0.22 s, roughly 13
			// frames at 60 fps.
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			// Jungle grows at half the usual rate, about 0.43 s from 1.0 to 1.5, though other
			// bands shrink it back at the usual 4 per second.
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),2* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			// Writing all seven flags here clears the previous world's flag in the same frame the
			// new one rises.
			BeachButtonFlag = false;
			DesertButtonFlag = false;
			JungleButtonFlag = true;
			SnowButtonFlag = false;
			VolcanoButtonFlag = false;
			CityButtonFlag = false;
			RuggedButtonFlag = false;
			
		}


		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= -70 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 104) {
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			BeachButtonFlag = false;
			DesertButtonFlag = false;
			JungleButtonFlag = false;
			SnowButtonFlag = true;
			VolcanoButtonFlag = false;
			CityButtonFlag = false;
			RuggedButtonFlag = false;
		}
		
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 193 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 661) {
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			BeachButtonFlag = false;
			DesertButtonFlag = true;
			JungleButtonFlag = false;
			SnowButtonFlag = false;
			VolcanoButtonFlag = false;
			CityButtonFlag = false;
			RuggedButtonFlag = false;
		}
		
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 800 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1204) {
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			BeachButtonFlag = false;
			DesertButtonFlag = false;
			JungleButtonFlag = false;
			SnowButtonFlag = false;
			VolcanoButtonFlag = true;
			CityButtonFlag = false;
			RuggedButtonFlag = false;
		}
		
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1300 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1750) {
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			BeachButtonFlag = true;
			DesertButtonFlag = false;
			JungleButtonFlag = false;
			SnowButtonFlag = false;
			VolcanoButtonFlag = false;
			CityButtonFlag = false;
			RuggedButtonFlag = false;
		}
		
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1800 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 2230) {
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			BeachButtonFlag = false;
			DesertButtonFlag = false;
			JungleButtonFlag = false;
			SnowButtonFlag = false;
			VolcanoButtonFlag = false;
			CityButtonFlag = true;
			RuggedButtonFlag = false;
		}
		
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 2250) {
			// Open-ended band: any x from 2250 up enlarges Rugged, and Right_Arrow_Click has no
			// branch for it, so it is the right-hand end.
			Beach.transform.localScale = Vector3.MoveTowards(Beach.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Desert.transform.localScale = Vector3.MoveTowards(Desert.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Jungle.transform.localScale = Vector3.MoveTowards(Jungle.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Snow.transform.localScale = Vector3.MoveTowards(Snow.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Volcano.transform.localScale = Vector3.MoveTowards(Volcano.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			City.transform.localScale = Vector3.MoveTowards(City.transform.localScale, new Vector3(1.0f, 1.0f, 1.0f),4* Time.deltaTime);
			Rugged.transform.localScale = Vector3.MoveTowards(Rugged.transform.localScale, new Vector3(1.5f, 1.5f, 1.5f),4* Time.deltaTime);
			BeachButtonFlag = false;
			DesertButtonFlag = false;
			JungleButtonFlag = false;
			SnowButtonFlag = false;
			VolcanoButtonFlag = false;
			CityButtonFlag = false;
			RuggedButtonFlag = true;
		}
		
		


	}
		/// <summary>
		/// Uses the same bands as Update, so the step starts from the currently enlarged world.
		/// Targets fall by 500 per step (58.47, -441.53, -941.52, -1441.53), then by about 562 to
		/// -2003.147 and by 500 to -2503.147. In the Rugged band or any gap between bands no branch
		/// matches and the press does nothing.
		/// </summary>
		void Right_Arrow_Click() {

		if (gamepanel.GetComponent<UIPanel> ().clipRange.x <= -348) {
			// From the Jungle band the target goes from Start's 558.47 to 58.47, one 500 step.
			gamepanel.GetComponent<SpringPanel> ().target.x = 58.46875f;
			SpPanel.enabled = true;
		}
			
	       else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= -70 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 104) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -441.5313f;
						SpPanel.enabled = true;
				}
							
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 193 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 661) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -941.52337f;
						SpPanel.enabled = true;
				}
			
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 800 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1204) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -1441.531f;
						SpPanel.enabled = true;
				}
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1300 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1750) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -2003.147f;
						SpPanel.enabled = true;
				}
		
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1800 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 2230) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -2503.147f;
						SpPanel.enabled = true;
				}	
		
		
		
	   
	}


	/// <summary>
	/// Uses its own bands: from 2230, 1750..2050, 1103..1603, 800..1204, 193..661 and -70..104. No
	/// branch covers -348 or below, so a press from the Jungle band does nothing, and x in a gap
	/// such as 104..193 does nothing either.
	/// </summary>
	void Left_Arrow_Click() {



		// Starting at 2230 rather than 2250 means x in the 2230..2250 gap, which Update leaves
		// unmatched, still moves left here.
		if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 2230) {
			gamepanel.GetComponent<SpringPanel> ().target.x = -2003.158f;
			SpPanel.enabled = true;
				}

		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1750 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 2050) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -1503.16f;
						SpPanel.enabled = true;
				}

		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 1103 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1603) {
						// The ranges 1103..1603 and 800..1204 overlap; this branch is tested
						// first, so x = 1150 gets target -1003.15 here and the next branch only
						// sees 800 up to 1103.
						gamepanel.GetComponent<SpringPanel> ().target.x = -1003.15f;
						SpPanel.enabled = true;
				}


		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 800 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 1204) {
						gamepanel.GetComponent<SpringPanel> ().target.x = -441.5313f;
						SpPanel.enabled = true;
				}

		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= 193 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 661) {
						gamepanel.GetComponent<SpringPanel> ().target.x = 58.46875f;
						SpPanel.enabled = true;
				}
				
		else if (gamepanel.GetComponent<UIPanel> ().clipRange.x >= -70 && gamepanel.GetComponent<UIPanel> ().clipRange.x < 104) {
						// From the Snow band the target is 558.46875, the same position Start
						// springs to.
						gamepanel.GetComponent<SpringPanel> ().target.x = 558.468750f;
						SpPanel.enabled = true;
				}
			
			
			
		}

		/// <summary>
		/// Does nothing unless BeachButtonFlag is up, meaning Update last matched the 1300..1750
		/// band. Then it saves "World5" as worldName, sets DieCounter and LevelsTotalTime to zero
		/// and _levelUnlock to 1, and shows the level HUD.
		/// </summary>
		void BeachWorldLevelsActive() {
		
			if(BeachButtonFlag) {
				// Hiding this object first does not stop the method; the PlayerPrefs writes and
				// the HUD switch below still run in this call.
				this.gameObject.SetActive(false);
				PlayerPrefs.SetString("worldName", "World5");
				// Every world handler writes these same three values, so any world choice starts
				// from a zero death count and zero total time with _levelUnlock at 1.
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Same steps as the Beach handler, gated on the 193..661 band and saving "World3"; the
		/// writes come in another order but all finish before the HUD is shown.
		/// </summary>
		void DesertWorldLevelsActive() {
		
			if(DesertButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetString("worldName", "World3");
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Gated on the band at or below -348 and saves "World1".
		/// </summary>
		void JungleWorldLevelsActive() {
		
			if(JungleButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetString("worldName", "World1");
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Gated on the -70..104 band and saves "World2".
		/// </summary>
		void SnowWorldLevelsActive() {
		
			if(SnowButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetString("worldName", "World2");
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Gated on the 800..1204 band and saves "World4".
		/// </summary>
		void VolcanoWorldLevelsActive() {
		
			if(VolcanoButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetString("worldName", "World4");
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Gated on the 1800..2230 band and saves "World6".
		/// </summary>
		void CityWorldLevelsActive() {
		
			if(CityButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetString("worldName", "World6");
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}

		/// <summary>
		/// Gated on the band from 2250 up and saves "World7".
		/// </summary>
		void RuggedWorldLevelsActive() {
		
			if(RuggedButtonFlag) {
				this.gameObject.SetActive(false);
				PlayerPrefs.SetString("worldName", "World7");
				PlayerPrefs.SetInt("DieCounter", 0);
				PlayerPrefs.SetInt("_levelUnlock",1);
				PlayerPrefs.SetFloat("LevelsTotalTime", 0f);
				SelectedWorldLevelHUD.SetActive(true);
			}
			
		}
}
