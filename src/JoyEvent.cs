/*
 * Runs three timed power-ups (magnet, fog light, shield), spawns gold and magnet pickups along the
 * road, and clears them at game end. Each power-up's elapsed time grows by Time.deltaTime on every
 * call to its event method, so callers invoke these once per frame while the matching static flag
 * is set. The instance stored in m_joyevent at Awake serves as the shared access point for other
 * scripts. Reset clears every flag and timer at once.
 */
using UnityEngine;

public class JoyEvent : MonoBehaviour 
{
	public Transform[] goldsarr= new Transform[5];	// gold
	static Transform mytransform;					// player

	public static bool isadd;						//magnet
	public static bool UseSheild;
	public static bool UseFogLight;
	public Transform _Magnet;
	Allgold Alldelegate;

	public float timeforMagnet;						
	float timeforfoglight;
	float timeforSheild;
	
	public static JoyEvent m_joyevent=null;
	void Awake()
	{
		m_joyevent=this;
	}


	/// <summary>
	/// Only adds this frame's time to the magnet timer; remaining time comes from GetMagnet_time,
	/// and resetMagnet zeroes it.
	/// </summary>
	public void GetMagnet(float Duration,bool isStart)
	{
		if(isStart)
		{
			timeforMagnet+=Time.deltaTime;
			
			while(timeforMagnet<=Duration)
			{
				return;
			}
		}
	}
	
	public void resetMagnet()
	{
		isadd=false;
		timeforMagnet=0;
	}

	public float GetMagnet_time(float duration)
	{
		return duration-timeforMagnet;
	}

	public void Recordgold()		
	{
		UIHUD._UIHUD.refreshCoins (1);
	}


	
	//foglight
	public void FogLightEvent(float Duration,bool isstart)
	{
		if(isstart)
		{
			UIHUD._UIHUD.showFog();
			timeforfoglight+=Time.deltaTime;
			
			if(timeforfoglight>=Duration)
			{
				UIHUD._UIHUD.clearFog();
				resetFoglight();
			}
		}
	}
	public void resetFoglight()
	{
		UIHUD._UIHUD.clearFog();
		timeforfoglight=0;
		UseFogLight=false;
	}

	//sheild
	public void SheildEvent(float Duration,bool isStart)
	{
		if(isStart)
		{
			timeforSheild+=Time.deltaTime;
			UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(true);
			
			if(timeforSheild>=Duration)
			{
				UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(false);
				timeforSheild=0;
				UseSheild=false;
			}
		}

	}
	public void resetSheild()
	{
		timeforSheild=0;
		UseSheild=false;
	}


	/// <summary>
	/// Remaining shield time, e.g. Duration 10 after 4 seconds elapsed returns 6.
	/// </summary>
	public float Get_ShieldTime(float Duration)
	{
		return Duration-timeforSheild;
	}

	//reset power
	public void Reset()
	{
		print ("Reset");
		isadd = false;
		UseFogLight=false;
		UseSheild=false;
		timeforfoglight=0;
		timeforMagnet=0;
		timeforSheild=0;
		UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(false);
	}


	//play
	public Transform Setmytransform()
	{
		print ("UI_change");
		mytransform = GameObject.FindWithTag("Player").GetComponent<Transform>();
		return mytransform;
	}

	//game over
	public void Clearmytransform()
	{	
		print ("Clearmytransform");
		mytransform = null;
	}

	
	public void InstantiateGoldAndManget(int value)
	{
		print ("InstantiateGoldAndManget");
		InstGold(value);
		InstManget(value);
	}
	
	
	/// <summary>
	/// Destroys every object tagged goldroot or citie, then clears the magnet and fog from the HUD.
	/// </summary>
	public void DestroyAnything()
	{
		print ("DestroyAnything");
		GameObject[] goldappend= GameObject.FindGameObjectsWithTag("goldroot");
		GameObject[] citieappend= GameObject.FindGameObjectsWithTag("citie");
		
		for(int i = 0;i<goldappend.Length;i++)
		{
			Destroy(goldappend[i]);
		}
		
		for(int i = 0;i<citieappend.Length;i++)
		{
			Destroy(citieappend[i]);
		}
		UIHUD._UIHUD.hideMagNet ();
		UIHUD._UIHUD.clearFog ();
		UIEvent.m_UIevent.refreshCurrentDestroyCar ();
	}

	
	void InstGold(int value)
	{
		print ("InstGold");
		// Integer Random.Range excludes the upper bound, so indices 0 to 3 are picked.
		int randomChild1 = Random.Range(0,4);
		int randomChild2 = Random.Range(0,4);
		if(value ==1)
		{
			Instantiate(m_joyevent.goldsarr[randomChild1],new Vector3(0,0.8f,1150),Quaternion.identity);
			Instantiate(m_joyevent.goldsarr[randomChild2],new Vector3(0,0.8f,1350),Quaternion.identity);
		}
		else
		{
			// Each segment is 2500 units apart: value 3 places gold at z 6150 and 6350.
			Instantiate(m_joyevent.goldsarr[randomChild1],new Vector3(0,0.8f,1150+2500*(value-1)),Quaternion.identity);
			Instantiate(m_joyevent.goldsarr[randomChild2],new Vector3(0,0.8f,1350+2500*(value-1)),Quaternion.identity);
		}
	}

	void InstManget(int value)
	{
		print ("InstManget");
		//manget
		int randomChild = Random.Range(0,99);
		int pos = Random.Range(-4,4);
		if(randomChild>0)
		{
			if(value ==1)
				Instantiate(m_joyevent._Magnet,new Vector3(pos,2.4f,1020),Quaternion.identity);
			else
				Instantiate(m_joyevent._Magnet,new Vector3(pos,2.4f,1020+2500*(value-1)),Quaternion.identity);
		}
	}
	
	delegate void Allgold(GameObject go);


}
