/*
 * Sits on each racing car and runs one race from setup to result. On enable it finds scene objects
 * and starts delayedFind. delayedFind spawns an AI opponent when this player is alone in the room
 * or offline, then waits for PlayerSpawnerHandler.allPlayerSpawned. It then sets myCar and
 * otherCar, hands the result panels to LevelCompleteStatus and LevelFailStatus, and starts the
 * stopwatch countdown. delayedSpawnBot creates the bot, starts the race lights and later turns on
 * the AI driver. OnTriggerEnter at the finish decides first and second place from flags on both
 * cars.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class RaceStatusHandler : Photon.PunBehaviour
{
    public GameObject levelComplete;
    public GameObject levelFailed;
    [PunRPC]
    public RCC_CarControllerV3[] allCars;
    public GameObject myCar;
    public GameObject otherCar;

    GameObject loadingScreen;
    public StopWatchTimerHandler stopWatchTimer;
    /// <summary>
    /// onceCollided limits the finish check in OnTriggerEnter to the first finish contact.
    /// </summary>
    public bool onceCollided;

    GameObject gpScript;

    /// <summary>
    /// hasStarted is true from OnEnable until delayedFind finishes setting up the race.
    /// </summary>
    public bool hasStarted;

    //dummy stuff for single player
    public bool isBot;

    public Transform FirstLocationSpawn;
    public Transform SecondLocationSpawn;

    public GameObject[] bots;
    public GameObject newVehicle;
    /// <summary>
    /// spawnBots is set once a bot spawn is committed; delayedFind's online branch checks it before
    /// starting another.
    /// </summary>
    public bool spawnBots;

    // Use this for initialization
    void OnEnable()
    {
        hasStarted = true;

        // These objects are looked up by name, so each must exist and be active at enable time or
        // .transform fails.
        FirstLocationSpawn = GameObject.Find("Photon Spawn Point").transform;
        SecondLocationSpawn = GameObject.Find("Photon Spawn Point player2").transform;       

        loadingScreen = GameObject.Find("Loading Image");

        gpScript = GameObject.Find("GameplayScript_Handler");
        StartCoroutine(delayedFind());
    }

    IEnumerator delayedFind()
    {
        // A bot is spawned either online with only this player in the room and no bot yet, or
        // offline. A car marked isBot never spawns another bot.
        if (Application.internetReachability != NetworkReachability.NotReachable && PhotonNetwork.playerList.Length == 1 && !spawnBots)
        {
            if (!isBot)
            {
                StartCoroutine(delayedSpawnBot());
            }
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (!isBot)
            {
                StartCoroutine(delayedSpawnBot());
            }
        }

        // This wait ends when PlayerSpawnerHandler sets the flag two seconds after a second player
        // appears, or when delayedSpawnBot creates a bot.
        yield return new WaitUntil(() => GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned);
        yield return new WaitForSeconds(2);

        stopWatchTimer = GameObject.Find("Stop Watch Timer").GetComponent<StopWatchTimerHandler>();

        loadingScreen.SetActive(false);

        if (!isBot && Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Online human cars collect every car. The myCar/otherCar choice below needs at least
            // two entries here.
            allCars = FindObjectsOfType<RCC_CarControllerV3>();
        }

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // FindObjectsOfType does not promise an order, so myCar is this car and otherCar the
            // one of the two that is not.
            if (GetComponent<RCC_PhotonNetwork>() && !GetComponent<RCC_PhotonNetwork>().isMine)
            {
                // Both branches set the same pair. A car without RCC_PhotonNetwork keeps whatever
                // values were set elsewhere, for example by delayedSpawnBot.
                myCar = gameObject;
                otherCar = allCars[allCars[0].gameObject == gameObject ? 1 : 0].gameObject;
            }
            else if (GetComponent<RCC_PhotonNetwork>())
            {
                myCar = gameObject;
                otherCar = allCars[allCars[0].gameObject == gameObject ? 1 : 0].gameObject;
            }
        }

        // This undoes the mute from PlayerSpawnerHandler.OnEnable, under the same soundVol
        // condition.
        if(AudioListener.volume == 0 && PlayerPrefs.GetInt("soundVol", 0) == 0)
        {
            AudioListener.volume = 1;
        }

        /*setting complete and failed UI for race*/
        GetComponent<LevelCompleteStatus>().levelComplete = levelComplete;
        GetComponent<LevelFailStatus>().levelFail = levelFailed;

        // Clearing hasStarted marks setup as done, 5 s before the countdown starts.
        hasStarted = false;

        yield return new WaitForSeconds(5);

        if (isBot)
        {
            allCars = FindObjectsOfType<RCC_CarControllerV3>();
            myCar = gameObject;
            
            // A bot takes the first car without isBot as its rival. Every car in allCars must have
            // a RaceStatusHandler, or the isBot check meets a null component.
            for(int i = 0; i < allCars.Length; i++)
            {
                if(!allCars[i].GetComponent<RaceStatusHandler>().isBot)
                {
                    otherCar = allCars[i].gameObject;
                    break;
                }
            }


        }



        stopWatchTimer.transform.parent.GetComponent<Animator>().enabled = true;
        stopWatchTimer.stopTimer = false;
        StartCoroutine(stopWatchTimer.StartCoundownTimer());
    }

    IEnumerator delayedSpawnBot()
    {
        // This repeats delayedFind's online test. Online and alone, it waits 8 s for a second
        // human before committing to a bot; otherwise it waits 1.2 s.
        if (Application.internetReachability != NetworkReachability.NotReachable && PhotonNetwork.playerList.Length == 1 && !spawnBots)
        {
            yield return new WaitForSeconds(8f);

            // A second human has joined in the meantime: no bot, and nothing more to do here.
            if (GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned)
            {
                yield break;
            }

            spawnBots = true;

            if (GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned)
            {
                yield break;
            }
            else
            {
                // Random.Range with ints excludes the upper bound, so any index from 0 to
                // bots.Length - 1 can be picked. For example, with 3 bots it picks 0, 1 or 2. The
                // bot starts at SecondLocationSpawn.
                newVehicle = Instantiate<GameObject>(bots[Random.Range(0, bots.Length)].gameObject, SecondLocationSpawn.position, SecondLocationSpawn.rotation);
                // Setting this flag ends the WaitUntil in delayedFind for this car.
                GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned = true;
                myCar = gameObject;
                // otherCar becomes the root of the first AI controller found, which is the bot
                // just created if it is the only one in the scene.
                otherCar = FindObjectOfType<RCC_AICarController>().transform.root.gameObject;
                RaceLightsHandler rcLights = GameObject.Find("RaceEventsLights").GetComponent<RaceLightsHandler>();
                rcLights.startLightsCounter();
            }
        }
        else
        {
            yield return new WaitForSeconds(1.2f);

            spawnBots = true;

            newVehicle = Instantiate<GameObject>(bots[Random.Range(0, bots.Length)].gameObject, SecondLocationSpawn.position, SecondLocationSpawn.rotation);
            GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned = true;
            myCar = gameObject;
            otherCar = FindObjectOfType<RCC_AICarController>().transform.root.gameObject;
            RaceLightsHandler rcLights = GameObject.Find("RaceEventsLights").GetComponent<RaceLightsHandler>();
            rcLights.startLightsCounter();
        }

        // This is reached only after the flag was set above, so it waits a single frame before the
        // 6.5 s delay.
        if (GameObject.Find("Spawn Players").GetComponent<PlayerSpawnerHandler>().allPlayerSpawned)
        {
            yield return null;
        }
        
        // Since the lights started at bot spawn, 6.5 s lands after their 5 s sequence has ended.
        yield return new WaitForSeconds(6.5f);

        // The camera and the active vehicle both switch to the root of the first object tagged
        // Player.
        RCC_SceneManager.Instance.activePlayerCamera.SetTarget(GameObject.FindGameObjectWithTag("Player").transform.root.gameObject);
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("Player").transform.root.GetComponent<RCC_CarControllerV3>();

        // The third child of RCCCanvasPhoton is switched on; this relies on that child order.
        GameObject.Find("RCCCanvasPhoton").transform.GetChild(2).gameObject.SetActive(true);

        // The online and offline branches do the same thing: whichever of otherCar or myCar has an
        // AI controller is turned on with a speed cap. Integer Random.Range(250, 350) gives a cap
        // from 250 to 349.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (otherCar.GetComponent<RCC_AICarController>())
            {
                otherCar.GetComponent<RCC_AICarController>().enabled = true;
                otherCar.GetComponent<RCC_AICarController>().limitSpeed = true;
                otherCar.GetComponent<RCC_AICarController>().maximumSpeed = Random.Range(250, 350);
            }
            else if (myCar.GetComponent<RCC_AICarController>())
            {
                myCar.GetComponent<RCC_AICarController>().enabled = true;
                myCar.GetComponent<RCC_AICarController>().limitSpeed = true;
                myCar.GetComponent<RCC_AICarController>().maximumSpeed = Random.Range(250, 350);
            }

        }
        else if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (otherCar.GetComponent<RCC_AICarController>())
            {
                otherCar.GetComponent<RCC_AICarController>().enabled = true;
                otherCar.GetComponent<RCC_AICarController>().limitSpeed = true;
                otherCar.GetComponent<RCC_AICarController>().maximumSpeed = Random.Range(250, 350);
            }
            else if (myCar.GetComponent<RCC_AICarController>())
            {
                myCar.GetComponent<RCC_AICarController>().enabled = true;
                myCar.GetComponent<RCC_AICarController>().limitSpeed = true;
                myCar.GetComponent<RCC_AICarController>().maximumSpeed = Random.Range(250, 350);
            }
        }
    }

    void changeCameraAngle()
    {
        // Moves myCar to the first spawn point and otherCar to the second; rotations are left
        // unchanged.
        myCar.transform.position = FirstLocationSpawn.position;
        otherCar.transform.position = SecondLocationSpawn.position;
    }

    void OnTriggerEnter(Collider col)
    {
        // Only the first contact with a trigger tagged RaceCompleteTrigger counts.
        if (col.transform.CompareTag("RaceCompleteTrigger") && !onceCollided)
        {
            onceCollided = true;
            // If the rival has not already claimed first, this car takes first and the rival takes
            // second. For example, if the human finishes first, the bot's carCameFirst is still
            // false, so the human is marked first and sees the success panel. If the bot finished
            // first, its own handler marked it first, so the human's flags stay as they are and
            // showFail runs unless carCameFirst was already true.
            if (!otherCar.GetComponent<RCC_CarControllerV3>().carCameFirst)
            {
                myCar.GetComponent<RCC_CarControllerV3>().carCameFirst = true;
                otherCar.GetComponent<RCC_CarControllerV3>().carCameSecond = true;
                myCar.GetComponent<RCC_CarControllerV3>().carCameSecond = false;
                otherCar.GetComponent<RCC_CarControllerV3>().carCameFirst = false;
            }

            // Result panels are shown only for a car without an AI controller.
            if (myCar.GetComponent<RCC_AICarController>() == null && myCar.GetComponent<RCC_CarControllerV3>().carCameFirst)
            {
                /* show success page */
                myCar.GetComponent<LevelCompleteStatus>().showComplete();
            }
            else if (myCar.GetComponent<RCC_AICarController>() == null)
            {
                myCar.GetComponent<LevelFailStatus>().showFail();
            }


            if (GetComponent<RCC_AICarController>())
            {
                StartCoroutine(delayedRCCAIStop());
            }
        }
    }

    IEnumerator delayedRCCAIStop()
    {
        yield return new WaitForSeconds(0.5f);
    }
    /* success and failure buttons (call Home and Retry for race)*/
    public void callHome()
     {
        loadingScreen.SetActive(true);
        // timeScale is reset to 1 so the next scene does not start paused or slowed if the race
        // changed it. Scene index 1 is then loaded and the Photon session is closed.
        Time.timeScale = 1f;
        SceneManager.LoadScene(1);
        PhotonNetwork.Disconnect();
    }

    public void callRetry()
    {
         loadingScreen.SetActive(true);
        Time.timeScale = 1f;
        // Retry disconnects first, then reloads the current scene by its name.
        PhotonNetwork.Disconnect();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
