/*
 * Drives look-and-interact from this object's view. Each frame it casts a ray along the forward
 * axis and, for a hit closer than 4 units, reacts to the collider's tag. Key-tagged objects fill a
 * single held slot recorded in PicItemsNoCheck. Door-tagged objects open when that slot holds
 * their number, and the door's opening is saved in PlayerPrefs under its tag. Start reads those
 * flags back to reopen or hide doors. Something happens only on a frame where the static handcheck
 * flag is true, and an interaction that runs clears it.
 */
using UnityEngine;


/// <summary>
/// One copy is expected per scene. Start overwrites the static instance, so the last one to start
/// wins, and readers get null until a Start has run.
/// </summary>
public class raycasthit : MonoBehaviour{
    public static raycasthit instance;
    public GameObject Hand;
    /// <summary>
    /// One-shot interaction request. Code here only reads and clears it: a door interaction
    /// consumes it, and the reset branches clear it when nothing interactable is in reach, so a
    /// request made while looking away is dropped.
    /// </summary>
    public static bool handcheck;
    /// <summary>
    /// Key through Key12 are the objects shown as the key in hand. Picking up the object tagged
    /// KeyN activates the matching field, and opening the door that accepts that number hides it
    /// again.
    /// </summary>
    public GameObject Key;
    public GameObject Key2;
    public GameObject Key3;
    public GameObject Key4;
    public GameObject Key5;
    public GameObject Key6;
    public GameObject Key7;
    public GameObject Key8;
    public GameObject Key9;
    public GameObject Key10;
    public GameObject Key11;
    public GameObject Key12;
    /// <summary>
    /// Number of the key currently held, 0 when empty. A pickup only happens while it is 0, so at
    /// most one key is held. Each locked door compares it with one fixed value (door1 needs 1,
    /// doorN needs N-1 for N from 3 to 13) and sets it back to 0 on opening. It is not saved, so
    /// Start empties it.
    /// </summary>
    public int PicItemsNoCheck;
    /// <summary>
    /// Records that Hand is already active, so the interaction branches call SetActive(true) once
    /// when the aim reaches an object, not every frame. Only the reset branches clear it, so moving
    /// the aim straight from one interactable to another keeps the hand up.
    /// </summary>
    bool Onhandcheck;

    /// <summary>
    /// Prompt shown with one keysimage entry when a locked door is aimed at without its key. Only
    /// the reset branches hide it.
    /// </summary>
    public GameObject textss;

    /// <summary>
    /// Doors restored in Start from the PlayerPrefs value under each door's tag. Entries 0 to 7
    /// must carry an Animator with a dooropen bool; entries from 8 up are deactivated instead.
    /// </summary>
    public GameObject[] Door;
    public bool doortwocheck;
    /// <summary>
    /// One image per locked door, indexed by the door's key number minus one (door1 uses 0, door13
    /// uses 11). The reset loops touch indices 0 to 11, so the array needs at least 12 entries.
    /// </summary>
    public GameObject[] keysimage;
    public GameObject churail;
    /// <summary>
    /// Two-stage effect started after door3 opens: entry 0 is shown first, then replaced by entry
    /// 1.
    /// </summary>
    public GameObject[] floatingObj;

    public GameObject thundersound;
    public GameObject jasonroomopensound;

    /// <summary>
    /// Registers the static instance and rebuilds door states from saved progress, once, before
    /// this component's first Update.
    /// </summary>
    void Start()
    {
        instance = this;
        PicItemsNoCheck = 0;

        
        // A saved 1 under a door's tag means it was opened in an earlier run; 0, or no saved key
        // since GetInt defaults to 0, leaves the door as placed. Example: a saved door at index 3
        // gets its animator set open, while one at index 9 is deactivated.
        for (int i = 0; i < Door.Length; i++)
        {
            if (PlayerPrefs.GetInt(Door[i].tag) == 1)
            {
                if (i > 7)
                {
                    Door[i].SetActive(false);
                }

                if (i < 8)
                {
                    Door[i].GetComponent<Animator>().SetBool("dooropen", true);
                }
            }
        }
    }


    /// <summary>
    /// Ends the churail appearance. It is scheduled by name from waitforchurail, so renaming it
    /// breaks that Invoke without a compile error.
    /// </summary>
    void offchurail()
    {
        churail.SetActive(false);
    }
    /// <summary>
    /// Invoked 3 seconds after door4 opens. It shows churail for 2 seconds, so churail appears 3 s
    /// and vanishes 5 s after the door opened.
    /// </summary>
    void waitforchurail()
    {
        churail.SetActive(true);
        Invoke("offchurail",2f);
    }

    /// <summary>
    /// Invoked 2 seconds after door3 opens. It shows floatingObj[0] and 3 seconds later swaps it
    /// for floatingObj[1], 5 s after the door opened.
    /// </summary>
    void waitforfloating()
    {
        floatingObj[0].SetActive(true);
        Invoke("dropfloatingobj",3f);
    }

    /// <summary>
    /// Swap step of the door3 effect; floatingObj needs at least two entries.
    /// </summary>
    void dropfloatingobj()
    {
        floatingObj[0].SetActive(false);
        floatingObj[1].SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
        // The factor 30 only sets the length of the debug line drawn in the Scene view.
        // Physics.Raycast is called without a max distance, so the cast reaches any range, and the
        // real reach is the distance check below.
        Vector3 rayDir = transform.TransformDirection(Vector3.forward) * 30;
        Debug.DrawRay(transform.position, rayDir, Color.green);
        RaycastHit hit;
        // When the ray hits nothing, neither reset branch runs, so Hand, the prompts and handcheck
        // keep the state the last frame left.
        if (Physics.Raycast(transform.position, rayDir, out hit))
        {
            // Interaction reach. A hit at 4 units or farther goes to the reset branch at the end,
            // as if nothing were aimed at.
            if (hit.distance < 4)          
            {
                // Tags are tested in order and only the first match runs per frame; any tag not
                // listed falls through to the reset branch.
                if (hit.collider.tag == "door0")
                {
                    // door0 needs no key and is not gated by its saved flag, so it can be opened
                    // and shut any number of times.
                    if (!Onhandcheck)
                    {
                        Hand.SetActive(true);
                        Onhandcheck = true;
                    }

                    // Nothing changes until a request arrives; the hand alone shows that the door
                    // is in reach.
                    if (handcheck)
                    {
                        // The animator's dooropen bool holds the door's current state, so each
                        // consumed request flips it: closed opens, open closes.
                        if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                        {
                            hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                            // Turning the AudioSource off and on in one frame re-runs its enable
                            // even if it was already enabled. That is what replays the clip for a
                            // source set to play on awake.
                            hit.collider.gameObject.GetComponent<AudioSource>().enabled = false;
                            hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                            // Only opening saves the flag. Closing below leaves door0 saved as 1,
                            // so Start opens it again on the next run.
                            PlayerPrefs.SetInt("door0",1);
                            
                        }
                        else
                        {
                            hit.collider.gameObject.GetComponent<AudioSource>().enabled = false;
                            hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                            hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                        }
                        // Clearing the request here makes one request give one toggle; otherwise
                        // the door would flip every frame while the flag stayed true.
                        handcheck = false;
                    }
                }
                else if (hit.collider.tag == "door1")
                {
                    // Once this door's saved flag is 1 the whole branch is skipped: no hand, no
                    // missing-key prompt, and handcheck is left as it is while aimed here.
                    if (PlayerPrefs.GetInt("door1") == 0)
                    {
                        // Key 1 unlocks this door. With no key or a different key held, the
                        // missing-key prompt shows instead of the hand.
                        if (PicItemsNoCheck == 1)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    // Hides the held key, empties the slot and saves the door as
                                    // opened, so this branch is skipped from then on.
                                    Key.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door1", 1);
                                    // HandDrop goes off together with the empty slot, just as
                                    // pickups turn it on. UIManager.instance must already be set
                                    // when a key is used or picked up.
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {

                                    // Reached only when the animator is already open while the
                                    // saved flag is still 0. An opening here saves the flag at
                                    // once, after which this branch no longer runs and the door
                                    // stays open.
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            // keysimage[0] pairs with door1. The image and prompt stay until the
                            // aim leaves every listed tag or the reach, since only the reset
                            // branches hide them.
                            keysimage[0].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                 }
                 else if (hit.collider.tag == "door2")
                 {
             
                    // door2 needs no key and saves nothing, so Start never restores it.
                    if (!Onhandcheck)
                    {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                    }
                
                      if(handcheck)
                      {
                          // It only opens. When already open, the request is just consumed below.
                          if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                          {
                                hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                // doortwocheck and jasonroomopensound are set once, since the
                                // animator state check keeps this from running again.
                                doortwocheck = true;
                                jasonroomopensound.SetActive(true);
                          }

                         handcheck = false;
                      }
                 }
                 else if (hit.collider.tag == "door3")
                 {
                    // Same lock pattern as door1, with key 2, keysimage[1] and Key2.
                    if (PlayerPrefs.GetInt("door3") == 0)
                    {
                        if (PicItemsNoCheck == 2)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key2.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door3", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                    // Also starts the door3 floating effect, 2 seconds after
                                    // opening.
                                    Invoke("waitforfloating",2f);

                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[1].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door4")
                 {
                    // door4 takes key 3, keysimage[2] and Key3.
                    if (PlayerPrefs.GetInt("door4") == 0)
                    {
                        if (PicItemsNoCheck == 3)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key3.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door4", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                    // Schedules the churail appearance 3 seconds after opening.
                                    Invoke("waitforchurail", 3f);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[2].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door5")
                 {
                    // door5 takes key 4, keysimage[3] and Key4.
                    if (PlayerPrefs.GetInt("door5") == 0)
                    {
                        if (PicItemsNoCheck == 4)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key4.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door5", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                    // Opening door5 also activates thundersound; nothing in this
                                    // class turns it off again.
                                    thundersound.SetActive(true);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[3].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door6")
                 {
                    // door6 to door9 repeat the pattern with keys 5 to 8, Key5 to Key8 and
                    // keysimage[4] to [7], with no extra effect.
                    if (PlayerPrefs.GetInt("door6") == 0)
                    {
                        if (PicItemsNoCheck == 5)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key5.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door6", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[4].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door7")
                 {
                    // Key 6, keysimage[5].
                    if (PlayerPrefs.GetInt("door7") == 0)
                    {
                        if (PicItemsNoCheck == 6)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key6.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door7", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[5].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door8")
                 {
                    // Key 7, keysimage[6].
                    if (PlayerPrefs.GetInt("door8") == 0)
                    {
                        if (PicItemsNoCheck == 7)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key7.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door8", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[6].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door9")
                 {
                    // Key 8, keysimage[7].
                    if (PlayerPrefs.GetInt("door9") == 0)
                    {
                        if (PicItemsNoCheck == 8)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("dooropen"))
                                {
                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", true);
                                    hit.collider.gameObject.GetComponent<AudioSource>().enabled = true;
                                    Key8.SetActive(false);
                                    PicItemsNoCheck = 0;
                                    PlayerPrefs.SetInt("door9", 1);
                                    UIManager.instance.HandDrop.SetActive(false);
                                }
                                else
                                {

                                    hit.collider.gameObject.GetComponent<Animator>().SetBool("dooropen", false);
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[7].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door10")
                 {
                    // door10 to door13 take keys 9 to 12 and are removed rather than animated, and
                    // each counts toward level completion.
                    if (PlayerPrefs.GetInt("door10") == 0)
                    {
                        if (PicItemsNoCheck == 9)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                // The door object itself is deactivated, so its collider no longer
                                // blocks the ray. Start likewise deactivates saved Door entries
                                // from index 8 up instead of animating them.
                                hit.collider.gameObject.SetActive(false);
                                 
                                    Key9.SetActive(false);
                                    PicItemsNoCheck = 0;
                                PlayerPrefs.SetInt("door10", 1);
                                UIManager.instance.HandDrop.SetActive(false);
                                // levelcompletecheck persists across runs and goes up once per
                                // door, since the door's saved flag keeps this branch from running
                                // again. Starting from 0, the fourth of these doors takes it to 4
                                // and calls LevelComplete; values past 4 never match again.
                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);
                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                            
                                // There is no open or closed state to test here, so a request is
                                // consumed whenever the key matches.
                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[8].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door11")
                 {
                    // Key 10, keysimage[9], Key10.
                    if (PlayerPrefs.GetInt("door11") == 0)
                    {
                        if (PicItemsNoCheck == 10)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key10.SetActive(false);
                                PicItemsNoCheck = 0;
                                PlayerPrefs.SetInt("door11", 1);
                                UIManager.instance.HandDrop.SetActive(false);
                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);
                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }


                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[9].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door12")
                 {
                    // Key 11, keysimage[10], Key11.
                    if (PlayerPrefs.GetInt("door12") == 0)
                    {
                        if (PicItemsNoCheck == 11)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key11.SetActive(false);
                                PicItemsNoCheck = 0;
                                PlayerPrefs.SetInt("door12", 1);
                                UIManager.instance.HandDrop.SetActive(false);
                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);
                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }


                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[10].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "door13")
                 {
                    // Key 12, keysimage[11], Key12.
                    if (PlayerPrefs.GetInt("door13") == 0)
                    {
                        if (PicItemsNoCheck == 12)
                        {
                            if (!Onhandcheck)
                            {
                                Hand.SetActive(true);
                                Onhandcheck = true;
                            }

                            if (handcheck)
                            {
                                hit.collider.gameObject.SetActive(false);
                                Key12.SetActive(false);
                                PicItemsNoCheck = 0;
                                PlayerPrefs.SetInt("door13", 1);
                                UIManager.instance.HandDrop.SetActive(false);
                                PlayerPrefs.SetInt("levelcompletecheck", PlayerPrefs.GetInt("levelcompletecheck") + 1);
                                if (PlayerPrefs.GetInt("levelcompletecheck") == 4)
                                {
                                    UIManager.instance.LevelComplete();
                                }

                                handcheck = false;

                            }
                        }
                        else
                        {
                            keysimage[11].SetActive(true);
                            textss.SetActive(true);
                        }
                    }



                }
                 else if (hit.collider.tag == "Key")
                 {
                    // A pickup only works with an empty slot, so a second key can't be taken until
                    // the held one is used on its door. While a key is held, looking at another
                    // key shows neither hand nor prompt.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            // The stored number is the one the matching door compares against.
                            PicItemsNoCheck = 1;
                            UIManager.instance.HandDrop.SetActive(true);
                            // The world key is only deactivated and the pickup is not saved, so
                            // both come back on the next run.
                            hit.collider.gameObject.SetActive(false);
                            Key.SetActive(true);

                    }
                    }
                 }
                else if (hit.collider.tag == "Key2")
                 {
                    // Same pickup as Key, storing 2 and showing Key2.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 2;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key2.SetActive(true);

                    }
                    }

                 
                 }
                 else if (hit.collider.tag == "Key3")
                 {
                    // Stores 3 and shows Key3.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 3;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key3.SetActive(true);
                    }
                    }
                 }
                 else if (hit.collider.tag == "Key4")
                 {
                    // Stores 4 and shows Key4.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 4;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key4.SetActive(true);
                    }
                    }


                 }
                 else if (hit.collider.tag == "Key5")
                 {
                    // Stores 5 and shows Key5.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 5;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key5.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key6")
                 {
                    // Stores 6 and shows Key6.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 6;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key6.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key7")
                 {
                    // Stores 7 and shows Key7.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 7;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key7.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key8")
                 {
                    // Stores 8 and shows Key8.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 8;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key8.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key9")
                 {
                    // Stores 9 and shows Key9.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 9;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key9.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key10")
                 {
                    // Stores 10 and shows Key10.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 10;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key10.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key11")
                 {
                    // Stores 11 and shows Key11.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 11;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key11.SetActive(true);

                    }
                    }
                 }
                 else if (hit.collider.tag == "Key12")
                 {
                    // Stores 12 and shows Key12, the highest number any door accepts.
                    if (PicItemsNoCheck == 0)
                    {
                        if (!Onhandcheck)
                        {
                            Hand.SetActive(true);
                            Onhandcheck = true;
                        }
                        if (handcheck)
                        {
                            PicItemsNoCheck = 12;
                        UIManager.instance.HandDrop.SetActive(true);
                        hit.collider.gameObject.SetActive(false);
                            Key12.SetActive(true);

                    }
                    }
                 }
             else
                {
                    // Reset when aiming at an unlisted tag within reach: hides every image, the
                    // prompt and the hand, and drops any pending request. The fixed bound of 12
                    // needs keysimage to hold at least 12 entries.
                    for(int i = 0;i<12;i++)
                    {
                        keysimage[i].SetActive(false);
                    }
                    textss.SetActive(false);
                    Hand.SetActive(false);
                    // Clearing Onhandcheck lets the next interactable show the hand again.
                    Onhandcheck = false;
                    handcheck = false;
                }
            }
            else
            {
                // Same reset for a hit at 4 units or beyond.
                for (int i = 0; i < 12; i++)
                {
                    keysimage[i].SetActive(false);
                }
                textss.SetActive(false);
                Hand.SetActive(false);
                Onhandcheck = false;
                handcheck = false;
            }
        }

       
    }
}
