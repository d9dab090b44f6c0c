/*
 * Closes the result panel. For type_to_lobby 1 only, it also asks Car_btn_contrl_net to go back to
 * the lobby; types 2 to 4 just hide the panel.
 */
using UnityEngine;


public class result_contrl : MonoBehaviour
{
	public GameObject Panel_gameBtn; private Car_btn_contrl_net Car_btn_contrl_Net;

	public int type_to_lobby = 1;
	



	// Use this for initialization
	void Start ()
	{
		Car_btn_contrl_Net = Panel_gameBtn.GetComponent<Car_btn_contrl_net>();

	}
	
	// Update is called once per frame
	void Update ()
	{}

	void btn_to_lobby()
	{
		gameObject.SetActiveRecursively(false);
		switch(type_to_lobby)
		{
			case 1:
					Car_btn_contrl_Net.Btn_back_to_lobby();
			break;

			case 2:
			break;
			case 3:
			break;
			case 4:
			break;
		}
	}
}
