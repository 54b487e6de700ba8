/*
 * Fills the achievement screen each time it is shown. It counts the owned guns, stores that count,
 * and unlocks achievement slot 15 when the count reaches fifteen. It then logs the screen view,
 * sets the localized button and title texts, and writes a progress label and a progress-bar value
 * for each of the twenty achievements from the counters in UserProfile. Each label reads
 * current/target and stops at the target, while each bar always receives the raw counter.
 * Disabling the screen saves the profile, which persists the count and any unlock made on enable.
 */
using UnityEngine;

public class AchievementLabel : MonoBehaviour
{

    /// <summary>
    /// Title and description label pairs, one pair per achievement. In OnEnable each title gets its
    /// text from Language and the shared yellow color, and each description gets the matching
    /// Language entry.
    /// </summary>
    public dfLabel lblBODYBAGGER_TITLE;
    public dfLabel lblBODYBAGGER_DES;
    public dfLabel lblCORPSEMAN_TITLE;
    public dfLabel lblCORPSEMAN_DES;
    public dfLabel lblWARRIOR_TITLE;
    public dfLabel lblWARRIOR_DES;
    public dfLabel lblGOW_TITLE;
    public dfLabel lblGOW_DES;
    public dfLabel lblHE_TITLE;
    public dfLabel lblHE_DES;
    public dfLabel lblGLOCK18_TITLE;
    public dfLabel lblGLOCK18_DES;
    public dfLabel lblDEMOLITION_TITLE;
    public dfLabel lblDEMONLITION_DES;
    public dfLabel lblPISTOL_TITLE;
    public dfLabel lblPISTOL_DES;
    public dfLabel lblM249_TITLE;
    public dfLabel lblM249_DES;
    public dfLabel lblAWP_TITLE;
    public dfLabel lblAWP_DES;
    public dfLabel lblM4A1_TITLE;
    public dfLabel lblM4A1_DES;
    public dfLabel lblBSZ_TITLE;
    public dfLabel lblBSZ_DES;
    public dfLabel lblAK47_TITLE;
    public dfLabel lblAK47_DES;
    public dfLabel lblTTHW_TITLE;
    public dfLabel lblTTHW_DES;
    public dfLabel lblBA_TITLE;
    public dfLabel lblBA_DES;
    public dfLabel lblNA_TITLE;
    public dfLabel lblNA_DES;
    public dfLabel lblPM_TITLE;
    public dfLabel lblPM_DES;
    public dfLabel lblCD_TITLE;
    public dfLabel lblCD_DES;
    public dfLabel lblTHB_TITLE;
    public dfLabel lblTHB_DES;    
    public dfLabel lblFIVESEVEN_TITLE;
    public dfLabel lblFIVESEVEN_DES;

    /// <summary>
    /// Progress labels, written as count/target. The text is capped at the target once the counter
    /// reaches it, so a counter past the target never prints a larger number.
    /// </summary>
    public dfLabel lblNumberOfBODYBAGGER;
    public dfLabel lblNumberOfCORPSEMAN;
    public dfLabel lblNumberOfWARRIOR;
    public dfLabel lblNumberOfGOW;
    public dfLabel lblNumberOfHE;
    public dfLabel lblNumberOfGLOCK18;
    public dfLabel lblNumberOfDEMONLITION;
    public dfLabel lblNumberOfPISTOL;
    public dfLabel lblNumberOfM249;
    public dfLabel lblNumberOfAWP;
    public dfLabel lblNumberOfM4A1;
    public dfLabel lblNumberOfBSZ;
    public dfLabel lblNumberOfAK47;
    public dfLabel lblNumberOfTTHW;
    public dfLabel lblNumberOfBA;
    public dfLabel lblNumberOfNA;
    public dfLabel lblNumberOfPM;
    public dfLabel lblNumberOfCD;
    public dfLabel lblNumberOfTHB;
    public dfLabel lblNumberOfFIVESEVEN;

    /// <summary>
    /// Tab buttons. Only their captions are set here, from Language, on every enable.
    /// </summary>
    public dfButton btnMission;
    public dfButton btnWeapon;
    public dfButton btnAchievement;

    /// <summary>
    /// Progress bars fed the raw counter in both branches of each block. For example, kill_All = 30
    /// sets the Bodybagger bar to 30 while its label shows 25/25.
    /// </summary>
    public dfProgressBar prgBODYBAGGER;
    public dfProgressBar prgCORPSEMAN;
    public dfProgressBar prgWARRIOR;
    public dfProgressBar prgGOW;
    public dfProgressBar prgHE;
    public dfProgressBar prgGLOCK18;
    public dfProgressBar prgDEMONLITION;
    public dfProgressBar prgPISTOL;
    public dfProgressBar prgM249;
    public dfProgressBar prgAWP;
    public dfProgressBar prgM4A1;
    public dfProgressBar prgBSZ;
    public dfProgressBar prgAK47;
    public dfProgressBar prgTTHW;
    public dfProgressBar prgBA;
    public dfProgressBar prgNA;
    public dfProgressBar prgPM;
    public dfProgressBar prgCD;
    public dfProgressBar prgTHB;
    public dfProgressBar prgFIVESEVEN;

    /// <summary>
    /// Number of owned guns across the primary and secondary arrays, recomputed on every enable and
    /// copied into UserProfile.buy_all_guns.
    /// </summary>
    private int boughtGuns;

    /// <summary>
    /// Saving on disable persists buy_all_guns and the slot 15 unlock that OnEnable may have
    /// written, even if nothing else on the screen changed.
    /// </summary>
    void OnDisable()
    {
        UserProfile.SaveAll();
    }

    void OnEnable()
    {
        // Reset first, because the field keeps its value between enables and the loops below only
        // add to it; without this the count would grow on each visit.
        boughtGuns = 0;
        // A gun counts as owned only when its entry is exactly 1; any other value, including 0, is
        // skipped.
        for (int i = 0; i < UserProfile.playerPrigun.Length; i++)
        {
            if (UserProfile.playerPrigun[i] == 1)
            {
                boughtGuns = boughtGuns + 1;
            }
        }

        // Secondary guns add to the same total. For example, 9 owned primary guns plus 6 owned
        // secondary guns give 15.
        for (int i = 0; i < UserProfile.playerSubgun.Length; i++)
        {
            if (UserProfile.playerSubgun[i] == 1)
            {
                boughtGuns = boughtGuns + 1;
            }
        }

        // Stored before the achievement blocks, so the National Army block below reads this fresh
        // count rather than an older saved value.
        UserProfile.buy_all_guns = boughtGuns;
        // Fifteen or more owned guns sets achievement slot 15, the same index AchievementReward
        // uses for the National Army reward. This method only sets the flag; a lower count leaves
        // it as it was.
        if(boughtGuns >=15)
        {
            UserProfile.playerAchievements[15] = 1;
        }

        // Logged on every enable, so each visit to the screen is counted, not only the first.
        GoogleAnalytics.LogScreen("Achievement Screen");

        btnMission.Text = Language.MISSION;
        btnWeapon.Text = Language.WEAPONS;
        btnAchievement.Text = Language.ACHIEVEMENT;

        // Every title uses the same opaque yellow, Color32(255, 232, 73, 255). Each description
        // comes from the Language entry with the _1 suffix that matches its title.
        lblBODYBAGGER_TITLE.Text = Language.BODYBAGGER;
        lblBODYBAGGER_TITLE.Color = new Color32(255, 232, 73, 255);
        lblBODYBAGGER_DES.Text = Language.BODYBAGGER_1;

        lblCORPSEMAN_TITLE.Text = Language.CORPSEMAN;
        lblCORPSEMAN_TITLE.Color = new Color32(255, 232, 73, 255);
        lblCORPSEMAN_DES.Text = Language.CORPSEMAN_1;

        lblWARRIOR_TITLE.Text = Language.WARRIOR;
        lblWARRIOR_TITLE.Color = new Color32(255, 232, 73, 255);
        lblWARRIOR_DES.Text = Language.WARRIOR_1;

        lblGOW_TITLE.Text = Language.GODOFWAR;
        lblGOW_TITLE.Color = new Color32(255, 232, 73, 255);
        lblGOW_DES.Text = Language.GODOFWAR_1;

        lblHE_TITLE.Text = Language.HEGRENADEEXPERT;
        lblHE_TITLE.Color = new Color32(255, 232, 73, 255);
        lblHE_DES.Text = Language.HEGRENADEEXPERT_1;

        lblGLOCK18_TITLE.Text = Language.GLOCK18EXPERT;
        lblGLOCK18_TITLE.Color = new Color32(255, 232, 73, 255);
        lblGLOCK18_DES.Text = Language.GLOCK18EXPERT_1;

        lblDEMOLITION_TITLE.Text = Language.DEMOLITIONMAN;
        lblDEMOLITION_TITLE.Color = new Color32(255, 232, 73, 255);
        lblDEMONLITION_DES.Text = Language.DEMOLITIONMAN_1;

        lblPISTOL_TITLE.Text = Language.PISTOLHEADSHOT;
        lblPISTOL_TITLE.Color = new Color32(255, 232, 73, 255);
        lblPISTOL_DES.Text = Language.PISTOLHEADSHOT_1;

        lblM249_TITLE.Text = Language.M249EXPERT;
        lblM249_TITLE.Color = new Color32(255, 232, 73, 255);
        lblM249_DES.Text = Language.M249EXPERT_1;

        lblAWP_TITLE.Text = Language.AWPEXPERT;
        lblAWP_TITLE.Color = new Color32(255, 232, 73, 255);
        lblAWP_DES.Text = Language.AWPEXPERT_1;

        lblM4A1_TITLE.Text = Language.M4A1EXPERT;
        lblM4A1_TITLE.Color = new Color32(255, 232, 73, 255);
        lblM4A1_DES.Text = Language.M4A1EXPERT_1;

        lblBSZ_TITLE.Text = Language.BATTLESIGHTZONE;
        lblBSZ_TITLE.Color = new Color32(255, 232, 73, 255);
        lblBSZ_DES.Text = Language.BATTLESIGHTZONE_1;

        lblAK47_TITLE.Text = Language.AK47EXPERT;
        lblAK47_TITLE.Color = new Color32(255, 232, 73, 255);
        lblAK47_DES.Text = Language.AK47EXPERT_1;

        lblTTHW_TITLE.Text = Language.THREETHEHADRWAY;
        lblTTHW_TITLE.Color = new Color32(255, 232, 73, 255);
        lblTTHW_DES.Text = Language.THREETHEHADRWAY_1;

        lblBA_TITLE.Text = Language.BLINDAMBITION;
        lblBA_TITLE.Color = new Color32(255, 232, 73, 255);
        lblBA_DES.Text = Language.BLINDAMBITION_1;

        lblNA_TITLE.Text = Language.NATIONALARMY;
        lblNA_TITLE.Color = new Color32(255, 232, 73, 255);
        lblNA_DES.Text = Language.NATIONALARMY_1;

        lblPM_TITLE.Text = Language.PROMOTED;
        lblPM_TITLE.Color = new Color32(255, 232, 73, 255);
        lblPM_DES.Text = Language.PROMOTED_1;

        lblCD_TITLE.Text = Language.COWBOYDIPLOMACY;
        lblCD_TITLE.Color = new Color32(255, 232, 73, 255);
        lblCD_DES.Text = Language.COWBOYDIPLOMACY_1;

        lblTHB_TITLE.Text = Language.THEHURTBLOCKER;
        lblTHB_TITLE.Color = new Color32(255, 232, 73, 255);
        lblTHB_DES.Text = Language.THEHURTBLOCKER_1;

        lblFIVESEVEN_TITLE.Text = Language.FIVESEVENEXPERT;
        lblFIVESEVEN_TITLE.Color = new Color32(255, 232, 73, 255);
        lblFIVESEVEN_DES.Text = Language.FIVESEVENEXPERT_1;

        //Bodybagger
        if (UserProfile.kill_All < 25)
        {
            // Both branches set the bar to the raw kill count; only the text differs. With
            // kill_All = 12 the label reads 12/25; with kill_All = 40 it reads 25/25 and the bar
            // gets 40.
            lblNumberOfBODYBAGGER.Text = UserProfile.kill_All + "/25";
            prgBODYBAGGER.Value = UserProfile.kill_All;
        }
        else
        {
            lblNumberOfBODYBAGGER.Text = "25/25";
            prgBODYBAGGER.Value = UserProfile.kill_All;
        }
        //Corpseman
        if (UserProfile.kill_All < 100)
        {
            // Corpseman, Warrior and God of War read the same kill_All counter as Bodybagger
            // against larger targets, so a single kill advances all four labels and bars at once.
            lblNumberOfCORPSEMAN.Text = UserProfile.kill_All + "/100";
            prgCORPSEMAN.Value = UserProfile.kill_All;
        }
        else
        {
            lblNumberOfCORPSEMAN.Text = "100/100";
            prgCORPSEMAN.Value = UserProfile.kill_All;
        }
        //Warrior
        if (UserProfile.kill_All < 500)
        {
            lblNumberOfWARRIOR.Text = UserProfile.kill_All + "/500";
            prgWARRIOR.Value = UserProfile.kill_All;
        }
        else
        {
            lblNumberOfWARRIOR.Text = "500/500";
            prgWARRIOR.Value = UserProfile.kill_All;
        }
        //God of war
        if (UserProfile.kill_All < 10000)
        {
            // Thousands are written with a dot as the group separator in these fixed strings, so a
            // target of 10000 shows as 10.000. The live counter itself is printed without any
            // separator.
            lblNumberOfGOW.Text = UserProfile.kill_All + "/10.000";
            prgGOW.Value = UserProfile.kill_All;
        }
        else
        {
            lblNumberOfGOW.Text = "10.000/10.000";
            prgGOW.Value = UserProfile.kill_All;
        }
        //HE-grenadeExpert
        if (UserProfile.kill_HE < 100)
        {
            // Grenade kills against a target of 100. A counter of exactly 100 already falls into
            // the capped branch and prints 100/100.
            lblNumberOfHE.Text = UserProfile.kill_HE + "/100";
            prgHE.Value = UserProfile.kill_HE;
        }
        else
        {
            lblNumberOfHE.Text = "100/100";
            prgHE.Value = UserProfile.kill_HE;
        }

        //Glock18 Expert
        if (UserProfile.kill_Glock < 100)
        {
            lblNumberOfGLOCK18.Text = UserProfile.kill_Glock + "/100";
            prgGLOCK18.Value = UserProfile.kill_Glock;
        }
        else
        {
            lblNumberOfGLOCK18.Text = "100/100";
            prgGLOCK18.Value = UserProfile.kill_Glock;
        }

        //Demolition Man
        if (UserProfile.kill_Bom_disable < 5)
        {
            // Demolition Man reads kill_Bom_disable against a target of 5. The Hurt Blocker block
            // further down reads the same counter against 100.
            lblNumberOfDEMONLITION.Text = UserProfile.kill_Bom_disable + "/5";
            prgDEMONLITION.Value = UserProfile.kill_Bom_disable;
        }
        else
        {
            lblNumberOfDEMONLITION.Text = "5/5";
            prgDEMONLITION.Value = UserProfile.kill_Bom_disable;
        }

        //Pistol Headshot
        if (UserProfile.kill_Pistol_All_Headshot < 100)
        {
            // Only kill_Pistol_All_Headshot feeds this entry, unlike Battle Sight Zone below,
            // which reads kill_All_Headshot.
            lblNumberOfPISTOL.Text = UserProfile.kill_Pistol_All_Headshot + "/100";
            prgPISTOL.Value = UserProfile.kill_Pistol_All_Headshot;
        }
        else
        {
            lblNumberOfPISTOL.Text = "100/100";
            prgPISTOL.Value = UserProfile.kill_Pistol_All_Headshot;
        }

        //M249 Expert
        if (UserProfile.kill_M249 < 100)
        {
            lblNumberOfM249.Text = UserProfile.kill_M249 + "/100";
            prgM249.Value = UserProfile.kill_M249;
        }
        else
        {
            lblNumberOfM249.Text = "100/100";
            prgM249.Value = UserProfile.kill_M249;
        }

        //AWP Expert
        if (UserProfile.kill_AWP < 500)
        {
            lblNumberOfAWP.Text = UserProfile.kill_AWP + "/500";
            prgAWP.Value = UserProfile.kill_AWP;
        }
        else
        {
            lblNumberOfAWP.Text = "500/500";
            prgAWP.Value = UserProfile.kill_AWP;
        }

        //M4A1 Expert
        if (UserProfile.kill_M4A1 < 1000)
        {
            // M4A1 and AK47 share the 1000 target and its dotted label; each reads its own weapon
            // counter.
            lblNumberOfM4A1.Text = UserProfile.kill_M4A1 + "/1.000";
            prgM4A1.Value = UserProfile.kill_M4A1;
        }
        else
        {
            lblNumberOfM4A1.Text = "1.000/1.000";
            prgM4A1.Value = UserProfile.kill_M4A1;
        }

        //BSZ
        if (UserProfile.kill_All_Headshot < 250)
        {
            lblNumberOfBSZ.Text = UserProfile.kill_All_Headshot + "/250";
            prgBSZ.Value = UserProfile.kill_All_Headshot;
        }
        else
        {
            lblNumberOfBSZ.Text = "250/250";
            prgBSZ.Value = UserProfile.kill_All_Headshot;
        }

        //AK47 Expert
        if (UserProfile.kill_AK47 < 1000)
        {
            lblNumberOfAK47.Text = UserProfile.kill_AK47 + "/1.000";
            prgAK47.Value = UserProfile.kill_AK47;
        }
        else
        {
            lblNumberOfAK47.Text = "1.000/1.000";
            prgAK47.Value = UserProfile.kill_AK47;
        }

        //Three The Hard Way
        if (UserProfile.kill_3_ByOneHe < 1)
        {
            // With a target of 1 the split is between zero and nonzero: 0 prints 0/1, and any
            // count of 1 or more prints 1/1.
            lblNumberOfTTHW.Text = UserProfile.kill_3_ByOneHe + "/1";
            prgTTHW.Value = UserProfile.kill_3_ByOneHe;
        }
        else
        {
            lblNumberOfTTHW.Text = "1/1";
            prgTTHW.Value = UserProfile.kill_3_ByOneHe;
        }

        //Blind Ambition
        if (UserProfile.kill_FL < 25)
        {
            // Blind Ambition reads kill_FL against 25; a count of 25 prints the capped 25/25 text.
            lblNumberOfBA.Text = UserProfile.kill_FL + "/25";
            prgBA.Value = UserProfile.kill_FL;
        }
        else
        {
            lblNumberOfBA.Text = "25/25";
            prgBA.Value = UserProfile.kill_FL;
        }

        //National Army
        if (UserProfile.buy_all_guns < 15)
        {
            // Reads the buy_all_guns value written at the top of this method, so this label always
            // matches the gun count computed during this same enable.
            lblNumberOfNA.Text = UserProfile.buy_all_guns + "/15";
            prgNA.Value = UserProfile.buy_all_guns;
        }
        else
        {
            lblNumberOfNA.Text = "15/15";
            prgNA.Value = UserProfile.buy_all_guns;
        }

        //Promoted
        if (UserProfile.win_round < 200)
        {
            // Rounds won against a target of 200; for example, 150 prints 150/200 and 250 prints
            // 200/200.
            lblNumberOfPM.Text = UserProfile.win_round + "/200";
            prgPM.Value = UserProfile.win_round;
        }
        else
        {
            lblNumberOfPM.Text = "200/200";
            prgPM.Value = UserProfile.win_round;
        }

        //Cowboy Diplomacy
        if (UserProfile.saved_Hostage < 100)
        {
            // Saved hostages against a target of 100.
            lblNumberOfCD.Text = UserProfile.saved_Hostage + "/100";
            prgCD.Value = UserProfile.saved_Hostage;
        }
        else
        {
            lblNumberOfCD.Text = "100/100";
            prgCD.Value = UserProfile.saved_Hostage;
        }

        //Hurt Blocker
        if (UserProfile.kill_Bom_disable < 100)
        {
            // Same counter as Demolition Man, so a value of 7 shows 5/5 above and 7/100 here, and
            // both bars get 7.
            lblNumberOfTHB.Text = UserProfile.kill_Bom_disable + "/100";
            prgTHB.Value = UserProfile.kill_Bom_disable;
        }
        else
        {
            lblNumberOfTHB.Text = "100/100";
            prgTHB.Value = UserProfile.kill_Bom_disable;
        }

        //FIVE SEVEN
        if (UserProfile.kill_FS < 25)
        {
            // Five-seven kills against 25, the last of the twenty achievement blocks.
            lblNumberOfFIVESEVEN.Text = UserProfile.kill_FS + "/25";
            prgFIVESEVEN.Value = UserProfile.kill_FS;
        }
        else
        {
            lblNumberOfFIVESEVEN.Text = "25/25";
            prgFIVESEVEN.Value = UserProfile.kill_FS;
        }
       

    }
}
