/*
 * Runs a bomb event on a random timer. Once 10 to 19 seconds pass while the panel is hidden and
 * the player's DisableBom count is 0, it shows the bomb panel over the game controls. It then
 * watches the static Bomb flags: enter counts a defusal and restores play, and dead sets HP to 0
 * and shows the blast. Either way it resets those flags and destroys itself.
 */
using UnityEngine;

public class ActiveBomb : MonoBehaviour
{
    public GameObject bombPanel;
    public GameObject gameControlPanel;
    public GameObject atomic;

    private float timer;
    private float timeCount;
    private PlayerInfo playerInfo;
    private Camera zoomCam;

    void Start()
    {
        // The int overload of Random.Range excludes its upper bound, so the delay is a whole
        // number from 10 to 19 seconds.
        timer = Random.Range(10, 20);
        playerInfo = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerInfo>();
        zoomCam = GameObject.FindGameObjectWithTag("ZoomCamera").GetComponent<Camera>();
    }

    void Update()
    {
        if (!bombPanel.activeInHierarchy && playerInfo.DisableBom==0)
        {
            timeCount += Time.deltaTime;
        }
        if (timeCount >= timer)
        {
            bombPanel.SetActive(true);
            gameControlPanel.SetActive(false);
            timeCount = 0;
            zoomCam.enabled = false;
        }

        if(Bomb.enter)
        {
            playerInfo.DisableBom++;
            zoomCam.enabled = true;
            bombPanel.SetActive(false);
            gameControlPanel.SetActive(true);
            // The static state is cleared before destroying, so a later bomb instance does not see
            // a stale result.
            Bomb.randomString = string.Empty;
            Bomb.enter = false;
            Bomb.dead = false;
            if (Application.platform == RuntimePlatform.Android)
            {
                GoogleMobileAdsDemoScript.bannerView.Hide();
            }
            Destroy(this.gameObject);
        }        

        if(Bomb.dead)
        {
            Bomb.randomString = string.Empty;
            Bomb.enter = false;
            Bomb.dead = false;
            zoomCam.enabled = false;
            bombPanel.SetActive(false);
            playerInfo.HP = 0;
            atomic.SetActive(true);
            if (Application.platform == RuntimePlatform.Android)
            {
                GoogleMobileAdsDemoScript.bannerView.Hide();
            }
            Destroy(this.gameObject);
        }
    }
}
