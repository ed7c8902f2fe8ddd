/*
 * Picks which reward this object represents once, at Start, using shared quest state in
 * GlobalCtrl. Update then places it at the defeated character while it is unclaimed, and keeps it
 * at its starting position otherwise. Granting a quest reward sets dicMissionRewardJudge, so later
 * starts fall back to the random table.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardControl : MonoBehaviour
{
    public GameObject rewardNPC;
    private Vector3 initPos;
    private Vector3 highDelta = new Vector3(0f, 0f, -0.7f);

    private NPCControl npcCtrl;

    public string missionName = string.Empty;
    public string rewardName;
    public string rewardName2;
    public string rewardName3;
    public string missionRewardName;
    public bool missionRewardChance;

    public bool isRepeat = true;
    [HideInInspector]
    public int rewardState;

    private void Start()
    {
        // Cached because Update reads isDead every frame, so rewardNPC must be assigned.
        npcCtrl = rewardNPC.GetComponent<NPCControl>();
        initPos = this.transform.position;
        if (rewardNPC.gameObject.activeSelf == true)
        {
            bool isMission = false;
            if (GlobalCtrl.dicMission.ContainsKey(missionName) == true)
            {
                // Only the first eight entries of listMission are checked, and the quest's state
                // must also be 1.
                for (int i = 0; i < 8; i++)
                {
                    if (GlobalCtrl.player.listMission[i] == missionName && GlobalCtrl.dicMissionState[missionName] == 1)
                    {
                        isMission = true;
                        break;
                    }
                }
            }
            if (isMission == true)
            {
                // The quest reward was already given once, so the ordinary random table is used.
                if (GlobalCtrl.dicMissionRewardJudge.ContainsKey(missionName) == true && GlobalCtrl.dicMissionRewardJudge[missionName] == 1)
                {
                    // Integer Range excludes its upper bound, so this yields 1–5: 1–2 pick
                    // rewardName2 (40%), 3 picks rewardName3 (20%) and 4–5 pick nothing (40%).
                    int randomResult2 = Random.Range(1, 6);
                    if (randomResult2 <= 2)
                    {
                        rewardName = rewardName2;
                    }
                    else if (randomResult2 == 3)
                    {
                        rewardName = rewardName3;
                    }
                    else
                    {
                        rewardName = string.Empty;
                    }
                }
                else
                {
                    if(missionRewardChance==true)
                    {
                        // Yields 1–6, so 1–3 grant the quest reward half the time. On a miss,
                        // rewardName keeps its Inspector value and the judge stays unset, so the
                        // next start rolls again.
                        int randomResult2 = Random.Range(1, 7);
                        if (randomResult2 <= 3)
                        {
                            rewardName = missionRewardName;
                            GlobalCtrl.dicMissionRewardJudge[missionName] = 1;
                        }
                    }
                    else
                    {
                        rewardName = missionRewardName;
                        GlobalCtrl.dicMissionRewardJudge[missionName] = 1;
                    }
                }
            }
            else
            {
                int randomResult = Random.Range(1, 6);
                if (randomResult <= 2)
                {
                    rewardName = rewardName2;
                }
                else if (randomResult == 3)
                {
                    rewardName = rewardName3;
                }
                else
                {
                    rewardName = string.Empty;
                }
            }

            if (isRepeat == true)
            {
                rewardState = 0;
            }
        }
    }

    private void Update()
    {
        // An empty rewardName keeps the reward hidden even after the character dies.
        if (npcCtrl.isDead == 1 && rewardState == 0 && rewardName != string.Empty)
        {
            this.transform.position = rewardNPC.transform.position + highDelta;
        }
        else
        {
            this.transform.position = initPos;
        }
    }
}
