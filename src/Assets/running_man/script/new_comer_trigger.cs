/*
 * Gives a one-time starting reward the first time a player car's root enters this trigger. It
 * shows achievement 1, adds 200 to your_money, and saves both values under keys prefixed by the
 * stored login name.
 */
using UnityEngine;

public class new_comer_trigger : MonoBehaviour {

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {


    }




    private void OnTriggerEnter(Collider other)
    {

        // Once new_comer is 1, every later entry does nothing.
        if(totalALL_net.new_comer == 1)
        {
            return;
        }


        if ( other.transform.root.tag == "carPlayer" && totalALL_net.new_comer == 0 ) // 開場
        {

            GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second> ().show_achieve_Sign (1);

            totalALL_net.new_comer = 1;
            totalALL_net.your_money += 200; // 你有多少銅錢

            // The login-name prefix keeps a separate flag and balance for each saved name.
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_new_comer", totalALL_net.new_comer);
            PlayerPrefs.SetInt(PlayerPrefs.GetString("playerLoginName", "") + "_your_money", totalALL_net.your_money);

            PlayerPrefs.Save();

        }
    }



}
