using UnityEngine;

public class CheckLevelStauts : MonoBehaviour {
	
	private GameObject ParentGet;
	public int ForceUnclocked;
	public static int setulock;
	public bool enablemapselection;
	
	private int Unlcok;
	
	// Use this for initialization
	void Start () {
	
		ParentGet = transform.parent.gameObject;
		
		int launchcount = PlayerPrefs.GetInt("GLC");
		
		print("is Level Unlocked  <> "+PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked").ToString());
		if(launchcount>0){
			if(ParentGet.name=="1"){
				ForceUnclocked = 1;
			}
		}
		
		
		if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==0)
		{
			if(ForceUnclocked==1){
				Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "");
				ParentGet.GetComponent<Collider2D>().enabled = true;
			}else{
				ParentGet.GetComponent<Collider2D>().enabled = false;
			}
		}else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==1){
			Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "");
			ParentGet.GetComponent<Collider2D>().enabled = true;
		}else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==2){
			Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "Map Selection/played");
			ParentGet.GetComponent<Collider2D>().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(enablemapselection)
		{
			ParentGet = transform.parent.gameObject;
			
			int launchcount = PlayerPrefs.GetInt("GLC");
			
			if(launchcount>0){
				if(ParentGet.name=="1"){
					ForceUnclocked = 1;
				}
			}
			
			
			if(		PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==0		)
			{
				if(ForceUnclocked==1)
				{
					Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "");
					ParentGet.GetComponent<Collider2D>().enabled = true;
				}else
				{
					ParentGet.GetComponent<Collider2D>().enabled = false;
				}
					
			
			}else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==1){
				Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "");
				ParentGet.GetComponent<Collider2D>().enabled = true;
			}else if(PlayerPrefs.GetInt("Level_"+ParentGet.name+"_Unclocked")==2){
				Utility.ChangeSprite(gameObject.GetComponent<SpriteRenderer>(), "Map Selection/played");
				ParentGet.GetComponent<Collider2D>().enabled = true;
			}
			
			enablemapselection = false;
		}
	}
}
