/*
 * Runs each level's multi-stage parking sequence from trigger hits. Entering a collider tagged
 * CarParkingPoint, CarParkingPoint2, CarParkingPoint2a or CarParkingPoint3 hands control from the
 * current vehicle in Manager_Game.car to the next one and retargets the main camera. It usually
 * also arms the next marker through a two-second Invoke. Menu_Main.Level picks the vehicles and
 * markers, and only odd levels 1 to 15 have branches. The last marker leads to LevleComplete,
 * which shows the win panel, schedules an ad that freezes time, and raises the saved unlock count.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Complete_Level : MonoBehaviour {
    public GameObject script;
    /// <summary>
    /// The car and bikeObjects arrays of this manager are read below by fixed indices, so each
    /// level's branch depends on the right objects sitting at those positions.
    /// </summary>
    [SerializeField]
    private Manager_Game gamemanager;
    /// <summary>
    /// Next-stage markers, switched on by Parking2, Parking2a and Parking3, or directly in the
    /// level 11 branch, so the player meets them one after another.
    /// </summary>
    public GameObject parking2, parking2a, parking3;
    /// <summary>
    /// Switched on only in the level 5 CarParkingPoint2a branch, when control returns to a car.
    /// </summary>
    public GameObject Ramp;
    public string Unlock;
    public GameObject bike;
    // Use this for initialization
    void Start () {
		
	}

    /// <summary>
    /// Called by name through Invoke, so renaming this or the two methods below breaks the delayed
    /// calls without any compile error.
    /// </summary>
    void Parking2()
    {
        parking2.SetActive(true);
    }
    void Parking2a()
    {
        parking2a.SetActive(true);
    }
    void Parking3()
    {
        parking3.SetActive(true);
    }
    /// <summary>
    /// Unity calls this when this object's collider enters a trigger: the other collider's tag
    /// selects the stage and Menu_Main.Level selects the vehicles. The four tag checks are separate
    /// ifs, but one collider has one tag, so at most one stage runs per hit. A level with no branch
    /// for a stage does nothing there.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "CarParkingPoint")
        {
            // Levels 1 and 3 swap between two RCC cars: the finished car is stopped, then the
            // camera target and control move to the next car and KillOrStartEngine is called on
            // it.
            if (Menu_Main.Level == 1)
            {

                // All three flags are cleared so the finished car can no longer be driven and is
                // not set to run its engine.
                gamemanager.car[0].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[0].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[0].GetComponent<RCCCarControllerV2>().engineRunning = false;



                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[1].transform;
                gamemanager.car[1].GetComponent<RCCCarControllerV2>().canControl = true;
                gamemanager.car[1].GetComponent<RCCCarControllerV2>().KillOrStartEngine();

                // The delay counts in scaled time, so the marker would not appear while
                // Time.timeScale is 0.
                Invoke("Parking2", 2);
            }
            else if (Menu_Main.Level == 3)
            {

                gamemanager.car[13].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[13].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[13].GetComponent<RCCCarControllerV2>().engineRunning = false;



                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[8].transform;
                gamemanager.car[8].GetComponent<RCCCarControllerV2>().canControl = true;
                gamemanager.car[8].GetComponent<RCCCarControllerV2>().KillOrStartEngine();

                Invoke("Parking2", 2);
            }
            else if (Menu_Main.Level == 5)
            {

                // Levels 5, 7, 9 and 11 switch from a car to the bike at car[3]: the car is
                // stopped, the camera object trades RCCCarCamera for BikeCamera, the bike-tagged
                // object moves to a per-level spawn in bikeObjects, and its BikeControl is enabled
                // and made active.
                gamemanager.car[2].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[2].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[2].GetComponent<RCCCarControllerV2>().engineRunning = false;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[3].transform;

                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = false;
                cam.GetComponent<BikeCamera>().enabled = true;

                // FindGameObjectWithTag returns a single match, so only one object should carry
                // the bike tag; bikeObjects[1] is the level 5 spawn, and levels 7, 9 and 11 use 2,
                // 6 and 7.
                GameObject.FindGameObjectWithTag("bike").transform.position = gamemanager.bikeObjects[1].transform.position;



                GameObject.FindGameObjectWithTag("bike").GetComponent<BikeControl>().enabled = true;
                gamemanager.car[3].GetComponent<BikeControl>().activeControl = true;


                // Play_Game.Controls and the _p5a/_p5b swap change the scene objects for the bike
                // stage; no next marker is invoked from this branch.
                Play_Game.Controls();
                Play_Game._p5a.SetActive(false);
                Play_Game._p5b.SetActive(true);


            }
            else if (Menu_Main.Level == 7)
            {

                gamemanager.car[14].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[14].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[14].GetComponent<RCCCarControllerV2>().engineRunning = false;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[3].transform;

                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = false;
                cam.GetComponent<BikeCamera>().enabled = true;

                GameObject.FindGameObjectWithTag("bike").transform.position = gamemanager.bikeObjects[2].transform.position;



                GameObject.FindGameObjectWithTag("bike").GetComponent<BikeControl>().enabled = true;
                gamemanager.car[3].GetComponent<BikeControl>().activeControl = true;


                Play_Game.Controls();
                Play_Game._p7a.SetActive(false);
                Play_Game._p7b.SetActive(true);


            }
            else if (Menu_Main.Level == 9)
            {

                gamemanager.car[7].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[7].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[7].GetComponent<RCCCarControllerV2>().engineRunning = false;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[3].transform;

                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = false;
                cam.GetComponent<BikeCamera>().enabled = true;

                GameObject.FindGameObjectWithTag("bike").transform.position = gamemanager.bikeObjects[6].transform.position;



                GameObject.FindGameObjectWithTag("bike").GetComponent<BikeControl>().enabled = true;
                gamemanager.car[3].GetComponent<BikeControl>().activeControl = true;


                Play_Game.Controls();
                Play_Game._p9a.SetActive(false);
                Play_Game._p9b.SetActive(true);


            }
            else if (Menu_Main.Level == 11)
            {

                gamemanager.car[15].GetComponent<RCCCarControllerV2>().canControl = false;
                gamemanager.car[15].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                gamemanager.car[15].GetComponent<RCCCarControllerV2>().engineRunning = false;


                GameObject.FindGameObjectWithTag("bike").transform.position = gamemanager.bikeObjects[7].transform.position;
                GameObject.FindGameObjectWithTag("bike").GetComponent<BikeControl>().enabled = true;

                // The camera reference is taken before the component is disabled; assigning
                // playerCar afterwards still stores the target on the disabled component.
                RCCCarCamera carCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();

                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = false;
                cam.GetComponent<BikeCamera>().enabled = true;




                carCamera.playerCar = gamemanager.car[3].transform;



                Play_Game.Controls();





                gamemanager.car[3].GetComponent<BikeControl>().activeControl = true;
                Play_Game._p11a.SetActive(false);
                Play_Game._p11b.SetActive(true);
            }
            else if (Menu_Main.Level == 13)
            {

                // Levels 13 and 15 pass control between BikeControl vehicles only: the old one
                // loses activeControl, Play_Game.NewBikeCC is called, and the camera follows the
                // next bike.
                gamemanager.car[16].GetComponent<BikeControl>().activeControl = false;
                Play_Game.NewBikeCC();



                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[21].transform;
                gamemanager.car[21].GetComponent<BikeControl>().activeControl = true;


                Invoke("Parking2", 2);
            }
            else if (Menu_Main.Level == 15)
            {
                gamemanager.car[24].GetComponent<BikeControl>().activeControl = false;
                Play_Game.NewBikeCC();



                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[25].transform;
                gamemanager.car[25].GetComponent<BikeControl>().activeControl = true;
                Invoke("Parking2", 2);
            }





        }




        // Second stage: levels 1 and 3 end here with LevleComplete, while the other levels hand
        // over to the next vehicle.
        if (obj.gameObject.tag == "CarParkingPoint2")
        {

            if (Menu_Main.Level == 1)
            {
                // The string must match the method name LevleComplete exactly, or the delayed call
                // never runs.
                Invoke("LevleComplete", 2);
            }



            if (Menu_Main.Level == 3)
            {
                Invoke("LevleComplete", 2);
            }
            if (Menu_Main.Level == 5)
            {


                // Levels 5, 7, 9 and 11 move from the car[3] bike to an object tagged NewBike,
                // placed at spawns 1, 3, 5 and 8 of bikeObjects. Control goes to car[20], or
                // car[12] in level 11.
                gamemanager.car[3].GetComponent<BikeControl>().activeControl = false;
                Play_Game.RCCbike();




                Play_Game.NewBikeCC();
                GameObject.FindGameObjectWithTag("NewBike").transform.position = gamemanager.bikeObjects[1].transform.position;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[20].transform;
                gamemanager.car[20].GetComponent<BikeControl>().activeControl = true;


                Play_Game._p5b.SetActive(false);
                Play_Game._p5c.SetActive(true);
                // Only levels 5, 13 and 15 arm parking2a by delay; level 11 turns it on at once
                // further down.
                Invoke("Parking2a", 2);
            }
            if (Menu_Main.Level == 7)
            {


                gamemanager.car[3].GetComponent<BikeControl>().activeControl = false;

                Play_Game._dumbike7.SetActive(false);
                Play_Game.RCCbike();


                Play_Game.NewBikeCC();
                GameObject.FindGameObjectWithTag("NewBike").transform.position = gamemanager.bikeObjects[3].transform.position;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[20].transform;
                gamemanager.car[20].GetComponent<BikeControl>().activeControl = true;


                Play_Game._p7b.SetActive(false);
                Play_Game._p7c.SetActive(true);
            }


            if (Menu_Main.Level == 9)
            {


                gamemanager.car[3].GetComponent<BikeControl>().activeControl = false;
                Play_Game.RCCbike();





                GameObject.FindGameObjectWithTag("NewBike").transform.position = gamemanager.bikeObjects[5].transform.position;


                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[20].transform;
                gamemanager.car[20].GetComponent<BikeControl>().activeControl = true;

                Play_Game.NewBikeCC();
                Play_Game._p9b.SetActive(false);
                Play_Game._p9c.SetActive(true);
            }

            // Here the _p11b/_p11c swap runs before the handover, while the other levels swap
            // their objects after it.
            if (Menu_Main.Level == 11)
            {
                Play_Game._p11b.SetActive(false);
                Play_Game._p11c.SetActive(true);

                gamemanager.car[3].GetComponent<BikeControl>().activeControl = false;


                Play_Game._dumbike11.SetActive(false);




                GameObject.FindGameObjectWithTag("NewBike").transform.position = gamemanager.bikeObjects[8].transform.position;
                GameObject.FindGameObjectWithTag("NewBike").GetComponent<BikeControl>().enabled = true;

                Play_Game.NewBikeCC();
                Play_Game.RCCbike();




                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[12].transform;
                gamemanager.car[12].GetComponent<BikeControl>().activeControl = true;

                parking2a.SetActive(true);

            }
            if (Menu_Main.Level == 13)
            {


                gamemanager.car[21].GetComponent<BikeControl>().activeControl = false;




                Play_Game.NewBikeCC();



                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[22].transform;
                gamemanager.car[22].GetComponent<BikeControl>().activeControl = true;

                Invoke("Parking2a", 2);
            }

            if (Menu_Main.Level == 15)
            {


                gamemanager.car[25].GetComponent<BikeControl>().activeControl = false;
                
                Play_Game.NewBikeCC();
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[26].transform;
                gamemanager.car[26].GetComponent<BikeControl>().activeControl = true;

                Invoke("Parking2a", 2);
            }
        }
        // Third stage: levels 5, 7, 9 and 11 return from the bike to an RCC car, restoring
        // RCCCarCamera over BikeCamera, and levels 13 and 15 move on to another bike.
        if (obj.gameObject.tag == "CarParkingPoint2a")
        {
         
            if (Menu_Main.Level == 5)
            {

                // For level 5, Play_Game.RCCCar runs before the camera and car are set up; levels
                // 9 and 11 call RCCCar and CarCc in other orders.
                Play_Game.RCCCar();


                gamemanager.car[20].GetComponent<BikeControl>().activeControl = false;
                // Only level 5 also disables the BikeControl component itself; the other levels
                // clear activeControl alone.
                gamemanager.car[20].GetComponent<BikeControl>().enabled = false;

                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[4].transform;
                Play_Game.CarCc();



                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = true;
                cam.GetComponent<BikeCamera>().enabled = false;





                // The car is made drivable, KillOrStartEngine is called, and engineRunning is then
                // set true.
                gamemanager.car[4].GetComponent<RCCCarControllerV2>().canControl = true;

                gamemanager.car[4].GetComponent<RCCCarControllerV2>().KillOrStartEngine();


                gamemanager.car[4].GetComponent<RCCCarControllerV2>().engineRunning = true;
                // Ramp is this component's own field; levels 7, 9 and 11 activate Play_Game._ramp,
                // _ramp9 and _ramp11 instead.
                Ramp.SetActive(true);

                Play_Game._p5c.SetActive(false);
                Play_Game._p5d.SetActive(true);



                // Levels 5, 7, 9, 13 and 15 arm parking3 after two seconds; the level 11 branch
                // arms nothing.
                Invoke("Parking3", 2);
            }


            if (Menu_Main.Level == 7)
            {

                Play_Game._dumbike7.SetActive(false);
                gamemanager.car[20].GetComponent<BikeControl>().activeControl = false;

                Play_Game.RCCCar();
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[11].transform;
                Play_Game.CarCc();



                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = true;
                cam.GetComponent<BikeCamera>().enabled = false;



                gamemanager.car[11].GetComponent<RCCCarControllerV2>().canControl = true;

                gamemanager.car[11].GetComponent<RCCCarControllerV2>().KillOrStartEngine();


                gamemanager.car[11].GetComponent<RCCCarControllerV2>().engineRunning = true;


                Play_Game._p7c.SetActive(false);
                Play_Game._p7d.SetActive(true);
                Play_Game._ramp.SetActive(true);


                Invoke("Parking3", 2);
            }


            if (Menu_Main.Level == 9)
            {
                gamemanager.car[20].GetComponent<BikeControl>().activeControl = false;

                Play_Game.RCCCar();
                Play_Game.CarCc();
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[17].transform;
                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = true;
                cam.GetComponent<BikeCamera>().enabled = false;
                gamemanager.car[17].GetComponent<RCCCarControllerV2>().KillOrStartEngine();

                gamemanager.car[17].GetComponent<RCCCarControllerV2>().canControl = true;
                gamemanager.car[17].GetComponent<RCCCarControllerV2>().runEngineAtAwake = true;
                gamemanager.car[17].GetComponent<RCCCarControllerV2>().engineRunning = true;


                Invoke("Parking3", 2);
                Play_Game._p9c.SetActive(false);
                Play_Game._p9d.SetActive(true);
                Play_Game._ramp9.SetActive(true);

            }


            if (Menu_Main.Level == 11)
            {
                Play_Game._dumbike11.SetActive(false);
                Play_Game._ramp11.SetActive(true);
                Play_Game._p11c.SetActive(false);
                Play_Game._p11d.SetActive(true);



                gamemanager.car[20].GetComponent<BikeControl>().activeControl = false;

                Play_Game.CarCc();
                Play_Game.RCCCar();
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[18].transform;




                GameObject cam = GameObject.Find("RCCMainCamera");
                cam.GetComponent<RCCCarCamera>().enabled = true;
                cam.GetComponent<BikeCamera>().enabled = false;




                gamemanager.car[18].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                gamemanager.car[18].GetComponent<RCCCarControllerV2>().canControl = true;
                gamemanager.car[18].GetComponent<RCCCarControllerV2>().runEngineAtAwake = true;
                gamemanager.car[18].GetComponent<RCCCarControllerV2>().engineRunning = true;



            }
            if (Menu_Main.Level == 13)
            {

                gamemanager.car[22].GetComponent<BikeControl>().activeControl = false;

                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[23].transform;


                Play_Game.NewBikeCC();

                gamemanager.car[23].GetComponent<BikeControl>().activeControl = true;


                Invoke("Parking3", 2);
            }

            if (Menu_Main.Level == 15)
            {

                gamemanager.car[26].GetComponent<BikeControl>().activeControl = false;

                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>().playerCar = gamemanager.car[27].transform;


                Play_Game.NewBikeCC();

                gamemanager.car[27].GetComponent<BikeControl>().activeControl = true;


                Invoke("Parking3", 2);
            }


        }
        // Final stage for every level: each CarParkingPoint3 hit schedules LevleComplete, so a
        // second hit within the delay schedules it again.
        if (obj.gameObject.tag == "CarParkingPoint3")
        {

            Debug.Log("333333333333");
            Invoke("LevleComplete", 2);
           

        }


    }

    /// <summary>
    /// Shows a Unity ad, then freezes the game by setting Time.timeScale to 0. Anything that
    /// depends on scaled time, including pending Invoke calls, stops until the scale is reset,
    /// which Load and GlobalssC do.
    /// </summary>
    void Winadd()
    {
        AdsManager.Instance.showUnity();
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Ends the level: shows the completion panel through the Play_Game component on script, delays
    /// the ad by 0.25 seconds, and advances the unlock record.
    /// </summary>
    public void LevleComplete()
    {
       
         script.GetComponent<Play_Game>().GameCompletePanel();
        // This Invoke runs in scaled time, which is still 1 here, so Winadd fires and stops time
        // after the panel call.
        Invoke("Winadd", 0.25f);
        // The saved value "levels" (0 when absent) rises by one only when the finished level
        // equals it: with 3 saved, finishing level 3 stores 4, while replaying level 2 leaves 3.
        if (Menu_Main.Level == PlayerPrefs.GetInt("levels", 0))
        {
            PlayerPrefs.SetInt("levels", PlayerPrefs.GetInt("levels", 0) + 1);

        }
    }

}
