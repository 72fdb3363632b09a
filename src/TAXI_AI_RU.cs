/*
 * Runs the main game loop for one taxi scene. It loads saved progress from PlayerPrefs, or seeds
 * it on first run, and applies the menu graphics settings. Each frame it handles dialog OK-button
 * clicks, running out of fuel, the engine sound, fades and the nightly driver payout. Every 25th
 * frame it drives the slower state machines: the intro panel, the game-win window, the thief
 * event, the ride payout, the level banner, the fuel, clock and money text, and random passenger
 * spawning. Coordination runs through public static flags, several raised only elsewhere, that
 * this class reads, acts on and resets.
 */
using System;
using UnityEngine;

public class TAXI_AI_RU : MonoBehaviour
{
    public GameObject GAME_WIN_WIN, WIN_GAME_OK;
    public GameObject AMBIENT_DAY, AMBIENT_NIGHT;
    public GameObject THIEF_WINDOW;
    public GameObject THIED_WINDOW_OK;
    public GameObject CLOCK2;
    public GameObject POLICE_PREFAB;
    public GameObject THIEF_DONE_WIN, THIEF_DONE_OK, THIEF_TEXT;
    public static int ADD_NASTROY2;
    public GameObject THIEF, THIEF_WIN, THIEF_WIN_OK;
    /// <summary>
    /// THIEF_MODE 1 runs the thief event. THIEF_FALIED 1 means a loss, and THIEF_MONEY is
    /// subtracted on confirm. THIEF_FALIED 2 means a win, and 300 is paid on confirm. THIEF_MODE
    /// and THIEF_FALIED go back to 0 when an outcome is handled.
    /// </summary>
    public static int THIEF_MODE, THIEF_FALIED, THIEF_MONEY;
    /// <summary>
    /// Local stage of the thief event: 0 means the police car and intro window have not been
    /// spawned yet, 1 means the intro window is open, and 2 means it was confirmed and CLOCK2 is
    /// shown.
    /// </summary>
    private int thief_tutorial;
    public AudioClip THIEF_SND;
    public GameObject TIME_BONUS_OBJ;
    /// <summary>
    /// TIME_BONUS_ACTIVE toggles TIME_BONUS_OBJ and its audio on each 25th-frame pass.
    /// TIME_BONUS_SCORE is added into the ride total at completion.
    /// </summary>
    public static int TIME_BONUS_ACTIVE, TIME_BONUS_SCORE;
    /// <summary>
    /// Grows while the completion window is open and reveals its four rows one after another at
    /// thresholds 1, 2, 3 and 4. It is reset to 0 when that window is confirmed.
    /// </summary>
    private float TIMER_ROWS;
    private int TOTAL;
    private int XP_ADD;
    private int ROAD_MONEY;
    public static int CLIENT_STATUS_MONEY;
    private int SND_2_PLAY;
    public GameObject CLIENT_STATUS_OBJ, TIME_OBJ, XP_OBJ, TOTAL_OBJ;
    public static int LEVEL_IP;
    public GameObject ROAD_TYPE_1, ROAD_TYPE_2, ROAD_TYPE_3, ROAD_TYPE_4, ROAD_TYPE_5;
    public GameObject TOTAL_COST, ROAD_COST, CLIENT_STATUS_COST, XP_COST;
    public GameObject TIME_BONUS, TIME_BONUS_COST;
    public GameObject TAXI_COMPLETE, TAXI_COMPLETE_OK;
    public static int COMPLETE_WIN;
    public AudioClip LEVEL_UP;
    public static int CLIENT_ESC;
    public GameObject CLIENT_ESCAPE, CLIENT_ESCAPE_OK;
    public GameObject STATUS_CLIENT;
    public GameObject LEVEL_TEXT, LEVEL_;
    /// <summary>
    /// Seconds left on the new-client message. It is set to 5 when a passenger spawns and counted
    /// down per frame.
    /// </summary>
    public static float new_CLIENT_SMS;
    public AudioClip ENGINE;
    public AudioClip SMS;
    public AudioClip OK_SOUND;
    public AudioClip ESCPAE;
    public AudioClip WIN_SND;
    public GameObject NEW_CLIENT_MESSAGE;
    public GameObject MOBILE_GUI;
    public GameObject WAYPOINTS;
    public GameObject BENZIN_EMPTY, BENZIN_OK;
    public GameObject PASSENEGRS, PASSENEGRS2, PASSENEGRS3, PASSENEGRS4, PASSENEGRS5, PASSENEGRS6, PASSENEGRS7, PASSENEGRS8, PASSENEGRS9, PASSENEGRS10;
    /// <summary>
    /// 1 when no ride is in progress, which allows passenger spawning and the nightly payout. It
    /// becomes 0 the moment a passenger is spawned.
    /// </summary>
    public static int COMPLETE_TAXI;
    public static int WIN_ALPHA;
    public GameObject ALPHA;
    /// <summary>
    /// Alpha of the black ALPHA sprite overlay. Setting it to 1 starts a fade, and it drops by 0.01
    /// each frame, so a full fade lasts about 100 frames whatever the frame time.
    /// </summary>
    public static float ALPHA2;
    public GameObject ALPHA_WIN;
    /// <summary>
    /// Alpha of the green ALPHA_WIN overlay. It starts at 0.5 for level-ups and ride wins and drops
    /// by 0.01 per frame, so it lasts about 50 frames.
    /// </summary>
    public static float ALPHA_WIN2;
    private int CLIENT_RND;
    public static int TAXI_BUYED;
    public static int MONEY, CURRENT_CAR, FUEL, CURRENT_LEVEL;
    public GameObject MONEYS, FUEL_TEXT, TIME, NEW_OPLATA, NEW_OPLATA_TEXT;
    public static int CURRENT_PROGRESS, CURRENT_BENZIN;
    /// <summary>
    /// Countdown for the "LEVEL n" banner. Messages, fades and payouts zero it so the banner gives
    /// way to them.
    /// </summary>
    public static float TIMER_LEVELSHOW;
    /// <summary>
    /// Makes the ride payout be computed and added to MONEY once per completion window. It is
    /// cleared when that window is confirmed.
    /// </summary>
    private int Check;
    private int TAKSIST1, TAKSIST2, TAKSIST3, TAKSIST4, TAKSIST5, TAKSIST6, TAKSIST7, TAKSIST8, TAKSIST9, TAKSIST10, TAKSIST11, TAKSIST12, TAKSIST13, TAKSIST14, TAKSIST15;
    public static int TAKSIST_BABLO, ALL_BABLO, HIRED;
    private float NEW_OPLATA_float;
    /// <summary>
    /// Set to 1 inside the nightly payout window and consumed by Update once no payout banner is
    /// showing.
    /// </summary>
    private int SHOW_OPLATA;
    /// <summary>
    /// Time left before the engine clip may replay; 0 means ready.
    /// </summary>
    public static float ENGINE_START_DELAY;
    public static int ADD_NASTROY;
    public static int WIN_GAME;
    private RaycastHit hit;
    /// <summary>
    /// Copy of the "START" preference. It is set to 1 in memory as soon as the intro panel is
    /// shown, so the panel appears at most once per session.
    /// </summary>
    private int TUTORIAL_SHOWN;
    public Vignetting PCSCRIPT;
    public GameObject TRAFFIC_LOW, TRAFFIC_MED, TRAFFIC_HIGH;
    public GameObject FIRTS, FIRTS_OKAY;
    public GameObject LIGHTS_MESH;
    void Awake()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install lands here. It writes
        // the starting save: 100 money, 100 fuel, car 1, level 1, hour 7, and all flags zeroed.
        if (PlayerPrefs.GetInt("PLAYER_DATA") == 0)
        {
            PlayerPrefs.SetInt("CONTINUE", 0);
            PlayerPrefs.SetInt("WIN", 0);
            PlayerPrefs.SetInt("MONEY", 100);
            PlayerPrefs.SetInt("FUEL", 100);
            PlayerPrefs.SetInt("CAR", 1);
            PlayerPrefs.SetInt("LEVEL", 1);
            PlayerPrefs.SetInt("CURRENT_PROGRESS", 0);
            PlayerPrefs.SetInt("PLAYER_DATA", 1);
            PlayerPrefs.SetFloat("TIME", 7);
            PlayerPrefs.SetInt("HOUSE_2", 0);
            PlayerPrefs.SetInt("HOUSE_3", 0);
            PlayerPrefs.SetInt("TAXI_BUYED", 0);
            PlayerPrefs.SetInt("TAKSIST_1", 0);
            PlayerPrefs.SetInt("TAKSIST_2", 0);
            PlayerPrefs.SetInt("TAKSIST_3", 0);
            PlayerPrefs.SetInt("TAKSIST_4", 0);
            PlayerPrefs.SetInt("TAKSIST_5", 0);
            PlayerPrefs.SetInt("TAKSIST_6", 0);
            PlayerPrefs.SetInt("TAKSIST_7", 0);
            PlayerPrefs.SetInt("TAKSIST_8", 0);
            PlayerPrefs.SetInt("TAKSIST_9", 0);
            PlayerPrefs.SetInt("TAKSIST_10", 0);
            PlayerPrefs.SetInt("TAKSIST_11", 0);
            PlayerPrefs.SetInt("TAKSIST_12", 0);
            PlayerPrefs.SetInt("TAKSIST_13", 0);
            PlayerPrefs.SetInt("TAKSIST_14", 0);
            PlayerPrefs.SetInt("TAKSIST_15", 0);

            // Of these statics, only TAKSIST_BABLO and ALL_BABLO keep their values; the loads
            // below overwrite the rest from the preferences just written.
            TAKSIST_BABLO = 0;
            ALL_BABLO = 0;
            MONEY = 100;
            FUEL = CURRENT_BENZIN;
            CURRENT_CAR = 1;
            CURRENT_LEVEL = 1;
            CURRENT_PROGRESS = 0;
            TOD_Sky.HOUR = 7;
        }

        // Runs on every scene load, so the statics always start from the saved values rather than
        // from whatever a previous scene left in memory.
        TAXI_BUYED = PlayerPrefs.GetInt("TAXI_BUYED");
        MONEY = PlayerPrefs.GetInt("MONEY");
        FUEL = PlayerPrefs.GetInt("FUEL");
        CURRENT_CAR = PlayerPrefs.GetInt("CAR");
        CURRENT_LEVEL = PlayerPrefs.GetInt("LEVEL");
        CURRENT_PROGRESS = PlayerPrefs.GetInt("CURRENT_PROGRESS");
        TOD_Sky.HOUR = PlayerPrefs.GetFloat("TIME");
        WIN_GAME = PlayerPrefs.GetInt("WIN");
        // Shows the level banner at scene start; CURRENT_BENZIN mirrors the loaded fuel.
        TIMER_LEVELSHOW = 5;
        CURRENT_BENZIN = FUEL;


    }

    void Start()
    {

        // Scene objects are toggled from Menu's static settings. Values other than those tested
        // leave the objects in their scene state.
        if (Menu.LIGHTS == 1)
        {
            LIGHTS_MESH.SetActive(true);
        }
        else
        {
            LIGHTS_MESH.SetActive(false);
        }


        // Exactly one traffic group is active for TRAFFIC 0, 1 or 2.
        if (Menu.TRAFFIC == 0)
        {
            TRAFFIC_LOW.SetActive(true);
            TRAFFIC_MED.SetActive(false);
            TRAFFIC_HIGH.SetActive(false);
        }

        if (Menu.TRAFFIC == 1)
        {
            TRAFFIC_LOW.SetActive(false);
            TRAFFIC_MED.SetActive(true);
            TRAFFIC_HIGH.SetActive(false);
        }

        if (Menu.TRAFFIC == 2)
        {
            TRAFFIC_LOW.SetActive(false);
            TRAFFIC_MED.SetActive(false);
            TRAFFIC_HIGH.SetActive(true);
        }


        if (Menu.POST_FX == 1)
        {
            PCSCRIPT.enabled = true;
        }
        if (Menu.POST_FX == 0)
        {
            PCSCRIPT.enabled = false;
        }

    

        // The engine clip is ready to play and the car gets control. A sleep timeout of -1 keeps
        // the device screen from dimming while driving.
        ENGINE_START_DELAY = 0;
        CarControllerV2.canControls = true;
        Screen.sleepTimeout = -1;

        TAKSIST1 = PlayerPrefs.GetInt("TAKSIST_1");
        TAKSIST2 = PlayerPrefs.GetInt("TAKSIST_2");
        TAKSIST3 = PlayerPrefs.GetInt("TAKSIST_3");
        TAKSIST4 = PlayerPrefs.GetInt("TAKSIST_4");
        TAKSIST5 = PlayerPrefs.GetInt("TAKSIST_5");
        TAKSIST6 = PlayerPrefs.GetInt("TAKSIST_6");
        TAKSIST7 = PlayerPrefs.GetInt("TAKSIST_7");
        TAKSIST8 = PlayerPrefs.GetInt("TAKSIST_8");
        TAKSIST9 = PlayerPrefs.GetInt("TAKSIST_9");
        TAKSIST10 = PlayerPrefs.GetInt("TAKSIST_10");
        TAKSIST11 = PlayerPrefs.GetInt("TAKSIST_11");
        TAKSIST12 = PlayerPrefs.GetInt("TAKSIST_12");
        TAKSIST13 = PlayerPrefs.GetInt("TAKSIST_13");
        TAKSIST14 = PlayerPrefs.GetInt("TAKSIST_14");
        TAKSIST15 = PlayerPrefs.GetInt("TAKSIST_15");

        // Resets per-scene statics so a ride or completion window from an earlier load does not
        // carry over. COMPLETE_TAXI = 1 lets passenger spawning start.
        Check = 0;
        COMPLETE_WIN = 0;
        new_CLIENT_SMS = 0;
        COMPLETE_TAXI = 1;
        TUTORIAL_SHOWN = PlayerPrefs.GetInt("START");
        // Caps the frame rate at 45, which also sets the pace of the per-frame fades and of the
        // every-25th-frame checks below.
        Application.targetFrameRate = 45;

    }

 

    void Update()
    {
        // Each dialog button has its own block that raycasts from the mouse position when the left
        // button is released. Only the hit collider's object is compared, so each button needs a
        // collider.
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject == FIRTS_OKAY)
                {
                    // Saving START keeps the intro panel hidden in later sessions. Until this is
                    // pressed, the panel reappears on each new scene load.
                    PlayerPrefs.SetInt("START", 1);
                    WAYPOINTS.SetActive(true);
                    MOBILE_GUI.SetActive(true);
                    FIRTS.SetActive(false);
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                }
            }
        }



        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {

                if (hit.collider.gameObject == WIN_GAME_OK)
                {
                    WAYPOINTS.SetActive(true); MOBILE_GUI.SetActive(true);  GAME_WIN_WIN.SetActive(false);
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                }
            }
        }

        // After the start sound, ENGINE_START_DELAY of 1 counts down by frame time. Once it drops
        // below 0.3, about 0.7 s later, it is zeroed and CarControllerV2.canControls is cleared.
        // That also stops the branch below from replaying the clip until canControls is set true
        // again.
        if (ENGINE_START_DELAY > 0.2f)
        {
            ENGINE_START_DELAY -= Time.deltaTime;

            if (ENGINE_START_DELAY < 0.3f)
            {
                ENGINE_START_DELAY = 0;
                CarControllerV2.canControls = false;
            }
        }


        // Plays the engine clip when motor input appears while control is allowed and no delay is
        // pending.
        if (CarControllerV2.canControls && ENGINE_START_DELAY == 0)
        {
            if (CarControllerV2.motorInput != 0)
            {
                AudioSource.PlayClipAtPoint(ENGINE, Camera.main.transform.position);
                ENGINE_START_DELAY = 1;
            }
        }

        // Pays the hired drivers' earnings once. SHOW_OPLATA is raised by the 23:00 check below,
        // and the payout waits until any earlier payout banner has finished (NEW_OPLATA_float
        // below 0.2). Clearing new_CLIENT_SMS gives the payout banner priority.
        if (SHOW_OPLATA == 1 && NEW_OPLATA_float < 0.2f)
        {
            SHOW_OPLATA = 0;
            TIMER_LEVELSHOW = 0;
            new_CLIENT_SMS = 0;
            NEW_OPLATA_float = 5f;
            NEW_OPLATA.SetActive(true);
            AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
            MONEY += TAKSIST_BABLO;
        }

        // Keeps the payout banner up for its 5 seconds and hides it in the last 0.2.
        if (NEW_OPLATA_float > 0)
        {
            TIMER_LEVELSHOW = 0;
            NEW_OPLATA_float -= Time.deltaTime;
            NEW_OPLATA.SetActive(true);
            if (NEW_OPLATA_float < 0.2f)
            {
                NEW_OPLATA.SetActive(false);
            }
        }



        // The client message only counts down while no payout banner is showing, so a payout
        // postpones it instead of overlapping it.
        if (new_CLIENT_SMS > 0 && NEW_OPLATA_float < 0.2f)
        {
            TIMER_LEVELSHOW = 0;
            new_CLIENT_SMS -= Time.deltaTime;
            NEW_CLIENT_MESSAGE.SetActive(true);
            if (new_CLIENT_SMS < 0.2f)
            {
                NEW_CLIENT_MESSAGE.SetActive(false);
            }
        }

        // With fuel gone outside a station, the car's motor input is forced to zero every frame
        // and the empty-tank dialog stays up.
        if (FUEL < 1 && ZAPRAVKA.in_station == 0)
        {
            WAYPOINTS.SetActive(false);
            CarControllerV2.motorInput = 0;
            BENZIN_EMPTY.SetActive(true);
            MOBILE_GUI.SetActive(false);
        }



        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {

                // Dismissing the escaped-client dialog returns to the idle state. COMPLETE_TAXI =
                // 1 re-enables spawning, and resetting SND_2_PLAY lets the next escape play its
                // sound.
                if (hit.collider.gameObject == CLIENT_ESCAPE_OK)
                {
                    CLIENT_ESCAPE.SetActive(false);
                    COMPLETE_TAXI = 1;
                    TIME_BONUS_ACTIVE = 0;
                    MOBILE_GUI.SetActive(true);
                    CLIENT_ESC = 0;
                    WAYPOINTS.SetActive(true);
                    SND_2_PLAY = 0;
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                }
            }
        }


        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Confirming the thief intro moves the thief stage to 2, which shows CLOCK2 on the
                // next 25th-frame pass.
                if (hit.collider.gameObject == THIED_WINDOW_OK)
                {
                    thief_tutorial = 2;
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                    WAYPOINTS.SetActive(true);
                    MOBILE_GUI.SetActive(true);
                    THIEF_WINDOW.SetActive(false);
                }
            }
        }

    

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {

                // Accepting the refuel offer charges a flat 200 and passes 99 to ZAPRAVKA.BUY_OIL.
                // MONEY is not checked first, so it can drop to zero or below, and the money text
                // then turns red.
                if (hit.collider.gameObject == BENZIN_OK)
                {
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                    MOBILE_GUI.SetActive(true);
                    BENZIN_EMPTY.SetActive(false);
                    ZAPRAVKA.BUY_OIL = 99;
                    MONEY -= 200;
                    WAYPOINTS.SetActive(true);

                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Confirming the thief win pays 300, clears the thief state and queues the win
                // flash through WIN_ALPHA. The return ends this frame's Update, so nothing after
                // this point runs until the next frame.
                if (hit.collider.gameObject == THIEF_WIN_OK)
                {
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                    MOBILE_GUI.SetActive(true);
                    WAYPOINTS.SetActive(true);
                    THIEF_WIN.SetActive(false);

                    MOBILE_GUI.SetActive(true);
                    WAYPOINTS.SetActive(true);
                    THIEF_WIN.SetActive(false);
                    COMPLETE_WIN = 0;
                    THIEF_DONE_WIN.SetActive(false);
                    THIEF_FALIED = 0;
                    THIEF_MODE = 0;
                    thief_tutorial = 0;
                    MONEY += 300;
                    COMPLETE_TAXI = 1;
                    WIN_ALPHA = 1;
                    thief_tutorial = 0;
                    return;
                }
            }
        }


        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Confirming the thief loss subtracts THIEF_MONEY, the amount shown in THIEF_TEXT,
                // and returns to the idle state with COMPLETE_TAXI = 1.
                if (hit.collider.gameObject == THIEF_DONE_OK)
                {
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                    MOBILE_GUI.SetActive(true);
                    WAYPOINTS.SetActive(true);
                    THIEF_WIN.SetActive(false);
                    THIEF_DONE_WIN.SetActive(false);
                    THIEF_FALIED = 0;
                    THIEF_MODE = 0;
                    thief_tutorial = 0;
                    MONEY -= THIEF_MONEY;
                    COMPLETE_TAXI = 1;
                    WIN_ALPHA = 1;
                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Confirming the ride summary hides all its rows and costs and clears Check and
                // TIMER_ROWS, so the next completion computes a fresh payout. It turns off
                // TaxiMode.taxi_Control, which passenger spawning requires, and shows the level
                // banner again. The bonus flag is cleared on both this class and TAXI_AI.
                if (hit.collider.gameObject == TAXI_COMPLETE_OK)
                {
                    TAXI_AI.TIME_BONUS_ACTIVE = 0;
                    AudioSource.PlayClipAtPoint(OK_SOUND, Camera.main.transform.position);
                    Check = 0;
                    TIMER_ROWS = 0;
                    TaxiMode.taxi_Control = false;
                    ROAD_TYPE_1.SetActive(false);
                    ROAD_TYPE_2.SetActive(false);
                    ROAD_TYPE_3.SetActive(false);
                    ROAD_TYPE_4.SetActive(false);
                    ROAD_TYPE_5.SetActive(false);
                    CLIENT_STATUS_OBJ.SetActive(false);
                    TIME_OBJ.SetActive(false);
                    XP_OBJ.SetActive(false);
                    TOTAL_OBJ.SetActive(false);
                    TIME_BONUS_ACTIVE = 0;
                    TOTAL_COST.SetActive(false);
                    ROAD_COST.SetActive(false);
                    CLIENT_STATUS_COST.SetActive(false);
                    XP_COST.SetActive(false);
                    TAXI_COMPLETE.SetActive(false);
                    MOBILE_GUI.SetActive(true);
                    WAYPOINTS.SetActive(true);
                    COMPLETE_WIN = 0;
                    TIMER_LEVELSHOW = 5;
                }
            }
        }

        // Both fades drop per frame, not per second, so their length follows the frame rate.
        if (ALPHA2 > 0)
        {
            ALPHA.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, ALPHA2); ALPHA2 -= 0.01f;
        }

        if (ALPHA_WIN2 > 0)
        {
            ALPHA_WIN.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, ALPHA_WIN2); ALPHA_WIN2 -= 0.01f;
        }

        // PASSENGER_AI.ALP is a one-shot request. It swaps the level banner for the client status
        // panel, starts a full black fade and is cleared here.
        if (PASSENGER_AI.ALP == 1)
        {
            LEVEL_.SetActive(false);
            STATUS_CLIENT.SetActive(true);
            TIMER_LEVELSHOW = 0;
            ALPHA2 = 1;
            ALPHA.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, ALPHA2);
            PASSENGER_AI.ALP = 0;
        }


        // Keeps the car stopped while the escape or completion window is open.
        if (CLIENT_ESC == 1 || COMPLETE_WIN == 1)
        {
            CarControllerV2.motorInput = 0;
        }

        // Everything below runs only on every 25th frame. Time.deltaTime-based timers in this
        // block therefore advance by one frame's time per 25 frames.
        if (Time.frameCount % 25 == 0)
        {

            // Shows the intro panel once per session if it has not been confirmed before.
            if (TUTORIAL_SHOWN == 0)
            {
                TUTORIAL_SHOWN = 1;
                WAYPOINTS.SetActive(false);
                MOBILE_GUI.SetActive(false);
                FIRTS.SetActive(true);
            }




            // A WIN_GAME of 1 opens the game-win window once TAXI_SERVICE.in_service is 0. Storing
            // 2, in memory and in the save, keeps the window from opening again in this or later
            // sessions.
            if (WIN_GAME == 1 & TAXI_SERVICE.in_service == 0)
            {
                WAYPOINTS.SetActive(false); MOBILE_GUI.SetActive(false);

                AudioSource.PlayClipAtPoint(LEVEL_UP, Camera.main.transform.position);
                PlayerPrefs.SetInt("WIN", 2);
                WIN_GAME = 2;
                GAME_WIN_WIN.SetActive(true);
            }






            // Ambient sets follow the hour only while RAIN_AI.RAIN_GO is 0. Hours strictly between
            // 7 and 18 count as day, so hours 7.0 and 18.0 both get the night set.
            if (RAIN_AI.RAIN_GO == 0)
            {
                if (TOD_Sky.HOUR > 7 && TOD_Sky.HOUR < 18)
                {
                    AMBIENT_DAY.SetActive(true);
                    AMBIENT_NIGHT.SetActive(false);
                }
                else
                {
                    AMBIENT_DAY.SetActive(false);
                    AMBIENT_NIGHT.SetActive(true);
                }
            }

            // A won thief event shows THIEF_WIN and resets the thief state at once; the 300 is
            // only added when THIEF_WIN_OK is pressed. Returning here skips the rest of this pass.
            if (THIEF_FALIED == 2)
            {
                THIEF_WIN.SetActive(true);
                THIEF_DONE_WIN.SetActive(false);
                THIEF_FALIED = 0;
                THIEF_MODE = 0;
                thief_tutorial = 0;
                COMPLETE_TAXI = 1;
                WIN_ALPHA = 1;
                return;
            }
            else
            {
                if (THIEF_MODE == 1)
                {

                    // A lost event keeps the loss window up with the amount until THIEF_DONE_OK
                    // applies it. For example, THIEF_MONEY 150 reads "-150 $".
                    if (THIEF_FALIED == 1)
                    {
                        THIEF_TEXT.GetComponent<TextMesh>().text = "-" + THIEF_MONEY + " $";
                        THIEF_DONE_WIN.SetActive(true); MOBILE_GUI.SetActive(false); WAYPOINTS.SetActive(false);
                    }

                    if (thief_tutorial == 2)
                    {
                        CLOCK2.SetActive(true);
                    }

                    
                      

                    // First pass of a new event. It spawns the police prefab at a fixed position,
                    // starts a black fade, plays the thief sound and opens the intro window.
                    // Moving to stage 1 prevents a second spawn.
                    if (thief_tutorial == 0)
                    {
                        GameObject CLONE = Instantiate(POLICE_PREFAB, new Vector3(-95.92651f, 10.06431f, 71.81604f), transform.rotation) as GameObject;
                        CLONE.transform.eulerAngles = new Vector3(90, 178.9734f, 0);
                        
                        ALPHA2 = 1;
                        thief_tutorial = 1;
                        MOBILE_GUI.SetActive(false);
                        WAYPOINTS.SetActive(false);
                        AudioSource.PlayClipAtPoint(THIEF_SND, Camera.main.transform.position);
                        THIEF.SetActive(true); THIEF_WINDOW.SetActive(true);
                    }



                    // The thief object stays active for the whole event. It is hidden, along with
                    // CLOCK2, once THIEF_MODE returns to 0.
                    THIEF.SetActive(true);




                }
                else
                {
                    CLOCK2.SetActive(false);
                    THIEF.SetActive(false);
                }
            }



            // LEVEL_IP is a one-shot level-up request: it plays the sound and green flash, adds
            // one level and resets progress to 0.
            if (LEVEL_IP == 1)
            {
                AudioSource.PlayClipAtPoint(LEVEL_UP, Camera.main.transform.position);
                ALPHA_WIN2 = 0.5f;
                CURRENT_LEVEL += 1;
                CURRENT_PROGRESS = 0;
                LEVEL_IP = 0;

            }

            // Nightly payout window. The hour must lie strictly between 23 and 23.02, a taxi must
            // be bought, no payout may be pending and no ride may be active.
            if (TOD_Sky.HOUR > 23 && TOD_Sky.HOUR < 23.02 && TAXI_BUYED == 1 && SHOW_OPLATA == 0 && COMPLETE_TAXI == 1)
            {
                SHOW_OPLATA = 1;
                NEW_OPLATA_TEXT.GetComponent<TextMesh>().text = "+ " + TAKSIST_BABLO + " $";
            }

            // The bonus object follows TIME_BONUS_ACTIVE, and its audio is muted as well as the
            // object being disabled.
            if (TIME_BONUS_ACTIVE == 1)
            {
                TIME_BONUS_OBJ.GetComponent<AudioSource>().mute = false;
                TIME_BONUS_OBJ.SetActive(true);
            }
            else
            {
                TIME_BONUS_OBJ.GetComponent<AudioSource>().mute = true;
                TIME_BONUS_OBJ.SetActive(false);
            }

            // Ride summary, shown while COMPLETE_WIN is 1. TIMER_ROWS rises by 30 times the frame
            // time per pass. At about 0.022 s per frame (45 fps) that is about 0.67 per pass, so
            // the four rows appear over roughly seven passes.
            if (COMPLETE_WIN == 1)
            {
                if (TAXI_AI.TIME_BONUS_ACTIVE == 1)
                {
                    TIME_BONUS_COST.GetComponent<TextMesh>().text = TIME_BONUS_SCORE + " $";
                }

                TIMER_ROWS += Time.deltaTime * 30;

                if (TIMER_ROWS > 1 && CLIENT_STATUS_OBJ.activeInHierarchy == false)  {   CLIENT_STATUS_OBJ.SetActive(true);  }
                if (TIMER_ROWS > 2 && TIME_OBJ.activeInHierarchy == false)           {   TIME_OBJ.SetActive(true);  }
                if (TIMER_ROWS > 3 && XP_OBJ.activeInHierarchy == false)             {   XP_OBJ.SetActive(true);  }
                if (TIMER_ROWS > 4 && TOTAL_OBJ.activeInHierarchy == false)          {   TOTAL_OBJ.SetActive(true);  }




                // Runs once per completion window. It picks the fare range from the car tier,
                // rolls XP, writes the texts and adds the total to MONEY.
                if (Check == 0)
                {

                    Check = 1;
                    TIME_BONUS_ACTIVE = 0;

                    // Random.Range with ints excludes the upper bound. Cars 1–3 earn 100–199, 4–5
                    // earn 200–299, 6–7 earn 300–499, 8 earns 500–599 and 9 earns 600–799. Any
                    // other CURRENT_CAR leaves ROAD_MONEY and the tier rows as they were.
                    if (CURRENT_CAR < 4)
                    {
                        ROAD_MONEY = UnityEngine.Random.Range(100, 200);
                       Debug.Log("ECONOM");
                        ROAD_TYPE_1.SetActive(true);
                        ROAD_TYPE_2.SetActive(false);
                        ROAD_TYPE_3.SetActive(false);
                        ROAD_TYPE_4.SetActive(false);
                        ROAD_TYPE_5.SetActive(false);
                    }
                    else
                    {
                        if (CURRENT_CAR > 3 && CURRENT_CAR < 6)
                        {
                            Debug.Log("STANDART");
                            ROAD_TYPE_1.SetActive(false);
                            ROAD_TYPE_2.SetActive(true);
                            ROAD_TYPE_3.SetActive(false);
                            ROAD_TYPE_4.SetActive(false);
                            ROAD_TYPE_5.SetActive(false);
                            ROAD_MONEY = UnityEngine.Random.Range(200, 300);
                        }
                        else
                        {
                            if ((CURRENT_CAR > 5) && (CURRENT_CAR < 8))
                            {
                                Debug.Log("SPORT"); ROAD_TYPE_1.SetActive(false); ROAD_TYPE_2.SetActive(false); ROAD_TYPE_3.SetActive(true); ROAD_TYPE_4.SetActive(false); ROAD_TYPE_5.SetActive(false);
                                ROAD_MONEY = UnityEngine.Random.Range(300, 500);
                            }
                            else
                            {
                                if (CURRENT_CAR == 8)
                                {
                                    Debug.Log("BUISNESS"); ROAD_TYPE_1.SetActive(false); ROAD_TYPE_2.SetActive(false); ROAD_TYPE_3.SetActive(false); ROAD_TYPE_4.SetActive(true); ROAD_TYPE_5.SetActive(false);
                                    ROAD_MONEY = UnityEngine.Random.Range(500, 600);
                                }
                                else
                                {
                                    if (CURRENT_CAR == 9)
                                    { ROAD_TYPE_1.SetActive(false); ROAD_TYPE_2.SetActive(false); ROAD_TYPE_3.SetActive(false); ROAD_TYPE_4.SetActive(false); ROAD_TYPE_5.SetActive(true);
                                        Debug.Log("ELITE");
                                        ROAD_MONEY = UnityEngine.Random.Range(600, 800);
                                    }
                                }
                            }
                        }
                    }

                    // XP is 10–19. TOTAL adds the fare, the client status money and
                    // TIME_BONUS_SCORE; for example, 150 + 50 + 30 = 230, shown as "230 $ + 12
                    // XP".
                    XP_ADD = UnityEngine.Random.Range(10, 20);
                    ROAD_COST.GetComponent<TextMesh>().text = ROAD_MONEY + " $";
                    CLIENT_STATUS_COST.GetComponent<TextMesh>().text = CLIENT_STATUS_MONEY + " $";
                    XP_COST.GetComponent<TextMesh>().text = XP_ADD + " XP";
                    TOTAL = ROAD_MONEY + CLIENT_STATUS_MONEY + TIME_BONUS_SCORE;
                    TOTAL_COST.GetComponent<TextMesh>().text = TOTAL + " $" + " + " + XP_ADD + " XP";
                    CURRENT_PROGRESS += XP_ADD;

                    // Progress is capped at 100 here, and the check further down turns 100 into a
                    // level-up on this same pass. For example, 95 + 12 = 107 is capped to 100,
                    // then reset to 0 with one level added.
                    if (CURRENT_PROGRESS > 100)
                    {
                        CURRENT_PROGRESS = 100;
                    }

                    MONEY += TOTAL;

                }


                // These are set again on every pass while COMPLETE_WIN is 1, so the summary stays
                // up and the driving GUI stays hidden.
                TOTAL_COST.SetActive(true);
                ROAD_COST.SetActive(true);
                CLIENT_STATUS_COST.SetActive(true);
                XP_COST.SetActive(true);
                MOBILE_GUI.SetActive(false);
                WAYPOINTS.SetActive(false);

                TAXI_COMPLETE.SetActive(true);


            }



            // SND_2_PLAY makes the escape sound play once per escape, while the dialog and the
            // hidden GUI are set again on each pass.
            if (CLIENT_ESC == 1)
            {
                if (SND_2_PLAY == 0)
                {
                    SND_2_PLAY = 1;
                    AudioSource.PlayClipAtPoint(ESCPAE, Camera.main.transform.position);
                }
                CLIENT_ESCAPE.SetActive(true);
                MOBILE_GUI.SetActive(false);
                WAYPOINTS.SetActive(false);
            }










            // The banner timer falls by ten times the frame time per pass. Starting at 5 with
            // 0.022 s frames, that is 0.22 per pass, so the banner stays about 14 passes before
            // dropping below 2 and being zeroed.
            if (TIMER_LEVELSHOW > 0)
            {
                TIMER_LEVELSHOW -= Time.deltaTime * 10;
                LEVEL_.SetActive(true);
                LEVEL_TEXT.GetComponent<TextMesh>().text = "LEVEL " + CURRENT_LEVEL;
                if (TIMER_LEVELSHOW < 2)
                {
                    TIMER_LEVELSHOW = 0;

                }
            }
            else
            {
                LEVEL_.SetActive(false);

            }

            // Also catches progress raised elsewhere: anything above 99 becomes a level-up with
            // progress reset to 0.
            if (CURRENT_PROGRESS > 99)
            {
                CURRENT_PROGRESS = 0;
                CURRENT_LEVEL += 1;

            }

            // Fuel is clamped to 100 before display. The colour is green above 50, amber from 26
            // to 50 and red at 25 or below.
            if (FUEL > 100)
            {
                FUEL = 100;
            }


            if (FUEL > 50)
            {
                FUEL_TEXT.GetComponent<TextMesh>().color = new Color(0, 255, 0, 0.9f);
                FUEL_TEXT.GetComponent<TextMesh>().text = FUEL + " %";
            }

            if (FUEL < 51 && FUEL > 25)
            {
                FUEL_TEXT.GetComponent<TextMesh>().color = new Color(255, 200f / 255f, 0, 0.9f);
                FUEL_TEXT.GetComponent<TextMesh>().text = FUEL + " %";
            }

            if (FUEL < 26)
            {
                FUEL_TEXT.GetComponent<TextMesh>().color = new Color(255, 0, 0, 0.9f);
                FUEL_TEXT.GetComponent<TextMesh>().text = FUEL + " %";
            }



            // Converts the 24-hour clock to 12-hour text. Hour 13.5 gives (13 − 1) % 12 + 1 = 1,
            // hour 12 gives 12 and hour 23.9 gives 11, each with the first suffix. Hours below 12
            // print the whole hour with the second suffix, so 0.5 shows as 0.
            if ((TOD_Sky.HOUR >= 12) && (TOD_Sky.HOUR < 24))
            {
                TIME.GetComponent<TextMesh>().text = "" + (((int)TOD_Sky.HOUR - 1) % 12 + 1) + " ПП";
            }
            else
            {
                TIME.GetComponent<TextMesh>().text = "" + (int)TOD_Sky.HOUR + " ДП";
            }

            MONEYS.GetComponent<TextMesh>().text = MONEY + " $";

            // Zero or negative money is shown in the red colour.
            if (MONEY > 0)
            {
                MONEYS.GetComponent<TextMesh>().color = new Color(0, 255, 0, 245);
            }
            else
            {
                MONEYS.GetComponent<TextMesh>().color = new Color(200, 0, 0, 245);
            }

        

            // Idle state, with no ride and no thief event: the client status panel is hidden and a
            // pending win flash plays once.
            if (COMPLETE_TAXI == 1 && THIEF_MODE == 0)
            {
                STATUS_CLIENT.SetActive(false);

                if (WIN_ALPHA == 1)
                {
                    AudioSource.PlayClipAtPoint(WIN_SND, Camera.main.transform.position);
                    ALPHA_WIN2 = 0.5f;
                    WIN_ALPHA = 0;
                }

                // Between 6 and 22 o'clock exclusive, CLIENT_RND is drawn from 0–99, and at night
                // from 0–199. Values 1 to 10 each spawn one of the ten passenger prefabs, so a
                // pass spawns someone with a 10 % chance by day and 5 % by night.
                if (TOD_Sky.HOUR > 6 && TOD_Sky.HOUR < 22)
                {
                    CLIENT_RND = UnityEngine.Random.Range(0, 100);
                }
                else
                {
                    CLIENT_RND = UnityEngine.Random.Range(0, 200);
                }

                // Each spawn needs TaxiMode.taxi_Control and no open escape or completion window.
                // Setting COMPLETE_TAXI to 0 stops further spawns until the ride ends, and the
                // 5-second client message starts with an SMS sound. All prefabs appear at the same
                // point, and a yaw of 211.4745 equals −148.5255, so every passenger faces the same
                // way.
                if (CLIENT_RND == 1 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, 211.4745f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 2 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS2, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }


                if (CLIENT_RND == 3 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS3, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 4 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS4, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 5 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS5, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 6 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS6, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 7 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS7, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 8 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS8, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 9 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS9, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

                if (CLIENT_RND == 10 && TaxiMode.taxi_Control && CLIENT_ESC == 0 && COMPLETE_WIN == 0)
                {
                    GameObject CLONE = Instantiate(PASSENEGRS10, new Vector3(-99.597f, 10.179f, -9.949f), transform.rotation) as GameObject;
                    CLONE.transform.eulerAngles = new Vector3(0, -148.5255f, 0);
                    COMPLETE_TAXI = 0;
                    new_CLIENT_SMS = 5f;
                    AudioSource.PlayClipAtPoint(SMS, Camera.main.transform.position);
                }

            }








        }


    }




}
