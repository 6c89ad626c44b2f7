/*
 * Scores and knocks away tagged objects that this GameObject collides with, and tracks progress
 * toward a level's destruction goals. OnCollisionEnter hands each collision to CollionChecker,
 * which matches the other object's tag, raises that kind's counter and ScoreInGame, shows a
 * floating score through Text_Up, advances CityTaskScript's TargetCountDone while the counter is
 * within that kind's goal, and refreshes the task label through CheckDataObj. Each matched branch
 * ends in ForceObj, which runs TargetCheck outside game mode 1, retags the object "SecondHit",
 * pushes it along DinoController's movement with a temporary Rigidbody, and saves the score to
 * PlayerPrefs. TargetCheck compares every counter and the score with CityTaskScript's goals and
 * sets the static Is_LeveComplete and DamageScore once all of them are met.
 * CityTaskScript.myScript, Text_Up.myScript, PlayArea.mYScript and DinoController.myScript are
 * read without null checks, so they must exist before the first collision.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoCollider : MonoBehaviour
{
    /// <summary>
    /// Per-kind hit counters. CollionChecker compares each one with the CityTaskScript field of the
    /// same role to decide whether a hit still counts toward TargetCountDone, and TargetCheck
    /// compares them again to decide level completion. Some tags share one counter: the palm, big
    /// and tall tree tags all feed Count_Tree, and both MailBox and boat feed Count_Boats.
    /// </summary>
    public int Count_Hydrant;
    public int Count_ElectroBox;
    public int Count_Tree;
    public int Count_Boats;
    public int Count_HouserTrailer;
    public int Count_Vehicles;
    public int Count_Streetlight;
    public int Count_People;
    public int Count_Dumpster;
    public int Count_Electricpole;
    public int Count_restaurant;
    public int Count_Busstation;
    public int Count_schoolStuff;
    public int Count_fan;
    public int Count_OilTankers;
    public int Count_Stag;
    public int Count_Zebra;
    public int Count_Sheep;
    public int Count_Prasaaurolophs;
    public int Count_Apatosaurus;
    public int Count_Bear;
    public int Count_Cow;
    

    /// <summary>
    /// Set in Awake so other scripts can reach this component through the class; if several
    /// instances exist, the last one to wake is the one stored.
    /// </summary>
    public static DinoCollider myScript = null;
    /// <summary>
    /// Running damage total, raised by every scored hit. ForceObj shows it in Text_ScoreInGame and
    /// saves it under MyGameprefs.LevelScore, and TargetCheck compares it with
    /// CityTaskScript.Count_damage.
    /// </summary>
    public int ScoreInGame;
    /// <summary>
    /// Set to true by TargetCheck once every goal is met; this class only ever sets it to true.
    /// </summary>
    public static bool Is_LeveComplete;

    string treeData = string.Empty;
    /// <summary>
    /// Caches the damage task label's original text on the first TargetCheck that runs below the
    /// damage goal, so later updates append the score to that base instead of to the previous
    /// result.
    /// </summary>
    string damageData = string.Empty;
    string HouseData = string.Empty;
    string DumpData = string.Empty;
    string peopleData = string.Empty;
    string ElectrcBoxdata = string.Empty;
    string BusStationData = string.Empty;
    string VehiclesData = string.Empty;
    string Electrcpoledata = string.Empty;
    string StreetLightdata = string.Empty;
    string Boatsdata = string.Empty;
    string SchoolData = string.Empty;
    string OilTankersData = string.Empty;
    string fanData = string.Empty;
    string stagData = string.Empty;
    string zebraData = string.Empty;
    string SheepData = string.Empty;
    string PrasaaurolophsData = string.Empty;
    string ApatosaurusData = string.Empty;
    string bearData = string.Empty;
    string CowData = string.Empty;   

    public Text Text_ScoreInGame;
    public GameObject BloodPart;
    /// <summary>
    /// Holds the blood effect made for the most recent person hit; each new person hit replaces the
    /// reference.
    /// </summary>
    protected GameObject BloodClone;

    public GameObject Sound_HumanSmash;
    public GameObject Sound_Finish;
    public GameObject Sound_Hits;
    public GameObject Sound_Human;
    public GameObject Sound_Car;
    /// <summary>
    /// Clips for tree hits. CollionChecker picks index 0, 1 or 2 with the integer Random.Range(0,
    /// 3), so the array needs at least three entries, each carrying an AudioSource.
    /// </summary>
    public GameObject[] Sound_Tree;
    string TempCheck;
    /// <summary>
    /// Static copy of ScoreInGame taken when the level completes. Because a static value outlives a
    /// scene, Start resets it to 0 so a previous level's score does not carry over.
    /// </summary>
    public static int DamageScore;

    private void Awake()
    {
        myScript = this;
    }


    void Start()
    {
        DamageScore = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Adds a new AudioSource to the struck object on every call and plays the clip from it, so
    /// repeated hits on one object add more sources.
    /// </summary>
    void AddSound(GameObject Obj, AudioClip clip)
    {
        AudioSource _audio = Obj.gameObject.AddComponent<AudioSource>();
        _audio.clip = clip;
        _audio.Play();
    }

 
    /// <summary>
    /// Tags are tested by separate ifs, not else-if, so order matters: ForceObj retags the object
    /// during the first matching branch, and later tests see the new tag. Most branches also
    /// require no Rigidbody, so an object still moving from an earlier hit is ignored. The final
    /// SecondHit branch cannot fire in the same call, because ForceObj has just added a Rigidbody
    /// whose Destroy is deferred; it fires on a later contact, after the 3-second removal.
    /// </summary>
    public void CollionChecker(Collision Obj)
    {    
        // For hydrants only the shared target counter advances; no per-kind label is touched here.
        if (Obj.gameObject.tag == "Hydrant" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Hydrant++;
            ScoreInGame += 5;
            Text_Up.myScript.TextUpClone2(5, Obj.transform.position);
            // A hit counts toward TargetCountDone only while the kind has a goal and the counter
            // has not passed it. With a goal of 3, hits one to three each add 1 and a fourth adds
            // nothing, so this class adds at most each kind's goal to TargetCountDone.
            if (CityTaskScript.myScript.Count_Hydrant > 0)
            {
                if (Count_Hydrant <= CityTaskScript.myScript.Count_Hydrant)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                }

            }
            // ForceObj comes last in each branch because it runs TargetCheck, which must see the
            // counter and score already raised by this hit.
            ForceObj(100f, Obj.gameObject);
            print("Count  Hydrant : " + Count_Hydrant);
        }
        if (Obj.gameObject.tag == "ElectroPole" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            
            Count_Electricpole++;
            ScoreInGame += 10;
            Text_Up.myScript.TextUpClone2(10, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Electricpole > 0 )
            {
                if (Count_Electricpole <= CityTaskScript.myScript.Count_Electricpole)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Electricpole, CityTaskScript.myScript.TickObj_Electricpole.transform.GetChild(0).GetComponent<Text>(), Count_Electricpole, CityTaskScript.myScript.Count_Electricpole, Electrcpoledata);
                }
            }
            ForceObj(150f, Obj.gameObject);
        }
        // Score-only kinds like this one add points and a push but have no counter, so they never
        // affect TargetCountDone or any goal.
        if (Obj.gameObject.tag == "WoodFench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 2;
            ForceObj(50f, Obj.gameObject);
            Text_Up.myScript.TextUpClone2(2, Obj.transform.position);
        }
        if (Obj.gameObject.tag == "StreetLight" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Count_Streetlight++;
            ScoreInGame += 10;
            Text_Up.myScript.TextUpClone2(10, Obj.transform.position);
            if (CityTaskScript.myScript.Count_StreetLight > 0)
            {
                if (Count_Streetlight <= CityTaskScript.myScript.Count_StreetLight)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_StreetLight, CityTaskScript.myScript.TickObj_StreetLight.transform.GetChild(0).GetComponent<Text>(), Count_Streetlight, CityTaskScript.myScript.Count_StreetLight, StreetLightdata);
                }
            }
            ForceObj(100f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "MailBox" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            
           // MailBox hits share Count_Boats and the boat task label with the boat branch below, so
           // either kind advances the boat goal.
           Count_Boats++;
            ScoreInGame += 2;
            if (CityTaskScript.myScript.Count_Boats > 0)
            {
                if (Count_Boats <= CityTaskScript.myScript.Count_Boats)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Boat, CityTaskScript.myScript.TickObj_Boat.transform.GetChild(0).GetComponent<Text>(), Count_Boats, CityTaskScript.myScript.Count_Boats, Boatsdata);
                }
            }
            ForceObj(50f, Obj.gameObject);
        }
        // Palm, big and tall trees all raise the one Count_Tree and the one tree label, each with
        // its own score and push strength; Tree_Fat further down scores without counting.
        if (Obj.gameObject.tag == "Tree_Palm" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            AddSound(Obj.gameObject,Sound_Tree[Random.Range(0,3)].GetComponent<AudioSource>().clip);
            Count_Tree++;
            ScoreInGame += 5;
            Text_Up.myScript.TextUpClone2(5, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Tree > 0 )
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(), Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
                 
            }
            ForceObj(50f, Obj.gameObject);

        }
        if (Obj.gameObject.tag == "Tree_Big" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            
            Count_Tree++;
            ScoreInGame += 7;
            Text_Up.myScript.TextUpClone2(7, Obj.transform.position);
            AddSound(Obj.gameObject, Sound_Tree[Random.Range(0, 3)].GetComponent<AudioSource>().clip);
            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(), Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
            }
            ForceObj(15f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Tree_Tall" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 8;
            Count_Tree++;
            Text_Up.myScript.TextUpClone2(8, Obj.transform.position);
            AddSound(Obj.gameObject, Sound_Tree[Random.Range(0, 3)].GetComponent<AudioSource>().clip);
            if (CityTaskScript.myScript.Count_Tree > 0)
            {
                if (Count_Tree <= CityTaskScript.myScript.Count_Tree)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Tree, CityTaskScript.myScript.TickObj_Tree.transform.GetChild(0).GetComponent<Text>(), Count_Tree, CityTaskScript.myScript.Count_Tree, treeData);
                }
            }
            ForceObj(20f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Tree_Fat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            
            ScoreInGame += 2;
            Text_Up.myScript.TextUpClone2(2, Obj.transform.position);
            ForceObj(30f, Obj.gameObject);
        }
        // Hitting a home container activates its first child; its push of 5 is far weaker than the
        // pushes given to most other kinds.
        if (Obj.gameObject.tag == "Home_Container" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 50;
            Count_HouserTrailer++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            if (CityTaskScript.myScript.Count_HouseTrailer > 0 )
            {
                if (Count_HouserTrailer <= CityTaskScript.myScript.Count_HouseTrailer)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_HouseTrailer, CityTaskScript.myScript.TickObj_HouseTrailer.transform.GetChild(0).GetComponent<Text>(), Count_HouserTrailer, CityTaskScript.myScript.Count_HouseTrailer, HouseData);
                }
            }
            ForceObj(5f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Dumpster" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
     
            // The dumpster swaps children: the first is shown and the second hidden.
            Count_Dumpster++;
            ScoreInGame += 60;
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            Obj.transform.GetChild(1).gameObject.SetActive(false);
            Text_Up.myScript.TextUpClone2(60, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Dumpster > 0)
            {
                if (Count_Dumpster <= CityTaskScript.myScript.Count_Dumpster)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Dumpster, CityTaskScript.myScript.TickObj_Dumpster.transform.GetChild(0).GetComponent<Text>(), Count_Dumpster, CityTaskScript.myScript.Count_Dumpster, DumpData);
                }
            }
            // A speed of 0 makes ForceObj add no Rigidbody and retag the dumpster "Finish". It
            // stays in place, and neither this branch nor the SecondHit branch can match it again.
            ForceObj(0f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "GarbageCan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ForceObj(30f, Obj.gameObject);
            ScoreInGame += 3;
        }
        if (Obj.gameObject.tag == "GarbageBag" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 3;
            ForceObj(45f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Electric_Boxes" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            print(Count_ElectroBox + "disable............");
            Count_ElectroBox++;
            ScoreInGame += 35;
            Text_Up.myScript.TextUpClone2(35, Obj.transform.position);
            // The electric box uses the same child swap as the dumpster: the first child is shown
            // and the second hidden.
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            Obj.transform.GetChild(1).gameObject.SetActive(false);
            if (CityTaskScript.myScript.Count_ElectrcBox > 0 )
            {
                if (Count_ElectroBox <= CityTaskScript.myScript.Count_ElectrcBox)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_ElectrcBox, CityTaskScript.myScript.TickObj_ElectrcBox.transform.GetChild(0).GetComponent<Text>(), Count_ElectroBox, CityTaskScript.myScript.Count_ElectrcBox, ElectrcBoxdata);
                }
            }
            ForceObj(145f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "RoadBarrier" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 3;
            ForceObj(45f, Obj.gameObject);
            
        }
        if (Obj.gameObject.tag == "Chair_Wood" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 3;
            ForceObj(60f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Bench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ForceObj(30f, Obj.gameObject);
            ScoreInGame += 4;
        }
        if (Obj.gameObject.tag == "Box_Paper" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 3;
            ForceObj(50f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Fench_Iron" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 5;
            ForceObj(60f, Obj.gameObject);
        }
        // Houses are pushed and retagged but give no score.
        if (Obj.gameObject.tag == "House" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {

            ForceObj(50f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Vehicle" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            // hoMove is optional on vehicles; it is stopped only when present.
            if (Obj.gameObject.GetComponent<hoMove>() != null)
            {
                Obj.gameObject.GetComponent<hoMove>().Stop();
            }
            Sound_Car.GetComponent<AudioSource>().Play();
          ScoreInGame += 30;
            Count_Vehicles++;
            Text_Up.myScript.TextUpClone2(30, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);

            // Disabling the NavMeshAgent stops it from driving the object, so the Rigidbody added
            // by ForceObj can move it. An object with an agent must also carry NaviMeshManager,
            // which is fetched without a null check.
            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
            }
            // The Animator is switched off as well, so animation stops while the object is pushed.
            if (Obj.gameObject.GetComponent<Animator>() != null)
            {
                Obj.gameObject.GetComponent<Animator>().enabled = false;
            }
           
            if (CityTaskScript.myScript.Count_Vehicles > 0)
            {
                if (Count_Vehicles <= CityTaskScript.myScript.Count_Vehicles)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Vehicles, CityTaskScript.myScript.TickObj_Vehicles.transform.GetChild(0).GetComponent<Text>(), Count_Vehicles, CityTaskScript.myScript.Count_Vehicles, VehiclesData);
                }
            }
            ForceObj(60f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "boat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame += 30;
            Count_Boats++;
            Text_Up.myScript.TextUpClone2(30, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);

            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
            }
            if (Obj.gameObject.GetComponent<Animator>() != null)
            {
                Obj.gameObject.GetComponent<Animator>().enabled = false;
            }

            if (CityTaskScript.myScript.Count_Boats > 0)
            {
                if (Count_Boats <= CityTaskScript.myScript.Count_Boats)
                {
                    CityTaskScript.myScript.TargetCountDone += 1;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Boat, CityTaskScript.myScript.TickObj_Boat.transform.GetChild(0).GetComponent<Text>(), Count_Boats, CityTaskScript.myScript.Count_Boats, Boatsdata);
                }

            }
            // noY freezes the boat's Y position, so the push moves it only along X and Z.
            ForceObj(60f, Obj.gameObject,false,true);
        }
        if (Obj.gameObject.tag == "schoolAsset" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 30;
            Count_schoolStuff++;
            Text_Up.myScript.TextUpClone2(30, Obj.transform.position);
            // Unlike the other kinds, the first child is activated only when one exists, so school
            // assets without children are accepted.
            if (Obj.transform.childCount > 0 )
            {
                Obj.transform.GetChild(0).gameObject.SetActive(true);
            }

            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
            }
            if (Obj.gameObject.GetComponent<Animator>() != null)
            {
                Obj.gameObject.GetComponent<Animator>().enabled = false;
            }

            if (CityTaskScript.myScript.Count_schoolStuff > 0)
            {
                if (Count_schoolStuff <= CityTaskScript.myScript.Count_schoolStuff)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_schoolStuff, CityTaskScript.myScript.TickObj_schoolStuff.transform.GetChild(0).GetComponent<Text>(), Count_schoolStuff, CityTaskScript.myScript.Count_schoolStuff, SchoolData);
                }
            }
            ForceObj(60f, Obj.gameObject, false, true);
        }
        if (Obj.gameObject.tag == "busstation" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame += 60;
            Count_Busstation++;
            Text_Up.myScript.TextUpClone2(60, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            if (CityTaskScript.myScript.Count_Busstation > 0)
            {
                if (Count_Busstation <= CityTaskScript.myScript.Count_Busstation)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_Busstation, CityTaskScript.myScript.TickObj_Busstation.transform.GetChild(0).GetComponent<Text>(), Count_Busstation, CityTaskScript.myScript.Count_Busstation, BusStationData);
                }
            }
            ForceObj(100f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "OilTanker" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            Debug.Log("oilll ");
            Sound_Car.GetComponent<AudioSource>().Play();
            ScoreInGame += 60;
            Count_OilTankers++;
            Text_Up.myScript.TextUpClone2(60, Obj.transform.position);
            Obj.transform.GetChild(0).gameObject.SetActive(true);
            if (CityTaskScript.myScript.Count_OilTankers > 0)
            {
                if (Count_OilTankers <= CityTaskScript.myScript.Count_OilTankers)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_OilTankers, CityTaskScript.myScript.TickObj_OilTankers.transform.GetChild(0).GetComponent<Text>(), Count_OilTankers, CityTaskScript.myScript.Count_OilTankers, OilTankersData);
                }
            }
            ForceObj(100f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Fan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            
            ScoreInGame += 50;
            Count_fan++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            // The fan only hides its second child and leaves the first child as it is.
            Obj.transform.GetChild(1).gameObject.SetActive(false);
            if (CityTaskScript.myScript.Count_fan > 0)
            {
                if (Count_fan <= CityTaskScript.myScript.Count_fan)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_fan, CityTaskScript.myScript.TickObj_fan.transform.GetChild(0).GetComponent<Text>(), Count_fan, CityTaskScript.myScript.Count_fan, fanData);
                }
            }
            ForceObj(60f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "People" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            // PeopleRunning is optional; it is disabled only when the person carries one.
            if (Obj.gameObject.GetComponent<PeopleRunning>() != null)
            {
                Obj.gameObject.GetComponent<PeopleRunning>().enabled = false;
            }

            // The Animator is required here, with no null check. The death trigger fires, and root
            // motion lets that animation move the body.
            Obj.gameObject.GetComponent<Animator>().SetTrigger("DieAnim");
            Obj.gameObject.GetComponent<Animator>().applyRootMotion = true;
            if (Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                Obj.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
           
            ScoreInGame += 50;
            Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Sound_Human.GetComponent<AudioSource>().Play();
            // The blood effect is created at the world origin, then parented and moved to the
            // person's local origin, so it sits at the person's pivot and follows it.
            BloodClone = Instantiate(BloodPart, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            BloodClone.transform.parent = Obj.gameObject.transform;
            BloodClone.transform.localPosition = Vector3.zero;
            BloodClone.gameObject.SetActive(true);
            // Count_People is raised before ForceObj, as for the other kinds, so the TargetCheck
            // inside that call counts this victim.
            Count_People++;
            if (CityTaskScript.myScript.Count_People > 0 )
            {
                if (Count_People <= CityTaskScript.myScript.Count_People)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    CheckDataObj(CityTaskScript.myScript.TickObj_People, CityTaskScript.myScript.TickObj_People.transform.GetChild(0).GetComponent<Text>(), Count_People, CityTaskScript.myScript.Count_People, peopleData);
                }
            }
            // _remove makes ForceObj deactivate the person at its end, and the blood effect
            // parented under it goes inactive with it.
            ForceObj(80f, Obj.gameObject, true);
        }
        if (Obj.gameObject.tag == "dessertObjects" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ScoreInGame += 10;
            ForceObj(50f, Obj.gameObject);
        }
        // Animal branches skip the Rigidbody test. What stops a second hit from counting again is
        // the retag to SecondHit, made inside ForceObj and repeated after it.
        if (Obj.gameObject.tag == "Stag" )
        {
            ScoreInGame += 50;
            Count_Stag++;
            // Every animal tag must carry RoamAnim1, since CallDied is called without a null
            // check.
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Stag > 0  )
            {
                if(Count_Stag <= CityTaskScript.myScript.Count_Stag)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Stag, CityTaskScript.myScript.TickObj_Stag.transform.GetChild(0).GetComponent<Text>(), Count_Stag, CityTaskScript.myScript.Count_Stag,stagData);
                }
               
            }
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        
        if(Obj.gameObject.tag == "Zebra")
        {
            ScoreInGame += 50;
            Count_Zebra++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Zebra > 0 )
            {
                if(Count_Zebra <= CityTaskScript.myScript.Count_Zebra)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Zebra, CityTaskScript.myScript.TickObj_Zebra.transform.GetChild(0).GetComponent<Text>(), Count_Zebra, CityTaskScript.myScript.Count_Zebra, zebraData);
                }
            
            }
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        if (Obj.gameObject.tag == "Sheep" )
        {
            ScoreInGame += 50;
            Count_Sheep++;
            Text_Up.myScript.TextUpClone2(50, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Sheep > 0 )
            {
                if (Count_Sheep <= CityTaskScript.myScript.Count_Sheep)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Sheep, CityTaskScript.myScript.TickObj_Sheep.transform.GetChild(0).GetComponent<Text>(), Count_Sheep, CityTaskScript.myScript.Count_Sheep, SheepData);
                }
             
            }
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        // DinoChild2 counts into Count_Prasaaurolophs, and DinoChild1 below counts into
        // Count_Apatosaurus.
        if (Obj.gameObject.tag == "DinoChild2" )
        {
            ScoreInGame += 200;
            Count_Prasaaurolophs++;
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            Text_Up.myScript.TextUpClone2(200, Obj.transform.position);
            if (CityTaskScript.myScript.Count_Prasaaurolophs > 0)
            {
                if (Count_Prasaaurolophs <= CityTaskScript.myScript.Count_Prasaaurolophs)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Prasaaurolophs, CityTaskScript.myScript.TickObj_Prasaaurolophs.transform.GetChild(0).GetComponent<Text>(), Count_Prasaaurolophs, CityTaskScript.myScript.Count_Prasaaurolophs, PrasaaurolophsData);
                }
               
            }
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        if (Obj.gameObject.tag == "DinoChild1" )
        {
            ScoreInGame += 150;
            Count_Apatosaurus++;
            Text_Up.myScript.TextUpClone2(150, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Apatosaurus >0 )
            {
                if(Count_Apatosaurus <= CityTaskScript.myScript.Count_Apatosaurus)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Apatosaurus, CityTaskScript.myScript.TickObj_Apatosaurus.transform.GetChild(0).GetComponent<Text>(), Count_Apatosaurus, CityTaskScript.myScript.Count_Apatosaurus, ApatosaurusData);
                }
            
            }
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        if(Obj.gameObject.tag == "Bear" )
        {
            ScoreInGame += 150;
            Count_Bear++;
            Text_Up.myScript.TextUpClone2(150, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Bear > 0 )
            {
                if(Count_Bear <= CityTaskScript.myScript.Count_Bear)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Bear, CityTaskScript.myScript.TickObj_Bear.transform.GetChild(0).GetComponent<Text>(), Count_Bear, CityTaskScript.myScript.Count_Bear, bearData);
                }
           
            }
            // Here the retag comes before ForceObj, which sets the same tag anyway, so the order
            // makes no difference.
            Obj.gameObject.tag = "SecondHit";
            ForceObj(50f, Obj.gameObject);
        }
        if (Obj.gameObject.tag == "Cow" )
        {
            ScoreInGame += 100;
            Count_Cow++;
            Text_Up.myScript.TextUpClone2(100, Obj.transform.position);
            Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
            if (CityTaskScript.myScript.Count_Cow > 0 )
            {
                if(Count_Cow <= CityTaskScript.myScript.Count_Cow)
                {
                    CityTaskScript.myScript.TargetCountDone++;
                    print("This is");
                    Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
                    CheckDataObj(CityTaskScript.myScript.TickObj_Cow, CityTaskScript.myScript.TickObj_Cow.transform.GetChild(0).GetComponent<Text>(), Count_Cow, CityTaskScript.myScript.Count_Cow, CowData);
                }
           
            }
            ForceObj(50f, Obj.gameObject);
            Obj.gameObject.tag = "SecondHit";
        }
        // Pushes an object that was already hit once, after its temporary Rigidbody is gone. It
        // adds no score and changes no counter, but ForceObj still plays the hit sound, runs
        // TargetCheck and rewrites the score label.
        if (Obj.gameObject.tag == "SecondHit" && Obj.gameObject.GetComponent<Rigidbody>() == null)
        {
            ForceObj(60f, Obj.gameObject);
        }
    }
    /// <summary>
    /// Unity calls this for each new contact; at least one of the two bodies needs a Rigidbody for
    /// it to fire.
    /// </summary>
    void OnCollisionEnter(Collision Obj)
    {
        CollionChecker(Obj);
        
    }
    /// <summary>
    /// Every hit branch ends here. speed scales DinoController.myScript.DinoMovement into the
    /// force, so a speed of 100 with a movement of (0, 0, 2) applies (0, 0, 200) in the default
    /// Force mode. _remove deactivates the object afterwards, and noY freezes its Y position.
    /// </summary>
    void ForceObj(float speed, GameObject obj, bool _remove = false, bool noY = false)
    {
        // When the GameMode preference is 1, TargetCheck is skipped, so hits update neither the
        // target text nor level completion. A missing key reads as 0 and takes the else branch.
        if (PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1)
        {

        }
        else
        { 

            TargetCheck();
        }
       
        Sound_Hits.GetComponent<AudioSource>().Play();
        // The retag happens before the speed test, so every pushed object is marked; the speed-0
        // path then overrides the tag with Finish.
        obj.tag = "SecondHit";
        if (speed > 0)
        {
            if (obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                // Adding a Rigidbody makes the object a physics body with gravity on by default,
                // so the force below can move it.
                obj.AddComponent<Rigidbody>();
            }
            if (noY)
            {
                obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            }
            
            obj.GetComponent<Rigidbody>().AddForce(DinoController.myScript.DinoMovement * speed);
            // The Rigidbody is removed 3 seconds later, which leaves the object wherever it is at
            // that moment and lets the SecondHit branch push it again on a later contact.
            Destroy(obj.GetComponent<Rigidbody>(), 3f);
        }
        else
        {
            obj.tag = "Finish";
        }
           

        if (_remove)
        {
            obj.SetActive(false);
        }
        // The score label and the saved LevelScore are refreshed on every push, including
        // SecondHit pushes that added no score.
        Text_ScoreInGame.text = "Damage " + "  " + ScoreInGame.ToString();
        PlayerPrefs.SetInt(MyGameprefs.LevelScore, ScoreInGame);
    }
    void AddWeight(float Weight, GameObject obj)
    {
        obj.AddComponent<Rigidbody>();
        obj.GetComponent<Rigidbody>().mass = Weight;
        Destroy(obj.GetComponent<Rigidbody>(), 3f);
    }

    /// <summary>
    /// TickObj is only checked for null. TextObj is read from its first child by the caller before
    /// this runs, so a null TickObj already throws in the caller. When the count reaches the goal,
    /// the label turns green and says "Task Completed".
    /// </summary>
    void CheckDataObj(GameObject TickObj, Text TextObj, int doneCount, int goalCount , string Mdata)
    {
        // The reached-goal case is tested first, so a goal of 1 completes on the first counted hit
        // without ever showing a count.
        if (TickObj != null && doneCount >= goalCount)
        {
            TextObj.color = Color.green;
            TextObj.text = "Task Completed";
        }
        else if(TickObj != null && doneCount < goalCount)
        {
            // On the first counted hit the whole label is the base; after that, the text before
            // the first ':' is. With the label "Trees" and a goal of 3, hit one gives "Trees:
            // 1/3", hit two cuts that back to "Trees" and gives "Trees: 2/3", and hit three
            // completes. Mdata is a by-value parameter, so this assignment stays local.
            Mdata = doneCount == 1 ? TextObj.text : TextObj.text.Split(':')[0];
            TextObj.text =Mdata + ": " + doneCount + "/" + goalCount;
        }
    }

    /// <summary>
    /// Refreshes the shared target text and the damage task label, then tests all goals at once. It
    /// runs after each push outside game mode 1.
    /// </summary>
    protected void TargetCheck()
    {
        // Shows the shared counter against CityTaskScript.TargetCount, for example "Target   4 /
        // 10".
        PlayArea.mYScript.Text_TargetCount.text = "Target   " + CityTaskScript.myScript.TargetCountDone + " / " + CityTaskScript.myScript.TargetCount;
         if(CityTaskScript.myScript.TickObj_damage != null && ScoreInGame >= CityTaskScript.myScript.Count_damage)
        {
            CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().color = Color.green;

            CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().text = "Task completed";
        }else if (CityTaskScript.myScript.TickObj_damage != null && ScoreInGame < CityTaskScript.myScript.Count_damage)
        {
            // The cache is filled only while it is empty, so the base stays the label's original
            // text. With the base "Damage" and a score of 120 below a goal of 500, the label reads
            // "Damage  120".
            damageData = damageData == string.Empty ? CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().text : damageData;
            CityTaskScript.myScript.TickObj_damage.transform.GetChild(0).GetComponent<Text>().text = damageData + "  " + ScoreInGame;
        }
         
           // Kinds with a goal of 0 pass at once, so only the goals the level sets, plus the
           // damage goal, decide completion. Counters and score only grow, so once this passes,
           // every later check passes too.
           if (Count_Hydrant >= CityTaskScript.myScript.Count_Hydrant && Count_ElectroBox >= CityTaskScript.myScript.Count_ElectrcBox && Count_Tree >= CityTaskScript.myScript.Count_Tree && Count_Boats >= CityTaskScript.myScript.Count_Boats && Count_HouserTrailer >= CityTaskScript.myScript.Count_HouseTrailer
            && Count_Vehicles >= CityTaskScript.myScript.Count_Vehicles && Count_Streetlight >= CityTaskScript.myScript.Count_StreetLight && Count_People >= CityTaskScript.myScript.Count_People
            && Count_Dumpster >= CityTaskScript.myScript.Count_Dumpster && Count_Electricpole >= CityTaskScript.myScript.Count_Electricpole && Count_Busstation >= CityTaskScript.myScript.Count_Busstation
            && Count_Boats >= CityTaskScript.myScript.Count_Boats && Count_schoolStuff >= CityTaskScript.myScript.Count_schoolStuff && Count_fan >= CityTaskScript.myScript.Count_fan
            && Count_OilTankers >= CityTaskScript.myScript.Count_OilTankers && ScoreInGame >= CityTaskScript.myScript.Count_damage && Count_Stag >= CityTaskScript.myScript.Count_Stag
            && Count_Zebra >= CityTaskScript.myScript.Count_Zebra && Count_Sheep >= CityTaskScript.myScript.Count_Sheep && Count_Prasaaurolophs >= CityTaskScript.myScript.Count_Prasaaurolophs && Count_Apatosaurus >= CityTaskScript.myScript.Count_Apatosaurus
            && Count_Bear >= CityTaskScript.myScript.Count_Bear && Count_Cow >= CityTaskScript.myScript.Count_Cow)
        {

            print("Level Complete " + ScoreInGame);
            // Each later check that still passes overwrites DamageScore with the newer, higher
            // total.
            DamageScore = ScoreInGame;
            Is_LeveComplete = true;
        }
    }
}
