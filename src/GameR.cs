/*
 * Holds the game's shared state in static fields: the managers, the player, input settings and the
 * current game state, so scene code can reach them through GameR. Awake creates each manager only
 * while its field is still null. The first instance to wake builds them, and later scene loads
 * reuse them. Awake also loads the saved sensitivity and smoothing and takes the sound resources
 * from the object tagged "Games".
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;

public class GameR : MonoBehaviour {
		public static string b2="U3";
		public static bool  bSound=true;
		
		public static GameState gameState=GameState.MODE;
		
		public const string sensitivityStr="sensitivity";
		public const string smoothSpeedStr="smoothSpeed";
		/// <summary>
		/// Awake replaces this default with 0.3 before reading the saved value, so 0.3 is what a
		/// player with no saved setting gets.
		/// </summary>
		public static float sensitivityValue=0.65f; //SENSITIVITY
		public static float smoothSpeed=0.5f;
		public static float fov=30f;
		public static float fovmin=5;
		public static float fovmax=50;
		
		public const string packageName="com.example.tpshoot";
		public static Purchase purchase=null;
		
		public static MapManagerR mapManager=null;
		public static WeaponManagerR weaponManager=null;
		public static PropManagerR propManager=null;
		public static ModeManagerR modeManager=null;
		public static GameManagerR gameManager=null;
		public static GameSoundResR gameSoundRes=null;

		public static Hashtable gameStateHashtable=new Hashtable();

		public static bool bBackGameState=false;
		public static GameManagerInterface gameManagerInterface=new GameManagerInterface();
		public static AsyncOperation async;
		public class STAGE {
				public const GameState TUTORIAL=GameState.TUTORIAL;
		}
		public static void SetGameState(GameState gs)
		{
				gameState=gs;
		}

		// Use this for initialization
		void Awake () 
		{
				// When this check returns false, Awake stops and creates no manager or player.
				if(!U3dCallAndroid.c())
					return;
				if(purchase==null)
					purchase=new Purchase();
				if(mapManager==null)
					mapManager=new MapManagerR();
				if(weaponManager==null)
					weaponManager=new WeaponManagerR();
				if(propManager==null)
					propManager=new PropManagerR();
				if(modeManager==null)
					modeManager=new ModeManagerR();
				if(gameManager==null)
				{
						gameManager=new GameManagerR();
						sensitivityValue=0.3f;
						smoothSpeed=0.5f;
						sensitivityValue=PreviewLabs.PlayerPrefs.GetFloat(sensitivityStr,sensitivityValue);
						smoothSpeed=PreviewLabs.PlayerPrefs.GetFloat(smoothSpeedStr,smoothSpeed);
				}
				if(PlayerRManager.player==null)
				{
						PlayerRManager.player=new PlayerR();
				}
				gameSoundRes=GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
				
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		public static void SetSensitivityValue(float sv)
		{
				sensitivityValue=sv;
				// The setters write the value to storage and flush it at once, so it survives a
				// restart.
				PreviewLabs.PlayerPrefs.SetFloat(sensitivityStr,sv);
	            PreviewLabs.PlayerPrefs.Flush();
		}

		public static void SetSmoothSpeed(float ss)
		{
				smoothSpeed=ss;
				PreviewLabs.PlayerPrefs.SetFloat(smoothSpeedStr,ss);		
                PreviewLabs.PlayerPrefs.Flush();
		}
		
		public void AddCoins(string coins)
		{
			PlayerRManager.player.killCount=0;
			PlayerRManager.player.addKillCount(0);
			// The amount arrives as a string. int.Parse throws on text that is not a whole number,
			// before any coins are added.
			int icoins=int.Parse(coins);
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+icoins);
			// Scene index 0 refreshes the store screen; any other scene refreshes the in-game UI.
			if(Application.loadedLevel==0)
				StoreFps1.storeScript.updateStoreFps1();
			else
			PlayUI.playUIScript.updatePlayData();
		}
}
