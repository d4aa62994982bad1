/*
 * Drives one enemy unit. Start counts it in INICIO's tallies, scales its health by level and sets
 * its attack reach per unit type. Update takes a random player object from INICIO.ObjetivoPlayer
 * through Analisis and steers the NavMeshAgent toward it while it is in sight. It also sets the
 * Animator's "Estados" to 0 (halted), 1 (moving) or 2 (in reach, facing the target).
 * OnTriggerEnter applies weapon damage and redraws the health bar; at zero health it updates the
 * tallies, spawns EXPLO and destroys the unit. A Horse instance only copies the Estados of
 * CABALLO's EnemigoBeta.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.AI;

[System.Serializable]
public class EnemigoBeta : MonoBehaviour 
{
	Animator Anix;
	public float Energia;
	float EnergiaTemp;
	int Obj;
	public float Vel;
	Quaternion rot;
	bool Corre;
	public GameObject CABALLO;

	bool Relaxes;
	bool InRelaxes;

	public bool Caballo;
	public bool Golpea;
	public bool Arquero;
	public bool ArqueroTorre;
	public bool Horse;
	public bool Cannon;
	public bool Catapulta;
	bool Colis;
	int Distancia;
	public int Vision;
	public GameObject Barra;
	public GameObject BarraTodo;
	public GameObject EXPLO;
	public GameObject OBJETIVO;
	GameObject ObjTemp;
	bool Selec;
	public bool NoAnda;
	public bool Espera;
	bool Muerto;
	int VelNul;
	bool Respuesta;
	bool Contacto;
	public int Estados;
	private NavMeshAgent agent;
	
	public EnemigoBeta()
	{
	Energia = 5f;
	EnergiaTemp = 5;
	Vel = 5f;
	rot = Quaternion.identity;
	Vision = 35;
	}
	
	// Use this for initialization
	public virtual IEnumerator Start()
	{
		// A Horse takes CABALLO's NavMeshAgent, so the enabling below and Analisis's avoidance
		// setting act on that object's agent.
		this.agent = this.GetComponent<NavMeshAgent>();

		if(this.Horse)
		this.agent = CABALLO.GetComponent<NavMeshAgent>();

		if(this.ArqueroTorre == false)
		this.agent.enabled = true;

		// Health grows with INICIO.NIVEL: at level 5 the default 5 becomes 5 * (1 + 1) = 10.
		this.Energia = this.Energia * (INICIO.NIVEL / 5  + 1);
		if(this.Horse == false)
		{
			// Horse mounts are left out of the enemy tallies; the death code uses the same guard.
			INICIO.Contar ++ ;
			INICIO.ENEMIGOSRestar ++ ;
			INICIO.Denominacion ++ ;
		}
		Vector3 posicion = this.transform.position;
		posicion.y = 0;
		this.transform.position = posicion;


		this.BarraTodo.SetActive(false);
		// EnergiaTemp keeps the scaled maximum, which the health bar divides by.
		this.EnergiaTemp = this.Energia;
		if(this.Horse == false)
		{
			Quaternion rotacion = this.transform.rotation;
			 rotacion.y = UnityEngine.Random.Range(0,3.9f);
			 transform.rotation = rotacion;
		}

		this.Anix = this.GetComponent<Animator>();
		this.Estados = 0;
		this.Anix.SetInteger("Estados" , 0);
		yield return new WaitForSeconds(0.04f);
		Analisis();

		// When several type flags are true, the last matching line wins, so Cannon's 40 overrides
		// Catapulta's 50. Distancia stays 0 until this point.
		if(Horse)
		Distancia = 3;
		if(ArqueroTorre)
		Distancia = 20;
		if(Caballo)
		Distancia = 5;
		if(Arquero)
		Distancia = 20;
		if(Catapulta)
		Distancia = 50;
		if(Cannon)
		Distancia = 40;
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// STOPTodo deactivates the whole object, which also stops further Update calls.
		if(INICIO.STOPTodo)
		this.gameObject.SetActive(false);
		else
		if(Horse)
		Anix.SetInteger("Estados",CABALLO.GetComponent<EnemigoBeta>().Estados);
		else
		{
			if(this.agent.enabled)
			this.agent.speed = Vel * VelNul;

			if(Application.loadedLevelName == "Battle")
			Vision = 1000;


			if(OBJETIVO != null)
			if(INICIO.SelecUnity)
			OBJETIVO.SetActive(true);
			else
			OBJETIVO.SetActive(false);

			if(OBJETIVO != null)
			if(  OBJETIVO.GetComponent(  typeof(  BoxCollider  )  ) != null  )
			if(INICIO.SelecUnity)
			{
				// The marker's box is 6 high while INICIO.SelecUnity is set, and 2 otherwise.
				Vector3 medida = OBJETIVO.GetComponent<BoxCollider>().size;
				medida.y = 6;
				OBJETIVO.GetComponent<BoxCollider>().size = medida;

			}
			else
			{
				Vector3 medida = OBJETIVO.GetComponent<BoxCollider>().size;
				medida.y = 2;
				OBJETIVO.GetComponent<BoxCollider>().size = medida;

			}

			if(EnergiaConstruccion.Atacado)
			{
				Vision = 100;
				INICIO.Vision = 1000;
			}

			// A reset or a dead unit stops here, after the marker updates above.
			if(INICIO.Reset || Energia <= 0)
			return;

					// A destroyed target compares equal to null under Unity's rules, which sends
					// the unit back to Analisis for a new one.
					if(ObjTemp == null)
					{
						Estados = 0;
						Anix.SetInteger("Estados" , 0);
						VelNul = 0;
						Corre = false;

						Analisis();
					}
					else
					{

						// Sight is Vision plus INICIO.Vision; after a hit these become 100 and
						// 1000, giving 1100.
						if(Vector3.Distance(ObjTemp.transform.position , transform.position) <= Vision  + INICIO.Vision)
						{
							if(this.agent.enabled && Horse == false && this.ArqueroTorre == false)
							this.agent.destination = ObjTemp.transform.position;
						
							if(Corre)
							{
								// Outside 6 + Distancia (26 for an archer), a unit free to walk
								// moves in state 1 and schedules Relax, which ignores overlapping
								// starts.
								if(!(Vector3.Distance(ObjTemp.transform.position ,transform.position) < 6  + Distancia ) && NoAnda == false && ArqueroTorre == false && Horse == false)
								{
									Estados = 1;
									Anix.SetInteger("Estados" ,1);
									VelNul = 1;
									StartCoroutine(this.Relax());
								}
								if(!(Vector3.Distance(ObjTemp.transform.position ,transform.position) < 6  + Distancia ) && NoAnda)
								{
									Estados = 0;
									Anix.SetInteger("Estados" , 0);
									VelNul = 0;
									Corre = false;

									Analisis();
									return;
								}


								// Because of the else-if, a Cannon closer than 20 halts instead of
								// attacking. Its attack band is therefore from 20 up to 46.
								if((Cannon || Catapulta) && Vector3.Distance(ObjTemp.transform.position ,transform.position) < 20)
								{
									Estados = 0;
									Anix.SetInteger("Estados" , 0);
									VelNul = 0;
								}
								else if( Vector3.Distance(ObjTemp.transform.position ,transform.position) < 6  + Distancia)
								{
									if(Horse == false)
									{
										transform.LookAt(ObjTemp.transform);

										Quaternion rotacion = transform.rotation;
										 // The x and z quaternion components are cleared after
										 // LookAt, leaving only y and w.
										 rotacion.x = 0;
										transform.rotation = rotacion;


										rotacion = transform.rotation;
										 rotacion.z = 0;
										transform.rotation = rotacion;

										}
									Estados = 2;
									Anix.SetInteger("Estados" , 2);
									VelNul = 0;
								}

							}

							// Obstacle avoidance is off within 10 + Distancia of the target and
							// high quality beyond it.
							if(Vector3.Distance(ObjTemp.transform.position ,transform.position) <= 10 + Distancia)
							this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
							else
							this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
						}
					}
		}
	}
	public virtual void Analisis()
	{
		
		// Random.Range with ints excludes the upper bound, so the index runs from 0 to
		// DenominacionPlayer - 1.
		if(Selec == false)
		Obj = UnityEngine.Random.Range(0, INICIO.DenominacionPlayer);
		
		Corre = true;
		ObjTemp = INICIO.ObjetivoPlayer[Obj];
		Selec = false;
		// The flag is cleared right after, so only the first unit to see it starts
		// EsperaDistancia.
		if(INICIO.AnalizaEnemigos)
		StartCoroutine(EsperaDistancia());
		INICIO.AnalizaEnemigos = false;
				agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		Selec = false;
		Respuesta = false;
		Corre = true;
	}

	public virtual void OnTriggerEnter (Collider c)
	{

		if(c.tag == "Target")
		if(ObjTemp != null)
		if(this.gameObject.tag == "Finish")
		if(Selec == false)
		ObjTemp = c.gameObject;

		
			// Only the first "Target" contact replaces the current target, because Contacto then
			// stays true.
			if(Contacto == false)
			if(c.tag == "Target")
			{
				ObjTemp = c.gameObject;
				Contacto = true;
			}


		if(c.name == "ARMA" || c.name == "ARMABolaEXP(Clone)" || c.name == "ARMAFlecha" || c.name == "ARMAFlecha2" || c.name == "ARMAFlechaT")
		{
				if(Muerto == false && Selec == false)
				{
					// Damage is 5+Balistica for ARMABolaEXP, 1+Arrow for ARMAFlecha, 2+Magic for
					// ARMAFlecha2, 1+Arrow+2*TOWER for ARMAFlechaT, and 1+Sword for ARMA.
					if(c.name == "ARMABolaEXP(Clone)")
					Energia = Energia - 5 - INICIO.Balistica;

					if(c.name == "ARMAFlecha")
					Energia = Energia - 1 - INICIO.Arrow;

					if(c.name == "ARMAFlecha2")
					Energia = Energia - 2 - INICIO.Magic;

					if(c.name == "ARMAFlechaT")
					Energia = Energia - 1 - INICIO.Arrow -  INICIO.TOWER * 2 ;

					if(c.name == "ARMA")
					{
							// The first melee hit turns the unit to face and target its attacker.
							if(Respuesta == false)
							{
								Respuesta = true;
							ObjTemp = c.gameObject;
							this.transform.LookAt(ObjTemp.transform);
								
									Quaternion rotacion = this.transform.rotation;
									 rotacion.x = 0;
									 transform.rotation = rotacion;
									
									rotacion = this.transform.rotation;
									rotacion.z = 0;
									this.transform.rotation = rotacion;

							}
						Energia = Energia - 1 - INICIO.Sword;
					}
								
					
					BarraTodo.SetActive(true);
							
					Vector3 escala = this.Barra.transform.localScale;
				 	// The bar is scaled by remaining health, for example 3 of 10 gives 0.3.
				 	escala.x = Energia / EnergiaTemp;
				this.Barra.transform.localScale = escala;
							
				Vision = 100;
				INICIO.Vision = 1000;
						
				if(Energia <= 0)
							{

							Energia = 0;
							// Muerto makes any later hits skip this block.
							Muerto = true;
							if(this.Horse == false) INICIO.ENEMIGOS -- ;
							GameObject explosion = Instantiate(EXPLO , this.gameObject.transform.position , rot);
							if(this.Horse == false) INICIO.ENEMIGOSRestar -- ;
							if(INICIO.Refuerzos == false && this.Horse == false)
							INICIO.ObjetivoEnemigos --;
							// The int Range(1,3) yields 1 or 2, multiplied by NoPuntua.
							INICIO.Puntos += 1  * UnityEngine.Random.Range(1,3) * INICIO.NoPuntua;
							Destroy(this.gameObject);
							}
				}
		}


	}
	
	
	/// <summary>
	/// Espera is not cleared in this class, so the delayed re-target (after 15 to 44 whole seconds)
	/// runs once per unit.
	/// </summary>
	public virtual IEnumerator EsperaDistancia()
	{
		if(this.Espera == false)
		{
		this.Espera = true;
		yield return new WaitForSeconds(UnityEngine.Random.Range(15, 45) );
		Obj = UnityEngine.Random.Range(0, INICIO.DenominacionPlayer);
		ObjTemp = INICIO.ObjetivoPlayer[Obj];
						Vision = 100;
		INICIO.Vision = 1000;
		Corre = true;
		}
		

	}


	/// <summary>
	/// Update starts this every frame while walking; Relaxes lets only one run at a time. Each run
	/// briefly disables the agent after 15 to 20.5 seconds, then re-enables it.
	/// </summary>
	public virtual IEnumerator Relax()
	{
		if (Relaxes == false)
		{
		Relaxes = true;
		yield return new WaitForSeconds(UnityEngine.Random.Range(15.0f,20.5f));
		this.agent.enabled = false;
		Estados = 0;
		Anix.SetInteger("Estados" , 0);
		yield return new WaitForSeconds(0.001f);
		this.agent.enabled = true;

		Relaxes = false;
		}

	}
	public virtual void Main(){}
}
