/*
 * Runs a two-player penalty shootout on one device: the players take turns kicking on a shared
 * pitch while a tiled power indicator swings up and down. Main lays out the HUD and the row of
 * result dots, and Update moves the indicator, swaps kits by turn and pins the keeper. Pressing
 * the GUI button freezes the indicator, which sets the ball's lift, and starts the kick through
 * sut. A collision with the goal or miss trigger scores the kick, colours a dot and starts a
 * three-second timer that ends in reset. reset decides the match after each tenth kick and re-arms
 * every per-kick flag in a fixed order.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class controlUnit2 : MonoBehaviour {
    /// <summary>
    /// Result dots; Main fills this by the "bulina" tag. Each scored kick turns dot sutul - diff
    /// green or red.
    /// </summary>
    public GameObject[] bulina;
    public Texture shoot;
    /// <summary>
    /// Phase of the power indicator: "urca" moves it up, "coboara" moves it down, and any other
    /// value, such as "stai" set on shooting, freezes it.
    /// </summary>
    public string faza = "urca";
    /// <summary>
    /// Lift value taken from the frozen indicator, from 0 at mid-range up to 100 at either end. sut
    /// divides it by 115.
    /// </summary>
    public float pozitia;
    /// <summary>
    /// While true, Update starts one sut coroutine on every frame. sut clears it when the ball
    /// passes the goal line.
    /// </summary>
    public bool suteaza;
    /// <summary>
    /// Distance the ball moves along x on each sut step. It also scales the lift and tilt steps.
    /// </summary>
    public float shootPower = 0.1F;
    /// <summary>
    /// When true, Update calls cadere on every frame. Nothing in this class sets it.
    /// </summary>
    public bool cade;
    public string[] animatii;
    /// <summary>
    /// Index into animatii for the keeper's dive, drawn from 0 to 5 on each kick, so animatii needs
    /// at least six entries.
    /// </summary>
    public int animatia;
    /// <summary>
    /// Keeps the keeper's dive from restarting on every sut run within one kick. reset clears it.
    /// </summary>
    public bool odata = false;
    /// <summary>
    /// "gol", "miss" or empty. It chooses how sut moves the ball, and reset empties it.
    /// </summary>
    public string rezultat;
    /// <summary>
    /// Gates the shoot button so only one kick runs at a time.
    /// </summary>
    public bool ready = true;
    public string post = "player";
    public Texture keeper1;
    public Texture keeper2;
    /// <summary>
    /// Count of kicks taken. Its parity picks the shooter and its value modulo 10 marks the end of
    /// a round.
    /// </summary>
    public int sutul;
    /// <summary>
    /// Goals from odd kicks, the second player's; reset names "player2" the winner when these lead.
    /// </summary>
    public int myPoints;
    public int oppPoints;
    public bool gata;
    public Texture player1;
    public Texture player2;
    public string[] countries;
    public Texture[] suits;
    public Texture[] ksuits;
    /// <summary>
    /// Set on a goal or a miss. Update then counts timp up to 3 seconds before calling reset.
    /// </summary>
    public bool timer;
    public float timp;
    /// <summary>
    /// Offset subtracted from sutul to index bulina. It grows by bulina.Length each time the dots
    /// are cleared for a new round.
    /// </summary>
    public int diff;
    public bool once;
    
    /// <summary>
    /// Lets the timer call reset only once per scored kick. OnCollisionEnter sets it again.
    /// </summary>
    public bool unu = true;
    
	// Update is called once per frame
	
	public void Update () {
        
        if (timer == true)
        {
            // Accumulates real seconds, so the pause does not depend on frame rate.
            timp = timp + Time.deltaTime;
            if (timp > 3)
            {
                timer = false;
                timp = 0;
                if (unu == true)
                {
                    reset();
                    unu = false;
                }
            }
        }
        
        // At every tenth kick a level score clears every dot to white and starts a new row.
        // once stops this from repeating on every frame of the same kick, and reset clears it for
        // the next kick.
        if (sutul > 0 && sutul % 10 == 0) 
        if (myPoints == oppPoints) if (once==false)
        {
            for (int j = 0; j <= bulina.Length - 1; j++)
            {
                bulina[j].guiTexture.color = Color.white;
                // With ten dots, a clear at sutul 10 lifts diff to 10, so kick 10 colours dot 0
                // again.
                diff++;
                once = true;
            }
        }
        // Even kicks show the first player's banner, the kit picked by "poz1" and keeper kit 0.
        // Odd kicks use "poz2" and keeper kit 1.
        if (sutul % 2 == 0)
        {
            GameObject.Find("selectTeam").guiTexture.texture = player1;
            GameObject.Find("new_player").renderer.material.mainTexture = suits[PlayerPrefs.GetInt("poz1")];
            GameObject.Find("new_keeper").renderer.material.mainTexture = ksuits[0];
        }
        else 
        {
            GameObject.Find("selectTeam").guiTexture.texture = player2;
            GameObject.Find("new_player").renderer.material.mainTexture = suits[PlayerPrefs.GetInt("poz2")];
            GameObject.Find("new_keeper").renderer.material.mainTexture = ksuits[1];
        }
        // While the keeper plays one of these four clips it is held at a fixed spot on every
        // frame, which overrides any position sut set.
        if (GameObject.Find("keeper").animation.IsPlaying("start_possition") || GameObject.Find("keeper").animation.IsPlaying("central_catch") ||
            GameObject.Find("keeper").animation.IsPlaying("high_catch") || GameObject.Find("keeper").animation.IsPlaying("left_catch"))
            GameObject.Find("keeper").transform.position = new Vector3(-0.2216896f, 0.6783366F, 0);

        // Because a new coroutine starts on each frame, every ball step happens 1.6 seconds after
        // the frame that started it, and steps keep coming for that long after suteaza is cleared.
        if (suteaza == true) StartCoroutine(sut());

        if (cade == true) cadere();

        // The indicator bounces between about 0.33 and 0.87 of the screen height. It steps 0.04 of
        // the height per frame, so it can overshoot to 0.90 or drop to 0.29 before the phase
        // flips.
        if (faza == "urca")
            if (GameObject.Find("indicatorPower").guiTexture.pixelInset.y < Screen.height * 0.87f)
            {
                float valoare1 = GameObject.Find("indicatorPower").guiTexture.pixelInset.y + Screen.height * 0.04f;
                Rect pozitie1 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
                pozitie1.y = valoare1;
                GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie1;
            }
            else faza = "coboara";
        else if (faza == "coboara")
            if (GameObject.Find("indicatorPower").guiTexture.pixelInset.y > Screen.height * 0.33f)
            {
                float valoare2 = GameObject.Find("indicatorPower").guiTexture.pixelInset.y - Screen.height * 0.04f;
                Rect pozitie2 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
                pozitie2.y = valoare2;
                GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie2;
            }
            else faza = "urca";
        
	}
    
    
    /// <summary>
    /// Draws the shoot button while ready is true. One press freezes the indicator, starts the
    /// kicker's animation and picks the keeper's dive.
    /// </summary>
    public void OnGUI()
    {
        // A fully transparent background leaves only the shoot texture visible on the button.
        GUI.backgroundColor = new Color(0, 0, 0, 0);
        
        
        if (ready) if (GUI.Button(new Rect(Screen.width * 0.74f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.15f), shoot))
            {
                faza = "stai";
                // Maps the indicator height to 0..100 with the lowest value at mid-range. An
                // indicator at 0.6 of the height gives (0.3 / 0.006) = 50, then |50 - 50| * 2 = 0.
                // At 0.9 it gives 100, then |50 - 100| * 2 = 100.
                pozitia = 2 * Mathf.Abs(50 - ((GameObject.Find("indicatorPower").guiTexture.pixelInset.y / Screen.height - 0.3F) / 0.006f));
                GameObject.Find("player").animation.Play("strike");
                GameObject.Find("player").animation.wrapMode = WrapMode.Once;
                suteaza = true;
                // The integer Range excludes its upper bound, so the result is 0 to 5.
                animatia = Random.Range(0, 6);
            }
          
    }
    
    /// <summary>
    /// Scores a kick when this object hits the trigger named "gol" or "miss". Both branches colour
    /// the current dot, start the reset timer and drop the ball to y = 0.
    /// </summary>
    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "gol")
        {
            // Lets the next timer expiry call reset for this kick.
            unu = true;
            rezultat = "gol";
            
            print(true);
            GameObject.Find("player").transform.position = new Vector3(6.830568f, 0.7276797f, -1.67561f);
            GameObject.Find("player").transform.eulerAngles = new Vector3(0, -90.29639f, 0);
            GameObject.Find("player").animation.Play("win");
            
            // The dot index relies on diff having been raised at each round clear. If sutul - diff
            // falls outside bulina, this throws.
            bulina[sutul-diff].guiTexture.color = Color.green;
            
            // Even kicks, the first player's, credit oppPoints and odd kicks, the second player's,
            // credit myPoints. The same parity picks the shooter's suit in Update.
            if (sutul % 2 == 0) oppPoints = oppPoints + 1;
            else myPoints = myPoints + 1;

            GameObject.Find("myScore").guiText.text = "" + myPoints;
            GameObject.Find("oppScore").guiText.text = "" + oppPoints;
            gata = false;
            // Starts the 3-second countdown in Update that leads to reset.
            timer = true;

            Vector3 v = GameObject.Find("ball").transform.position;
            v.y = 0;
            GameObject.Find("ball").transform.position = v;
        }
        else if (col.gameObject.name == "miss")
        {

            unu = true;
            rezultat = "miss";
            
            bulina[sutul - diff].guiTexture.color = Color.red;
             gata=false;
             timer = true;
            
            Vector3 v = GameObject.Find("ball").transform.position;
            v.y = 0;
            GameObject.Find("ball").transform.position = v;
            
        }


    }
    
    /// <summary>
    /// Performs one ball step per call. It disables the button, waits 1.6 seconds, places the
    /// keeper and starts its dive once, then moves the ball while x is above -1.117508. Update's
    /// repeated starts turn these single steps into the flight.
    /// </summary>
    public IEnumerator sut()
    {
        ready = false;
        yield return new WaitForSeconds(1.6f);
        
        Vector3 v = GameObject.Find("keeper").transform.position;
        // Sets the keeper's z from the dive index: 0 gives -1.317406 + 5.33 = 4.012594, and 5
        // gives -1.317406 + 0.888 ≈ -0.429.
        v.z = -1.317406f + 5.33f / (animatia + 1);
        GameObject.Find("keeper").transform.position = v;
        if (odata == false)
        {
            GameObject.Find("keeper").animation.Play(animatii[animatia]);
            GameObject.Find("keeper").animation.wrapMode = WrapMode.Once;

            // Checked right after Play, so for these clips the keeper is moved to a second fixed
            // spot. For start_possition and central_catch, Update's pin takes over on later
            // frames.
            if (GameObject.Find("keeper").animation.IsPlaying("start_possition") || GameObject.Find("keeper").animation.IsPlaying("central_catch") ||
            GameObject.Find("keeper").animation.IsPlaying("low_catch") || GameObject.Find("keeper").animation.IsPlaying("long_right_catch") ||
            GameObject.Find("keeper").animation.IsPlaying("high_right_catch"))
                GameObject.Find("keeper").transform.position = new Vector3(1.575174f, 0.72f, -1.626559f);
            odata = true;
        }
        // An empty result means the ball is still in flight. After a goal it keeps the same path
        // until it passes x = -1.117508, and the next else belongs to this outer check.
        if (rezultat == "gol" || rezultat == string.Empty)
            if (GameObject.Find("ball").transform.position.x > -1.117508f)
            {
                
                float valoare1 = GameObject.Find("ball").transform.position.x - shootPower;
                Vector3 v1 = GameObject.Find("ball").transform.position;
                v1.x = valoare1;
                GameObject.Find("ball").transform.position = v1;
                
                // Lift per step is round(pozitia) / 115 * shootPower. With pozitia 90 and
                // shootPower 0.1, the ball rises about 0.078 for each 0.1 it travels forward.
                float valoare2 = GameObject.Find("ball").transform.position.y + (Mathf.Round(pozitia) / 115) * shootPower;
                Vector3 v2 = GameObject.Find("ball").transform.position;
                v2.y = valoare2;
                GameObject.Find("ball").transform.position = v2;
                
                // Device tilt along x steers the ball sideways, scaled by the same step size.
                float valoare3 = GameObject.Find("ball").transform.position.z + Input.acceleration.x * shootPower;
                Vector3 v3 = GameObject.Find("ball").transform.position;
                v3.z = valoare3;
                GameObject.Find("ball").transform.position = v3;
                
            }
            else
            {
                // Passing the goal line ends the kick, so Update stops starting new steps.
                suteaza = false;
                
            }
            else
            if (rezultat == "miss")
                if (GameObject.Find("ball").transform.position.x > -1.117508f)
                {
                   
                    float valoare1 = GameObject.Find("ball").transform.position.x - shootPower;
                    Vector3 v1 = GameObject.Find("ball").transform.position;
                    v1.x = valoare1;
                    GameObject.Find("ball").transform.position = v1;
                    
                    GameObject.Find("player").transform.position = new Vector3(6.830568f, 0.7276797f, -1.67561f);
                    GameObject.Find("player").transform.eulerAngles = new Vector3(0, 0, 0);
                    
                    
                    GameObject.Find("player").animation.Play("lose");
                }
                else
                {
                    suteaza = false;
                }
        
    }

    /// <summary>
    /// Lowers the ball by 0.1 per frame until it is no higher than 0.7276797, which is the height
    /// reset uses for the ball spot. It can stop up to 0.1 below that.
    /// </summary>
    public void cadere()
    {

        if (GameObject.Find("ball").transform.position.y > 0.7276797f)
        {
            
            float valoare1 = GameObject.Find("ball").transform.position.y - 0.1f;
            Vector3 v1 = GameObject.Find("ball").transform.position;
            v1.y = valoare1;
            GameObject.Find("ball").transform.position = v1;
        }
    }

    /// <summary>
    /// Ends one kick. It first checks for a match winner, then clears the per-kick flags, advances
    /// sutul, puts the ball, kicker and keeper back and rebuilds the power bar and indicator from
    /// the current screen size.
    /// </summary>
    public void reset()
    {
        // The check runs before sutul is incremented, so it ends the game after every 10th kick.
        // A level score falls through and play continues.
        if (sutul % 10 == 9) 
            if (myPoints > oppPoints)
            {
                // The afterGame scene reads the winner name and the two totals. puncte1 always
                // receives myPoints and puncte2 oppPoints, whichever player wins.
                PlayerPrefs.SetString("winner","player2");
                PlayerPrefs.SetInt("puncte1", myPoints);
                PlayerPrefs.SetInt("puncte2", oppPoints);
                Application.LoadLevel("afterGame");
            }
            else if (myPoints < oppPoints)
            {
                PlayerPrefs.SetString("winner","player1");
                PlayerPrefs.SetInt("puncte1", myPoints);
                PlayerPrefs.SetInt("puncte2", oppPoints);
                Application.LoadLevel("afterGame");
            }
        
        // Re-arms the round clear in Update for the next multiple of ten.
        once = false;

        timer = false;
        // Incrementing here flips the parity, so the next frame of Update shows the other player's
        // banner and kit.
        sutul++;
        ready = true;
        // An empty result sends the next kick's sut steps into the in-flight branch.
        rezultat = "";
        suteaza = false;
        odata = false;
        
        // Puts the ball back on the penalty spot at the height cadere treats as the ground.
        GameObject.Find("ball").transform.position = new Vector3(6.203284f, 0.7276797f, -1.675046f);
        
        GameObject.Find("player").animation.wrapMode = WrapMode.Loop;
        GameObject.Find("player").animation.Play("second_player_idle");
        
        GameObject.Find("keeper").animation.wrapMode = WrapMode.Once;
        GameObject.Find("keeper").animation.Play("start_possition");
        
        // Sizes are fractions of the screen, so layout follows resolution changes between kicks.
        float valoare1 = Screen.width * 0.04f;
        Rect pozitie1 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie1.width = valoare1;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie1;
        
        float valoare2 = Screen.height * 0.65f;
        Rect pozitie2 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie2.height = valoare2;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie2;
        
        float valoare3 = Screen.width * 0.92f;
        Rect pozitie3 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie3.x = valoare3;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie3;
        

        float valoare4 = Screen.height * 0.3f;
        Rect pozitie4 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie4.y = valoare4;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie4;
        

        float valoare5 = Screen.height * 0.1f;
        Rect pozitie5 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie5.width = valoare5;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie5;

        float valoare6 = Screen.height * 0.05f;
        Rect pozitie6 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie6.height = valoare6;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie6;

        float valoare7 = Screen.width * 0.91f;
        Rect pozitie7 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie7.x = valoare7;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie7;

        // Starts the indicator at 0.3 of the height, the bottom of its swing. Together with faza
        // "urca" below, it begins each kick rising.
        float valoare8 = Screen.height * 0.3f;
        Rect pozitie8 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie8.y = valoare8;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie8;

        GameObject.Find("player").transform.position = new Vector3(8.484666f, 0.7276797f, -3.72069f);
        GameObject.Find("player").transform.eulerAngles = new Vector3(0, 0.5111585f, 0);

        faza = "urca";
        
    }

    /// <summary>
    /// Sets up the match screen: idle animations, power bar, scoreboard, team names and the two
    /// rows of result dots, all positioned as fractions of the screen size. It also fills bulina,
    /// which Update and OnCollisionEnter index.
    /// </summary>
    public void Main()
    {
        
        GameObject.Find("player").animation.wrapMode = WrapMode.Loop;
        GameObject.Find("player").animation.Play("second_player_idle");
        GameObject.Find("keeper").animation.wrapMode = WrapMode.Once;
        GameObject.Find("keeper").animation.Play("start_possition");
        float valoare1 = Screen.width * 0.04f;
        Rect pozitie1 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie1.width = valoare1;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie1;

        float valoare2 = Screen.height * 0.65f;
        Rect pozitie2 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie2.height = valoare2;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie2;

        float valoare3 = Screen.width * 0.92f;
        Rect pozitie3 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie3.x = valoare3;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie3;

        float valoare4 = Screen.height * 0.3f;
        Rect pozitie4 = GameObject.Find("powerBar").guiTexture.pixelInset;
        pozitie4.y = valoare4;
        GameObject.Find("powerBar").guiTexture.pixelInset = pozitie4;

        float valoare5 = Screen.height * 0.1f;
        Rect pozitie5 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie5.width = valoare5;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie5;

        float valoare6 = Screen.height * 0.05f;
        Rect pozitie6 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie6.height = valoare6;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie6;

        float valoare7 = Screen.width * 0.91f;
        Rect pozitie7 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie7.x = valoare7;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie7;

        float valoare8 = Screen.height * 0.3f;
        Rect pozitie8 = GameObject.Find("indicatorPower").guiTexture.pixelInset;
        pozitie8.y = valoare8;
        GameObject.Find("indicatorPower").guiTexture.pixelInset = pozitie8;

        float valoare9 = Screen.width * 0.4f;
        Rect pozitie9 = GameObject.Find("tabela").guiTexture.pixelInset;
        pozitie9.width = valoare9;
        GameObject.Find("tabela").guiTexture.pixelInset = pozitie9;

        float valoare10 = Screen.height * 0.17f;
        Rect pozitie10 = GameObject.Find("tabela").guiTexture.pixelInset;
        pozitie10.height = valoare10;
        GameObject.Find("tabela").guiTexture.pixelInset = pozitie10;

        float valoare11 = Screen.height * 0.785f;
        Rect pozitie11 = GameObject.Find("tabela").guiTexture.pixelInset;
        pozitie11.y = valoare11;
        GameObject.Find("tabela").guiTexture.pixelInset = pozitie11;

        float valoare12 = Screen.width * 0.5f;
        Rect pozitie12 = GameObject.Find("tabela").guiTexture.pixelInset;
        pozitie12.x = valoare12;
        GameObject.Find("tabela").guiTexture.pixelInset = pozitie12;

        float valoare13 = Screen.height * 0.92f;
        Vector2 pozitie13 = GameObject.Find("me").guiText.pixelOffset;
        pozitie13.y = valoare13;
        GameObject.Find("me").guiText.pixelOffset = pozitie13;

        float valoare14 = Screen.width * 0.52f;
        Vector2 pozitie14 = GameObject.Find("me").guiText.pixelOffset;
        pozitie14.x = valoare14;
        GameObject.Find("me").guiText.pixelOffset = pozitie14;
        GameObject.Find("me").guiText.fontSize = (int)(Screen.height * 0.045f);

        float valoare15 = Screen.height * 0.85f;
        Vector2 pozitie15 = GameObject.Find("opponent").guiText.pixelOffset;
        pozitie15.y = valoare15;
        GameObject.Find("opponent").guiText.pixelOffset = pozitie15;

        float valoare16 = Screen.width * 0.52f;
        Vector2 pozitie16 = GameObject.Find("opponent").guiText.pixelOffset;
        pozitie16.x = valoare16;
        GameObject.Find("opponent").guiText.pixelOffset = pozitie16;
        GameObject.Find("opponent").guiText.fontSize = (int)(Screen.height * 0.045f);
        // Team names come from countries indexed by the choices saved under "poz1" and "poz2", the
        // same keys that pick kits in Update.
        GameObject.Find("opponent").guiText.text = countries[PlayerPrefs.GetInt("poz2")];
        GameObject.Find("me").guiText.text = countries[PlayerPrefs.GetInt("poz1")];

        float valoare17 = Screen.height * 0.92f;
        Vector2 pozitie17 = GameObject.Find("oppScore").guiText.pixelOffset;
        pozitie17.y = valoare17;
        GameObject.Find("oppScore").guiText.pixelOffset = pozitie17;

        float valoare18 = Screen.width * 0.58f;
        Vector2 pozitie18 = GameObject.Find("oppScore").guiText.pixelOffset;
        pozitie18.x = valoare18;
        GameObject.Find("oppScore").guiText.pixelOffset = pozitie18;
        GameObject.Find("oppScore").guiText.fontSize = (int)(Screen.height * 0.045f);

        float valoare19 = Screen.height * 0.85f;
        Vector2 pozitie19 = GameObject.Find("myScore").guiText.pixelOffset;
        pozitie19.y = valoare19;
        GameObject.Find("myScore").guiText.pixelOffset = pozitie19;

        float valoare20 = Screen.width * 0.58f;
        Vector2 pozitie20 = GameObject.Find("myScore").guiText.pixelOffset;
        pozitie20.x = valoare20;
        GameObject.Find("myScore").guiText.pixelOffset = pozitie20;
        GameObject.Find("myScore").guiText.fontSize = (int)(Screen.height * 0.045f);

        float valoare21 = Screen.width * 0.27f;
        Rect pozitie21 = GameObject.Find("selectTeam").guiTexture.pixelInset;
        pozitie21.width = valoare21;
        GameObject.Find("selectTeam").guiTexture.pixelInset = pozitie21;

        float valoare22 = Screen.height * 0.15f;
        Rect pozitie22 = GameObject.Find("selectTeam").guiTexture.pixelInset;
        pozitie22.height = valoare22;
        GameObject.Find("selectTeam").guiTexture.pixelInset = pozitie22;

        float valoare23 = Screen.width * 0.05f;
        Rect pozitie23 = GameObject.Find("selectTeam").guiTexture.pixelInset;
        pozitie23.x = valoare23;
        GameObject.Find("selectTeam").guiTexture.pixelInset = pozitie23;

        float valoare24 = Screen.height * 0.8f;
        Rect pozitie24 = GameObject.Find("selectTeam").guiTexture.pixelInset;
        pozitie24.y = valoare24;
        GameObject.Find("selectTeam").guiTexture.pixelInset = pozitie24;
        
        // Collects every object tagged "bulina" in the order the search returns them. That order
        // decides which dot each kick colours.
        bulina = GameObject.FindGameObjectsWithTag("bulina");
        // Odd dots form the lower row at 0.8 of the height, with x = width * (0.57 + 0.03 i); dot
        // 1 lands at 0.60 of the width and dot 3 at 0.66.
        for (int i = 1; i <= bulina.Length - 1; i = i + 2)
        {
            float valoare25 = Screen.height * 0.07f;
            Rect pozitie25 = bulina[i].guiTexture.pixelInset;
            pozitie25.width = valoare25;
            bulina[i].guiTexture.pixelInset = pozitie25;

            float valoare26 = Screen.height * 0.07f;
            Rect pozitie26 = bulina[i].guiTexture.pixelInset;
            pozitie26.height = valoare26;
            bulina[i].guiTexture.pixelInset = pozitie26;

            float valoare27 = Screen.height * 0.8f;
            Rect pozitie27 = bulina[i].guiTexture.pixelInset;
            pozitie27.y = valoare27;
            bulina[i].guiTexture.pixelInset = pozitie27;

            float valoare28 = Screen.width * (0.57f + 0.03f * i);
            Rect pozitie28 = bulina[i].guiTexture.pixelInset;
            pozitie28.x = valoare28;
            bulina[i].guiTexture.pixelInset = pozitie28;



        }
        // Even dots form the upper row at 0.87 of the height, with x = width * (0.6 + 0.03 i). Dot
        // 0 at 0.60 and dot 2 at 0.66 sit directly above dots 1 and 3.
        for (int i = 0; i <= bulina.Length - 1; i = i + 2)
        {
            float valoare25 = Screen.height * 0.07f;
            Rect pozitie25 = bulina[i].guiTexture.pixelInset;
            pozitie25.width = valoare25;
            bulina[i].guiTexture.pixelInset = pozitie25;

            float valoare26 = Screen.height * 0.07f;
            Rect pozitie26 = bulina[i].guiTexture.pixelInset;
            pozitie26.height = valoare26;
            bulina[i].guiTexture.pixelInset = pozitie26;

            float valoare27 = Screen.height * 0.87f;
            Rect pozitie27 = bulina[i].guiTexture.pixelInset;
            pozitie27.y = valoare27;
            bulina[i].guiTexture.pixelInset = pozitie27;

            float valoare28 = Screen.width * (0.6f + 0.03f * i);
            Rect pozitie28 = bulina[i].guiTexture.pixelInset;
            pozitie28.x = valoare28;
            bulina[i].guiTexture.pixelInset = pozitie28;



        }
        
    }
    

}
