/*
 * Drives a slingshot-style cannon for either the player or an enemy, with CannonMotor holding the
 * shared physics settings, the trajectory dots and the aiming-arrow state. For the player, a touch
 * in the lower part of the screen starts a drag measured from the target's starting position. The
 * drag length sets the speed, and its angle sets the target's rotation, which the dot preview and
 * FireObject both read. Releasing the touch calls FireObject, which spawns one projectile, or
 * three with a spread, and starts a 0.4 s cooldown. Enemies first walk to YurumeTarget, then
 * repeat DusmanAtes through Invoke. DusmanAtes stores an angle and a speed in rand and mesafe, and
 * AtesEt or AtesEt2 read them a moment later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class CannonMotor
{
	[System.Serializable]
	public class CannonBall
	{
		public GameObject normalBall;
		public GameObject exploBall;
	}

	[System.Serializable]
	public class Trajectory
	{
		public Transform trajectoryRoot;
		public GameObject trajectoryObj;
		public int length;
	}

	[System.Serializable]
	public class Arrow
	{
		public Texture arrowTexture;
		[System.NonSerialized]
		public Rect arrowRect;
		[System.NonSerialized]
		public float rotAngle;
	}


	public CannonBall cannonBall;
	public Trajectory trajectory;
	public Arrow arrow;
	public Vector2 gravity;
	/// <summary>
	/// Must be positive, since Init divides by it. FireObject, AtesEt and AtesEt2 also multiply
	/// every launch force by it.
	/// </summary>
	public int framePerSecond;

	[HideInInspector]
	public List<GameObject> trajectoryList = new List<GameObject>();

	/// <summary>
	/// These settings are global, so they affect every physics body in the scene. For example, 60
	/// gives a fixed step of about 0.0167 s.
	/// </summary>
	public void Init()
	{
		Physics2D.gravity = gravity;
		Application.targetFrameRate = framePerSecond;
		Time.fixedDeltaTime = 1.0f / framePerSecond;
	}

	/// <summary>
	/// Converts a polar angle and magnitude to a vector. For example, 180° with speed 10 gives
	/// about (-10, 0), and 90° with speed 4 gives (0, 4).
	/// </summary>
	public Vector2 GetDirection(float degree, float speed)
	{
		float radian = degree * Mathf.Deg2Rad;
		Vector2 dir = Vector2.zero;
		dir.x = Mathf.Cos(radian) * speed;
		dir.y = Mathf.Sin(radian) * speed;
		return dir;
	}

	public void InitTrajectory()
	{
		for (int i = 0; i < trajectory.length; i++)
		{
			GameObject dot = MonoBehaviour.Instantiate(trajectory.trajectoryObj);
			dot.transform.parent = trajectory.trajectoryRoot;
			trajectoryList.Add(dot);
		}
	}

	/// <summary>
	/// Places dot i at time t = i / 10 s on the parabola start + dir·t + ½·g·t², using only
	/// gravity.y. For example, with dir (-10, 5), gravity.y -9.81 and i = 5, t is 0.5, so the dot
	/// sits at start + (-5, 2.5 - 1.23). This matches real flight because a force of dir ×
	/// framePerSecond applied over one fixed step of 1 / framePerSecond gives a body of mass 1 a
	/// velocity of dir.
	/// </summary>
	public void UpdateTrajectory(Vector2 startPos, Vector2 dir)
    {
        for (int i = 0; i < trajectory.length; i++)
        {
            float time = i / 10f;

            trajectoryList[i].transform.position = new Vector3(
                startPos.x + dir.x * time,
                startPos.y + dir.y * time + 0.5f * gravity.y * Mathf.Pow(time, 2f),
                0);
        }
    }

    /// <summary>
    /// Only rotates the IMGUI matrix around the arrow rect's left edge, 32 px down, which is the
    /// middle of its 64 px height. It draws nothing itself.
    /// </summary>
    public void RenderGUI()
    {
        GUIUtility.RotateAroundPivot(arrow.rotAngle, new Vector2(arrow.arrowRect.x, arrow.arrowRect.y + 32));
    }
}

public class CannonController : MonoBehaviour
{
	/// <summary>
	/// Selects the player path (touch aiming and FireObject) or the enemy path (walking and the
	/// DusmanAtes loop) throughout this class.
	/// </summary>
	public bool playermi;
	public float vurmaZamani;
	public CannonMotor motor = new CannonMotor();
	public float smoothTime = 0.05f;

	public GameObject projectile;
	[HideInInspector]
	public float speed;
	/// <summary>
	/// Its z rotation is the launch angle for player shots. Its position, read once in Start, is
	/// the origin of the drag.
	/// </summary>
	public GameObject target;
	public Transform muzzle;

	/// <summary>
	/// isDown is true from touch Began until Ended. canFire is true only while the drag is longer
	/// than 1 unit, and it gates OnGUI.
	/// </summary>
	bool isDown;
	bool canFire;

	Vector2 startPos;
	Vector2 curPos;
	float distance;
	public bool cizgi;
	public bool DusmanAtess;

	public Animator StickAnim;
	public GameObject player;

	public bool canli;

	AudioSource ses;
	public AudioClip[] vurmases;
	public AudioClip bosses;
	/// <summary>
	/// Written by DusmanAtes and read later by the AtesEt or AtesEt2 call it schedules: rand is the
	/// launch angle and mesafe is the launch speed.
	/// </summary>
	int rand;
	float mesafe;

	public bool okcu;
    public Vector3 YurumeTarget;
	public bool yuruyenmi;
    public bool parasut;
    public bool dev;
	public bool yuruyor;
	public bool yurumesonlandir;
	/// <summary>
	/// Velocity state that Mathf.SmoothDamp carries between frames while the enemy walks.
	/// </summary>
	float xVelocity;
	/// <summary>
	/// Shot-ready flag. FireObject clears it, and AtisHazirla sets it again 0.4 s later.
	/// </summary>
	public bool atisbekleme;


    [Header("Canvas Uzerinden")]
    public Image beklemeFill;

	// Use this for initialization
	void Awake()
	{
		// Runs in Awake so that gravity and the fixed timestep are set before any Start positions
		// objects or fires.
		motor.Init();
    }

	void AtisHazirla()
    {
		atisbekleme = true;
    }

	void Start()
	{
		atisbekleme = true;
		ses = GetComponent<AudioSource>();
		canli = true;
		motor.InitTrajectory();
		yurumesonlandir = false;
		startPos = target.transform.position;
        if (playermi)
        {
			if (beklemeFill != null)
			{
				beklemeFill.fillAmount = 1;
			}
			// When the stored "cizgi" flag is 1, the dot preview follows "cizgivar". The scene
			// check further down can override the result.
			if (PlayerPrefs.GetInt("cizgi") == 1)
            {

            if (PlayerPrefs.GetInt("cizgivar") == 1)
                {
                    cizgi = true;
                }
                else
                {
                    cizgi = false;
                }
            } 
          
        }

        if (!playermi)
        {
            // Walkers only start running here; Update starts their firing once they arrive.
            // Non-walking, non-parachute enemies start the fire loop after 1–2.5 s. Parachute
            // enemies start nothing here.
            if (yuruyenmi)
            {
                yuruyor = true;
                StickAnim.SetBool("Run", true);
            }
            else if(!parasut)
            {
                
                Invoke("DusmanAtes", Random.Range(1f, 2.5f));
                yuruyor = false;
            }
        }
        else
        {
            if (Application.loadedLevelName == "Game")
            {
                // In the "Game" scene, a stored flag of 0 turns the preview on and stores 1, so
                // later Starts take the "cizgivar" branch above. Any other scene turns the preview
                // off.
                if (PlayerPrefs.GetInt("cizgi") == 0)
                {

                    cizgi = true;
                    PlayerPrefs.SetInt("cizgi", 1);
                }


            }
            else
            {
                cizgi = false;
            }
        }
	}

	void Update()
	{
		// Runs until the walker first reaches x ≤ YurumeTarget.x. yurumesonlandir then makes the
		// stop branch, and its Invoke, happen only once. Enemies marked dev never take the stop
		// branch.
		if (yuruyenmi && !yurumesonlandir)
		{
            if (transform.position.x <= YurumeTarget.x && !dev)
            {
                yuruyor = false;
                yurumesonlandir = true;
                StickAnim.SetBool("Run", false);
                if (okcu)
                {
                    Invoke("DusmanAtes", Random.Range(2f, 3.5f));
                }
                else
                {
                    Invoke("DusmanAtes", Random.Range(1f, 2.5f));
                }
            }
            else
            {

                
                // SmoothDamp aims 1 unit past the target because it approaches its goal
                // asymptotically. With the offset the position crosses YurumeTarget.x; without it,
                // the ≤ check might never pass.
                float newPosition = Mathf.SmoothDamp(transform.position.x, YurumeTarget.x-1f, ref xVelocity, smoothTime);
                transform.position = new Vector3(newPosition, transform.position.y, transform.position.z);
            }
				
		}



        if (oyunkontrol.instance.oyunaktif)
        {


            #region TouchMode

            // Touch input is handled only on the object tagged "Player". Touch y counts from the
            // bottom, so on a 1920 px screen any touch above 1344 px is ignored and never reaches
            // Ended or fires.
            if (gameObject.tag == "Player" && Input.touchCount > 0)
            {



                Touch touch = Input.GetTouch(0);
                Debug.Log("POSSSSS " + touch.position.y);
                if (touch.position.y > Screen.height * 0.7f)
                {
                    Debug.Log("+++++++++*************+++++++++***********+*+*+*+*+*+*+*");
                }
                else
                {
                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                            isDown = true;

                            if (cizgi)
                            {
                                motor.trajectory.trajectoryRoot.gameObject.SetActive(true);
                            }
                            break;
                        case TouchPhase.Moved:
                            break;
                        case TouchPhase.Ended:





                            // The 3D raycast only logs what was touched; it does not affect the
                            // shot.
                            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                            RaycastHit hit;
                            if (Physics.Raycast(ray, out hit)) //checking if we hit something
                            {
                                Debug.Log("NEYE BASTIM " + hit.transform.gameObject.name);



                            }

                            isDown = false;
                            motor.trajectory.trajectoryRoot.gameObject.SetActive(false);

                            #region ATIS SERUVENI

                            FireObject();

                            // Cleared after the shot so OnGUI stops drawing the arrow and the next
                            // drag starts fresh.
                            canFire = false;
                            curPos = Vector2.zero;
                            break;

                            #endregion
                    }
                }





            }


            #endregion

            // Setting this flag fires one enemy volley at once. Because DusmanAtes reschedules
            // itself, this starts another repeating chain next to any chain already running.
            if (DusmanAtess)
            {
                DusmanAtes();
                DusmanAtess = false;
            }

            // The player aims only while a finger is down. For enemies the rest of Update runs
            // every frame.
            if (isDown == false && playermi)
            {
                return;
            }

            #region MAIN

            curPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            distance = Vector2.Distance(startPos, curPos);

            // A dead zone of 1 world unit around startPos. Inside it, canFire is cleared and
            // speed, angle and preview are left unchanged.
            if (distance <= 1)
            {
                if (canFire)
                {
                    canFire = false;
                }
                return;
            }
            canFire = true;
            // For example, a drag of 3 world units gives a speed of 15.
            speed = distance * 5f;

            Vector2 dir = (curPos - startPos).normalized;
            float angle = Mathf.Atan2(dir.y, dir.x);
            // Atan2 returns radians in (-π, π]. Adding 2π to negative results maps the angle to
            // [0°, 360°). For example, dir (-1, -1) gives -135°, which becomes 225°.
            angle = angle < 0 ? (angle + 2 * Mathf.PI) * Mathf.Rad2Deg : angle * Mathf.Rad2Deg;
            if (playermi)
            {
                StickAnim.SetFloat("Don", angle);
            }
            else
            {
                if(!parasut && !dev)
                {
                    StickAnim.SetFloat("Don", target.transform.eulerAngles.z);
                }
               
            }


            // Aiming updates only for drags pointing between 160° and 250°, that is, to the left.
            // The player launches opposite the drag: a 200° drag sets the target to 380°, which
            // Unity reports as 20°.
            if (angle < 250 && angle > 160)
            {
                // Negated because IMGUI's y axis points down, which reverses the sense of
                // rotation.
                motor.arrow.rotAngle = -angle;
                if (playermi)
                {
                    target.transform.eulerAngles = new Vector3(0, 0, angle + 180);
                }

                Vector2 arrowStartPos = Camera.main.WorldToScreenPoint(target.transform.position);
                float arrowWidth = Vector2.Distance(arrowStartPos, Input.mousePosition);

                // Screen y is flipped into GUI coordinates, and the 32 px shift centres the 64 px
                // high rect on the pivot that RenderGUI uses. The width is the pixel distance from
                // the target to the pointer.
                motor.arrow.arrowRect = new Rect(arrowStartPos.x, Screen.height - arrowStartPos.y - 32, arrowWidth, 64);

                // Uses the same GetDirection(target z, speed) call as FireObject, so the dots
                // preview the centre shot.
                motor.UpdateTrajectory(muzzle.position, motor.GetDirection(target.transform.eulerAngles.z, speed));
            }

            #endregion
        }
    }

    void OnGUI()
    {
        if (canFire == false)
        {
            return;
        }

        motor.RenderGUI();
    }

	/// <summary>
	/// Ten steps of 0.1 at 0.04 s intervals raise the fill from 0 to 1 in about 0.4 s, matching the
	/// AtisHazirla delay that ends the cooldown.
	/// </summary>
	IEnumerator fillkontrol()
    {
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;
		yield return new WaitForSeconds(0.04f);
		beklemeFill.fillAmount += 0.1f;

	}

	/// <summary>
	/// If the cooldown has not ended, plays the empty sound instead of firing. Once past the
	/// cooldown, the cooldown is used up even when the level-mode checks below block the shot.
	/// </summary>
	void FireObject()
    {
		if (oyunkontrol.instance.oyunaktif)
		{
			if (atisbekleme == true)
			{
				atisbekleme = false;
				if (beklemeFill != null)
				{
					beklemeFill.fillAmount = 0;
					StartCoroutine(fillkontrol());

				}
				Invoke("AtisHazirla", 0.4f);

				if (PlayerPrefs.GetInt("Levelmi") == 1)
				{
					// In level mode, a shot needs ammo remaining and the battle started. The shot
					// counter still rises on every shot, and the ammo display updates only when
					// "MermiVar" is 1.
					if (oyunkontrol.instance.mermiBitti == false && oyunkontrol.instance.savasaBasla == true)
					{
						ses.PlayOneShot(vurmases[Random.Range(0, vurmases.Length)]);

						Vector2 thisDir = motor.GetDirection(target.transform.eulerAngles.z, speed);
						// Side shots use the same speed at the aim angle ±10°. For example, an aim
						// of 20° gives 30° and 10°.
						Vector2 sagtop = motor.GetDirection(target.transform.eulerAngles.z + 10, speed);
						Vector2 soltop = motor.GetDirection(target.transform.eulerAngles.z - 10, speed);

						GameObject bomb = Instantiate(projectile, muzzle.position, Quaternion.identity);
						bomb.GetComponent<Rigidbody2D>().AddForce(thisDir * motor.framePerSecond);

						if (PlayerPrefs.GetInt("coklutop") == 1)
						{
							GameObject bombsag = Instantiate(projectile, muzzle.position, Quaternion.identity);
							GameObject bombsol = Instantiate(projectile, muzzle.position, Quaternion.identity);

							bombsag.GetComponent<Rigidbody2D>().AddForce(sagtop * motor.framePerSecond);
							bombsol.GetComponent<Rigidbody2D>().AddForce(soltop * motor.framePerSecond);


						}

						StickAnim.SetTrigger("Fire");
						oyunkontrol.instance.genelAtilanMermiSayisi++;
						if (PlayerPrefs.GetInt("MermiVar") == 1)
						{
							oyunkontrol.instance.AtilanmermiGuncelle();
						}
					}
				}
				else
				{
					ses.PlayOneShot(vurmases[Random.Range(0, vurmases.Length)]);
					Vector2 thisDir = motor.GetDirection(target.transform.eulerAngles.z, speed);
					Vector2 sagtop = motor.GetDirection(target.transform.eulerAngles.z + 10, speed);
					Vector2 soltop = motor.GetDirection(target.transform.eulerAngles.z - 10, speed);

					GameObject bomb = Instantiate(projectile, muzzle.position, Quaternion.identity);
					bomb.GetComponent<Rigidbody2D>().AddForce(thisDir * motor.framePerSecond);
					Debug.Log("coklutop" + PlayerPrefs.GetInt("coklutop"));
					if (PlayerPrefs.GetInt("coklutop") == 1)
					{
						GameObject bombsag = Instantiate(projectile, muzzle.position, Quaternion.identity);
						GameObject bombsol = Instantiate(projectile, muzzle.position, Quaternion.identity);

						bombsag.GetComponent<Rigidbody2D>().AddForce(sagtop * motor.framePerSecond);
						bombsol.GetComponent<Rigidbody2D>().AddForce(soltop * motor.framePerSecond);


					}
					StickAnim.SetTrigger("Fire");
					oyunkontrol.instance.genelAtilanMermiSayisi++;

				}

				// Called after every attempt that got past the cooldown, including attempts that
				// level mode blocked.
				oyunkontrol.instance.cokluTopKapat();


			}
			else
			{
				ses.PlayOneShot(bosses);

			}
		}
    } 
	
	/// <summary>
	/// The enemy fire loop. Each call schedules the next one in 1–2.5 s, or 2–3.5 s for archers.
	/// The loop ends the first time the game is inactive or the enemy is dead, because no further
	/// call is scheduled. A GameObject tagged "Player" must exist.
	/// </summary>
	void DusmanAtes()
	{
		if (oyunkontrol.instance.oyunaktif && GetComponent<enemy>().canli)
		{
			player = GameObject.FindWithTag("Player");
			// The distance to the player becomes the launch speed, and 2 is added while
			// vurulansayi is below 2.
			mesafe = Vector3.Distance(transform.position, player.transform.position);
			if (oyunkontrol.instance.vurulansayi < 2)
			{
				mesafe = mesafe + 2;
			}

			if (okcu)
			{
				// The integer Random.Range excludes its maximum, so archers get 140–159° and other
				// enemies get 110–139°. For example, 120° launches up and to the left with
				// direction (-0.5, 0.87). The target is turned to rand + 180 only for display; the
				// shot itself uses rand.
				rand = Random.Range(140, 160);
			}
			else
			{
				rand = Random.Range(110, 140);
			}



			target.transform.eulerAngles = new Vector3(0, 0, rand+180);

			if (okcu)
			{
				// Archers play the fire animation now and release the projectile 0.3 s later.
				// Other enemies wait 1 s, and AtesEt then triggers the animation itself.
				StickAnim.SetTrigger("Fire");
				Invoke("AtesEt2", 0.3f);
				Invoke("DusmanAtes", Random.Range(2f, 3.5f));
			}
			else
			{
				Invoke("AtesEt", 1f);
				Invoke("DusmanAtes", Random.Range(1f, 2.5f));
			}		
		}
}



    /// <summary>
    /// Chooses the speed mesafe before launching at angle rand. In non-level mode, vurulansayi
    /// below 2 adds another 2 (4 in total with DusmanAtes). Otherwise, 90% of the time a fixed
    /// table or the distance + 1.5 is used, and 10% of the time the raw distance is used. In level
    /// mode, the value from DusmanAtes is used unchanged.
    /// </summary>
    void AtesEt()
    {
		if (GetComponent<enemy>().canli)
		{
			if (PlayerPrefs.GetInt("Levelmi") == 0)
			{
				if (oyunkontrol.instance.vurulansayi < 2)
				{
					mesafe = mesafe + 2;
				}
				else
				{
					// tahmin is an integer from 0 to 99, so values below 90 give a 90% chance.
					int tahmin = Random.Range(0, 100);
					if (tahmin < 90)
					{
						if (PlayerPrefs.GetInt("Hareket") == 0)
						{
							// These are exact float comparisons against fixed spawn positions. An
							// enemy anywhere else keeps the mesafe set by DusmanAtes.
							if (gameObject.transform.position.x == 6.615f)
							{
								if (gameObject.transform.position.y == -0.28f)
								{
									mesafe = 9f;
								}
							}
							if (gameObject.transform.position.x == 6.615f)
							{
								if (gameObject.transform.position.y == 1.43f)
								{
									mesafe = 8f;
								}
							}
							if (gameObject.transform.position.x == 6.615f)
							{
								if (gameObject.transform.position.y == 2.82f)
								{
									mesafe = 8f;

								}
							}
							if (gameObject.transform.position.x == 4.84f)
							{
								if (gameObject.transform.position.y == 3.11f)
								{
									mesafe = 6f;
								}
							}
							if (gameObject.transform.position.x == 4.84f)
							{
								if (gameObject.transform.position.y == 1.43f)
								{
									mesafe = 7f;
								}
							}
							if (gameObject.transform.position.x == 4.84f)
							{
								if (gameObject.transform.position.y == -0.28f)
								{
									mesafe = 8f;
								}
							}
							if (gameObject.transform.position.x == 2.9f)
							{
								if (gameObject.transform.position.y == -0.28f)
								{
									mesafe = 6f;
								}
							}
							if (gameObject.transform.position.x == 2.9f)
							{
								if (gameObject.transform.position.y == 1.43f)
								{
									mesafe = 5f;
								}
							}
							if (gameObject.transform.position.x == 2.9f)
							{
								if (gameObject.transform.position.y == 3.11f)
								{
									mesafe = 5f;
								}
							}
						}
						else
						{
							// player was set by the preceding DusmanAtes call.
							mesafe = Vector3.Distance(transform.position, player.transform.position);
							mesafe = mesafe + 1.5f;
						}
					}
					else
					{
						mesafe = Vector3.Distance(transform.position, player.transform.position);
						print("gecti");

					}
				}
			}

			Vector2 thisDir = motor.GetDirection(rand, mesafe);
			GameObject bomb = Instantiate(projectile, muzzle.position, Quaternion.identity);
			bomb.GetComponent<Rigidbody2D>().AddForce(thisDir * motor.framePerSecond);



			StickAnim.SetTrigger("Fire");
			ses.PlayOneShot(vurmases[Random.Range(0, vurmases.Length)]);
        }    
	}


    void AtesEt2()
	{
		if (GetComponent<enemy>().canli)
        {
			// The integer overload of Random.Range returns 1 or 2, so the archer's speed is mesafe
			// + 1 or mesafe + 2.
			float ekmesafe = Random.Range(1, 3);

			Vector2 thisDir = motor.GetDirection(rand, mesafe+ ekmesafe);
			GameObject bomb = Instantiate(projectile, muzzle.position, Quaternion.identity);
			bomb.GetComponent<Rigidbody2D>().AddForce(thisDir * motor.framePerSecond);

			ses.PlayOneShot(vurmases[Random.Range(0, vurmases.Length)]);
		}
	}

    /// <summary>
    /// Ends a drag without firing a projectile: it plays the fire animation and clears both aiming
    /// flags.
    /// </summary>
    void OnMouseUp2()
    {
		
		print("mouse2");
		isDown = false;
		StickAnim.SetTrigger("Fire");
		canFire = false;
	}


}
