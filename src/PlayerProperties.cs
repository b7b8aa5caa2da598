/*
 * Sets the player's starting stats, plays a breathing animation each frame based on whether the
 * player is moving, and restores the chosen weapon from player preferences. loadPlayerProperties
 * dereferences SPlayerRotation and the gun objects, so they must be assigned first.
 */
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class PlayerProperties : MonoBehaviour
{
	public PlayerFire SPlayerRotation;
	
	//The player setting for buttons
	public GUISkin guiSkin;
	
	public GameObject GunTT;
	public GameObject GunMachine;
	public GameObject RL;
	
	//The player properties are declared below
	public int playerAmmos;
	public int playerArmorPower;
	public int playerGernadesHave;
	/// <summary>
	/// Static, so every instance shares one health value, and Start on any of them resets it to
	/// 1000.
	/// </summary>
	[System.NonSerialized] public static float playerHealth;	
		
	
	
	public virtual void Start ()
	{	
		playerAmmos = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth = 1000;

	}

	public virtual void Update ()
	{		
		// In the Windows editor the keyboard controller's movement flag decides; on other
		// platforms the joystick's flag does.
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
		  if (FPSInputController.isPlayerMoveActive == true)
			{
			    GameObject.Find("BreathAnim").animation.Play("BreathSimple");
			    // Plays the moving breath at four times normal speed.
			    GameObject.Find("BreathAnim").animation["BreathSimple"].speed =  4;						
			}
			else
			{
			    GameObject.Find("BreathAnim").animation.Play("IdleBreath");
			}				
		}
		else
		{
			if (Joystick.isPlayerMoveActive == true)
			{
				print("true");
			    GameObject.Find("BreathAnim").animation.Play("BreathSimple");
			    GameObject.Find("BreathAnim").animation["BreathSimple"].speed =  4;						
			}
			else
			{
				print("false");
			    GameObject.Find("BreathAnim").animation.Play("IdleBreath");
			}			
		}
	}
	
	/// <summary>
	/// Restores the same defaults as Start.
	/// </summary>
	public virtual void resetPlayerProperties ()
	{
		playerAmmos = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth = 1000;
	}
	
	public virtual void savePlayerProperties ()
	{		
		print ("savePlayerProperties");
		
	}
	
	public virtual void loadPlayerProperties ()
	{
		if(PlayerPrefs.GetInt("SelectedGun") == 2 )
		{
			// Stored gun 2 maps to WEAPON_TT (1) and stored gun 1 to WEAPON_GUN (2); the numbering
			// is inverted between preferences and PlayerFire.
			SPlayerRotation.SelWeapon = SPlayerRotation.WEAPON_TT;
			GunTT.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("SelectedGun") == 1 )
		{
			SPlayerRotation.SelWeapon = SPlayerRotation.WEAPON_GUN;
            GunMachine.SetActive(true);
		    GunTT.SetActive(false);				
		}
		else
		{
			// Any other stored value, including the 0 returned when the key is absent, falls back
			// to gun 1 and writes 1 back, so later loads take the branch above.
			SPlayerRotation.SelWeapon = SPlayerRotation.WEAPON_GUN;
            GunMachine.SetActive(true);
		    GunTT.SetActive(false);
		    PlayerPrefs.SetInt("SelectedGun",1);
		    PlayerPrefs.Save();		
		}	
	}
}
