/*
 * Shows a scrolling credits model. credit_menu_call moves the main menu object aside and darkens
 * the light. Update then scrolls credit_p upward each frame, wrapping it back to the bottom when
 * it reaches the top. On Android, Escape puts the menu, the light and the model back and resets
 * throw_stones.timer.
 */
using UnityEngine;

public class crdit : MonoBehaviour {
	
	public GameObject gameobject_mainmenu,Directional_light;
	
	public GameObject credit_p;
	
	public static bool is_credit_model_show=false;
	// Use this for initialization
	void Start () 
	{
		
	 // The flag is static, so a fresh scene load must clear it or the credits would start
	 // scrolling at once.
	 is_credit_model_show=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if(is_credit_model_show)
		{ 
		
		set_position_of_credit_model();
		
		if(Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)){
				throw_stones.timer = 0;
				is_credit_model_show=false;
				
				credit_p.transform.position=new Vector3(-0.229269f,-38.64478f,-16.00513f);
				Directional_light.light.intensity=.5f;
				gameobject_mainmenu.transform.position=new Vector3(5.985736f,24.55884f,19.1217f);
			}
		 }
	   
		}
       
		
	}
	
	public void credit_menu_call()
	{
		
		is_credit_model_show=true;
		gameobject_mainmenu.transform.position=new Vector3(10,10,10);
		Directional_light.light.intensity=0;
		
	}
	
	public void set_position_of_credit_model()
	{
		// The model rises 20 units per scaled second. From the wrap point at -39, it takes (77.66
		// + 39) / 20 ≈ 5.8 s to reach the top, then jumps back to -39.
		if(credit_p.transform.position.y < 77.66246f)
	     {
	credit_p.transform.position=new Vector3(credit_p.transform.position.x,credit_p.transform.position.y+ (20* Time.deltaTime),credit_p.transform.position.z);
	     }
		else
		{
			credit_p.transform.position=new Vector3(credit_p.transform.position.x,-39,credit_p.transform.position.z);
		}
	}
}
