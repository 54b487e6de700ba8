/*
 * Controls one achievement's reward button. On enable, it enables the button when the achievement
 * at indexReward is earned and hides it when that reward was already claimed. On click, it grants
 * coins for the achievement chosen by the button's GameObject name, marks that reward claimed,
 * hides the button and saves the profile. The click uses an index hard-coded per name, so
 * indexReward must equal that index for the enable checks and the click to refer to the same
 * achievement.
 */
using UnityEngine;

public class AchievementReward : MonoBehaviour
{

    /// <summary>
    /// Slot in both playerAchievements and achievementsRewards that OnEnable checks; it is set per
    /// button on the component.
    /// </summary>
    public int indexReward;
    private dfButton btnGetReward;

    void OnEnable()
    {
        // Fetched on every enable, which requires a dfButton on this same GameObject.
        btnGetReward = GetComponent<dfButton>();

        // This step only turns the button on. An unearned achievement leaves IsEnabled at whatever
        // state the button already had.
        if(UserProfile.playerAchievements[indexReward]==1)
        {
            btnGetReward.IsEnabled = true;
        }

        // A reward flag of 0 means the reward is already claimed, so the button is hidden. Any
        // other value leaves visibility unchanged.
        if(UserProfile.achievementsRewards[indexReward] ==0)
        {
            btnGetReward.IsVisible = false;
        }
    }

    /// <summary>
    /// Branches on the button's name, not on indexReward. For example, a click on "Get Button AWP"
    /// adds 1000 coins and clears reward slot 9. A name matching no branch grants nothing and
    /// changes no flag, but the profile is still saved.
    /// </summary>
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
        //BODYBAGGER
        if (btnGetReward.name == "Get Button BODYBAGGER")
        {
            UserProfile.coin+=100;
            UserProfile.achievementsRewards[0] = 0;
            btnGetReward.IsVisible = false;
        }

        //Corpseman
        else if (btnGetReward.name == "Get Button CORPSEMAN")
        {
             UserProfile.coin+=200;
            UserProfile.achievementsRewards[1] = 0;
            btnGetReward.IsVisible = false;
        }

        //WARRIOR
        else if (btnGetReward.name == "Get Button WARRIOR")
        {
             UserProfile.coin+=1000;
            UserProfile.achievementsRewards[2] = 0;
            btnGetReward.IsVisible = false;
        }

        //GOW
        else if (btnGetReward.name == "Get Button GOW")
        {
             UserProfile.coin+=20000;
            UserProfile.achievementsRewards[3] = 0;
            btnGetReward.IsVisible = false;
        }

        //HE
        else if (btnGetReward.name == "Get Button HE")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[4] = 0;
            btnGetReward.IsVisible = false;
        }

        //GLOCK18
        else if (btnGetReward.name == "Get Button GLOCK18")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[5] = 0;
            btnGetReward.IsVisible = false;
        }

        //DEMOLITION
        else if (btnGetReward.name == "Get Button DEMOLITION")
        {
            UserProfile.coin+=100;
            UserProfile.achievementsRewards[6] = 0;
            btnGetReward.IsVisible = false;
        }

        //PISTOL
        else if (btnGetReward.name == "Get Button PISTOL")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[7] = 0;
            btnGetReward.IsVisible = false;
        }

        //M249
        else if (btnGetReward.name == "Get Button M249")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[8] = 0;
            btnGetReward.IsVisible = false;
        }


        //AWP
        else if (btnGetReward.name == "Get Button AWP")
        {
            UserProfile.coin+=1000;
            UserProfile.achievementsRewards[9] = 0;
            btnGetReward.IsVisible = false;
        }

        //M4A1
        else if (btnGetReward.name == "Get Button M4A1")
        {
            UserProfile.coin+=2000;
            UserProfile.achievementsRewards[10] = 0;
            btnGetReward.IsVisible = false;
        }

        //BSZ
        else if (btnGetReward.name == "Get Button BSZ")
        {
            UserProfile.coin+=500;
            UserProfile.achievementsRewards[11] = 0;
            btnGetReward.IsVisible = false;
        }

        //AK47
        else if (btnGetReward.name == "Get Button AK47")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[12] = 0;
            btnGetReward.IsVisible = false;
        }

        //TTHW
        else if (btnGetReward.name == "Get Button TTHW")
        {
            UserProfile.coin+=300;
            UserProfile.achievementsRewards[13] = 0;
            btnGetReward.IsVisible = false;
        }

        //BLIND AMBITION
        else if (btnGetReward.name == "Get Button BA")
        {
            UserProfile.coin+=300;
            UserProfile.achievementsRewards[14] = 0;
            btnGetReward.IsVisible = false;
        }

        else if (btnGetReward.name == "Get Button NA")
        {
            UserProfile.coin+=5000;
            UserProfile.achievementsRewards[15] = 0;
            btnGetReward.IsVisible = false;
        }

        //PM
        else if (btnGetReward.name == "Get Button PM")
        {
            UserProfile.coin+=400;
            UserProfile.achievementsRewards[16] = 0;
            btnGetReward.IsVisible = false;
        }

        //CD
        else if (btnGetReward.name == "Get Button CD")
        {
            UserProfile.coin+=200;
            UserProfile.achievementsRewards[17] = 0;
            btnGetReward.IsVisible = false;
        }

        //THB
        else if (btnGetReward.name == "Get Button THB")
        {
            UserProfile.coin+=2000;
            UserProfile.achievementsRewards[18] = 0;
            btnGetReward.IsVisible = false;
        }
        

        //FIVE SEVEN
        else if (btnGetReward.name == "Get Button FIVESEVEN")
        {
            UserProfile.coin += 250;
            UserProfile.achievementsRewards[19] = 0;
            btnGetReward.IsVisible = false;
        }
        // Runs after every click, so the granted coins and the cleared reward flag are saved
        // together.
        UserProfile.SaveAll();
    }
}
