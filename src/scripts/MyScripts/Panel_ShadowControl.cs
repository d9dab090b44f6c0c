/*
 * Keeps a set of shadow projector objects above the player car and the AI cars, and turns them on
 * or off with the global SpecialEffects setting. Start sets the two flags and the active state
 * from that setting. Update waits until the tutorial is finished and an AI_car1 object exists.
 * When the setting changes, Update switches the projectors and, on turning them on, looks up the
 * target cars by tag. Each frame every enabled projector is then moved to its target plus a fixed
 * offset, turned to the target's yaw minus 90 degrees, and keeps its own pitch and roll.
 */
using UnityEngine;

public class ShadowFellow : MonoBehaviour {
	
	/// <summary>
	/// Slot layout: 0 follows selfTarget, 1 + i follows aiTarget[i], and 6 + j follows
	/// bcdTargets[j]. Start and the toggle code use indices 0 to 8, so at least nine entries are
	/// needed.
	/// </summary>
	public Transform[] shadowProjectors; 
	public float offsetXDistance;
	public float offsetYDistance;
	public float offsetZDistance;
	
	public bool isOpenSelfShadow = true;
	public bool isOpenOtherShadow = false;
	
	public Transform selfTarget;
	public Transform[] aiTarget;
	public Transform[] bcdTargets;
	
	/// <summary>
	/// Starts at 0, so a SpecialEffects value of 1 counts as a change on the first Update that
	/// passes the checks, and that Update looks up the targets.
	/// </summary>
	private int lastSpecialEffect;
	
	void Start () {
        // Start sets only the flags and active states. Target lookups wait until Update, after the
        // cars exist.
        if (totalALL_net.SpecialEffects == 1) {
            this.isOpenOtherShadow = true;
            this.isOpenSelfShadow = true;
        }
        else
        {
            this.isOpenOtherShadow = false;
            this.isOpenSelfShadow = false;
        }
        if (this.isOpenSelfShadow)
        {
            this.shadowProjectors[0].gameObject.SetActive(true);
        }
        else
        {
            this.shadowProjectors[0].gameObject.SetActive(false);
        }
        if (this.isOpenOtherShadow)
        {
            this.shadowProjectors[1].gameObject.SetActive(true);
            this.shadowProjectors[2].gameObject.SetActive(true);
            this.shadowProjectors[3].gameObject.SetActive(true);
            this.shadowProjectors[4].gameObject.SetActive(true);
            this.shadowProjectors[5].gameObject.SetActive(true);
            this.shadowProjectors[6].gameObject.SetActive(true);
            this.shadowProjectors[7].gameObject.SetActive(true);
            this.shadowProjectors[8].gameObject.SetActive(true);
        }
        else
        {
            this.shadowProjectors[1].gameObject.SetActive(false);
            this.shadowProjectors[2].gameObject.SetActive(false);
            this.shadowProjectors[3].gameObject.SetActive(false);
            this.shadowProjectors[4].gameObject.SetActive(false);
            this.shadowProjectors[5].gameObject.SetActive(false);
            this.shadowProjectors[6].gameObject.SetActive(false);
            this.shadowProjectors[7].gameObject.SetActive(false);
            this.shadowProjectors[8].gameObject.SetActive(false);
        }
		 
	}
	
	// Update is called once per frame
	void Update () {
		// Until the tutorial is finished, the projectors are neither toggled nor moved.
		if(totalALL_net.has_finish_tutorial==0) {return;}
		// Skips everything until an object tagged AI_car1 exists, so the tag lookups below find
		// spawned cars.
		if(GameObject.FindGameObjectWithTag("AI_car1")==null) {return;}
        // Toggling and lookups run only when the setting changes, not every frame.
        if (totalALL_net.SpecialEffects != this.lastSpecialEffect)
        {
            this.lastSpecialEffect = totalALL_net.SpecialEffects;
            if (totalALL_net.SpecialEffects == 1)
            {
                this.isOpenSelfShadow = true;
                this.isOpenOtherShadow = true;
                this.shadowProjectors[0].gameObject.SetActive(true);
                this.shadowProjectors[1].gameObject.SetActive(true);
                this.shadowProjectors[2].gameObject.SetActive(true);
                this.shadowProjectors[3].gameObject.SetActive(true);
                this.shadowProjectors[4].gameObject.SetActive(true);
                this.shadowProjectors[5].gameObject.SetActive(true);
                this.shadowProjectors[6].gameObject.SetActive(true);
                this.shadowProjectors[7].gameObject.SetActive(true);
                this.shadowProjectors[8].gameObject.SetActive(true);
                // Each tag must match an object at this point, because .transform is read straight
                // from the result of the lookup.
                this.selfTarget = GameObject.FindGameObjectWithTag("carPlayer").transform;
                this.aiTarget[0] = GameObject.FindGameObjectWithTag("AI_car1").transform;
                this.aiTarget[1] = GameObject.FindGameObjectWithTag("AI_car2").transform;
                this.aiTarget[2] = GameObject.FindGameObjectWithTag("AI_car3").transform;
                this.aiTarget[3] = GameObject.FindGameObjectWithTag("AI_car4").transform;
                this.aiTarget[4] = GameObject.FindGameObjectWithTag("AI_car5").transform;
                // bcdTargets must have room for every object tagged belong_to_add_ai. When fewer
                // are found than before, the entries beyond the current count keep their earlier
                // targets.
                GameObject[] addAiCars = GameObject.FindGameObjectsWithTag("belong_to_add_ai");
                for (int i = 0; i < addAiCars.Length; i++) {
                    this.bcdTargets[i] = addAiCars[i].transform;
                }
            }
            else
            {
                this.isOpenSelfShadow = false;
                this.isOpenOtherShadow = false;
                this.shadowProjectors[0].gameObject.SetActive(false);
                this.shadowProjectors[1].gameObject.SetActive(false);
                this.shadowProjectors[2].gameObject.SetActive(false);
                this.shadowProjectors[3].gameObject.SetActive(false);
                this.shadowProjectors[4].gameObject.SetActive(false);
                this.shadowProjectors[5].gameObject.SetActive(false);
                this.shadowProjectors[6].gameObject.SetActive(false);
                this.shadowProjectors[7].gameObject.SetActive(false);
                this.shadowProjectors[8].gameObject.SetActive(false);
            }
        }
		//self
        if (isOpenSelfShadow && selfTarget)
        {
			// Example: target at (10, 0, 5), offsets (0, 5, 0) and target yaw 30 put the projector
			// at (10, 5, 5) with yaw -60.
			shadowProjectors[0].position = new Vector3(selfTarget.position.x+offsetXDistance, selfTarget.position.y+offsetYDistance, selfTarget.position.z+offsetZDistance);
			shadowProjectors[0].eulerAngles = new Vector3(shadowProjectors[0].eulerAngles.x, selfTarget.eulerAngles.y-90, shadowProjectors[0].eulerAngles.z);
		}
		//others
        if (isOpenOtherShadow)
        {
            for (int i = 0; i < aiTarget.Length; ++i)
            {
                // The Unity object test skips slots that were never filled and targets that have
                // been destroyed.
                if (aiTarget[i])
                {
                    shadowProjectors[1 + i].position = new Vector3(aiTarget[i].position.x + offsetXDistance, aiTarget[i].position.y + offsetYDistance, aiTarget[i].position.z + offsetZDistance);
                    shadowProjectors[1 + i].eulerAngles = new Vector3(shadowProjectors[1 + i].eulerAngles.x, aiTarget[i].eulerAngles.y - 90, shadowProjectors[1 + i].eulerAngles.z);
                }
            }
			// Extra cars start at projector slot 6, so with the nine slots that Start uses, only
			// bcdTargets 0 to 2 have a projector that gets switched on.
			for (int j = 0; j < bcdTargets.Length; j++) {
				
				if (bcdTargets[j]) {
					shadowProjectors[6+j].position = new Vector3(bcdTargets[j].position.x+offsetXDistance, bcdTargets[j].position.y+offsetYDistance, bcdTargets[j].position.z+offsetZDistance);
					shadowProjectors[6+j].eulerAngles = new Vector3(shadowProjectors[6+j].eulerAngles.x, bcdTargets[j].eulerAngles.y-90, shadowProjectors[6+j].eulerAngles.z);
				}
			}
		}

	}
}
