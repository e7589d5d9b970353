/*
 * Spawns and retires rescue missions from FixedUpdate. Each physics step looks at one slot of
 * missoescorrentes in round-robin order. An empty slot may start a new mission, and a filled slot
 * is checked for timeout or completion. Progress, money and the fire tally are written to
 * RescueMainSave static fields, and messages go through GamePlay.Instance().SetMission, with a
 * "<_" prefix for starts and ">_" for endings.
 */
using UnityEngine;

public class AutoMission : MonoBehaviour {
	public GameObject[] missoes;
	public GameObject[] repelidores;
	public GameObject[] fireSpots;
	public GameObject[] missoescorrentes;
	public int[] missoesocorridas;
	public GameObject Moveto;
	public GameObject Objetivo;
	public Vector2 limitesx,limitesy;
	private float delay = 10f;
	public int dificuldade = 1;
	public bool togle;
	private int iniciadas;
	public float maxtempomission = 3f;
	private int number;
	public int nivel = 3;
	private float[] tempos;
	public float delaymission = 12;
	public int Timetogo = 10;
	public int ComecaFire;
	public int firePonto;
	public int AnteriorFire;
	private int IndiceMissoesOcorridas = 0;
	public int missionnumberh;
	public int missionscompleted = 0;

	/// <summary>
	/// Static copy of Timetogo, refreshed every FixedUpdate so other code can read the level goal
	/// without a reference to this component.
	/// </summary>
	public static float TempoParaAcabarLevel;

	void Start () {
		Moveto = GameObject.Find("moveto");
		// Per-slot elapsed mission time; with 100 entries, missoescorrentes must not have more
		// than 100 slots.
		tempos = new float[100];
		Objetivo = GameObject.Find ("objetivo");
		RescueMainSave.IncendioCombatido = 0;
	}
	
	void FixedUpdate () {
		// With nivel 3, the third completed mission raises dificuldade from 1 to 2 and moves nivel
		// to 6, so each threshold fires once.
		if(missionscompleted >= nivel)
		{
						dificuldade++;
						nivel += 3;
		}
		TempoParaAcabarLevel = Timetogo;
				if(RescueMainSave.timeatual >= 1000f)
		{
						RescueMainSave.finalizar = true;
						RescueMainSave.SaveRecord(RescueMainSave.nomeDacena);
				}
				// Completed missions as a percentage of Timetogo; with Timetogo 10 and 4
				// completed, 4/10*100 = 40. The float cast keeps integer division from giving 0.
				float percent = missionscompleted/(float)Timetogo * 100;
				RescueMainSave.fasecomplete = (int)(percent);
				// Only one slot is examined per step, so with 3 slots each slot is revisited every
				// third FixedUpdate.
				number ++;
				if(number > missoescorrentes.Length - 1)
						{
								number = 0;
						}
				if(missoescorrentes[number] == null)
						{
								// togle gates spawning, and iniciadas counts live missions; the <=
								// test allows up to dificuldade+1 of them.
								if(togle == true && iniciadas <= dificuldade)
										{
														delay-= Time.deltaTime;
														// Random candidate inside limitesx/limitesy at
														// height 100. It is rejected while the delay has not
														// run out or when it lies within 200 units of the
														// moveto object; a fresh one is drawn on a later
														// step.
														Vector3 novaPos = new Vector3(Random.Range(limitesx.x,limitesx.y),100,Random.Range(limitesy.x,limitesy.y));
														if(Vector3.Distance (novaPos,Moveto.transform.position) > 200.0f && delay < 0)
																{
																	Vector3 corrige = new Vector3(novaPos.x,0,novaPos.z);
																				for(int i =0;i < repelidores.Length;i++)
																						{
																							// A candidate within 100 units of any repelidor,
																							// measured at ground height, ends the whole step
																							// through return, so nothing spawns this frame.
																							if(repelidores[i] != null && Vector3.Distance (corrige,repelidores[i].transform.position) < 100.0f)
																								{
																									return;
																								}
																							repelidores[0].transform.position = new Vector3(novaPos.x,0,novaPos.z);
																						}
																	// If the picked prefab index was already used in the
																	// current cycle, the step is abandoned and a new
																	// pick is tried on a later step.
																	int missaoatual = Random.Range (0,missoes.Length);
																		for(int j = 0;j < IndiceMissoesOcorridas;j++)
																			{
																				if(missoesocorridas[j] == missaoatual)
																					{
																						return;
																					}
																			}
																			missoesocorridas[IndiceMissoesOcorridas] = missaoatual;
																			IndiceMissoesOcorridas++;
																			// Once as many picks as prefabs have been recorded,
																			// the history is zeroed. Those zeros are never
																			// compared because IndiceMissoesOcorridas restarts
																			// at 0 at the same time.
																			if(IndiceMissoesOcorridas >= missoes.Length){
																				IndiceMissoesOcorridas = 0;
																				for(int k = 0;k < missoesocorridas.Length;k++)
																				{
																					missoesocorridas[k] = 0;
																				}
																			}
																			missoescorrentes[number] = (GameObject)Instantiate(missoes[missaoatual],novaPos,transform.rotation);
																			MissionInfo miss = (MissionInfo)missoescorrentes[number].GetComponent("MissionInfo");
																			GamePlay.Instance().AddMissionIcon(miss);
																			// Fire missions whose prefab index is at least
																			// ComecaFire are moved to a fire spot, and a repeat
																			// of the previous spot is bumped to the next one;
																			// with 4 spots, previous 3 and roll 3, the choice
																			// goes to 4 and wraps to 0.
																			if(miss.fire && missaoatual >= ComecaFire)
																				{
																					firePonto = Random.Range (0,fireSpots.Length);
																					if(firePonto == AnteriorFire){
																						firePonto++;
																						if(firePonto >= fireSpots.Length){
																							firePonto = 0;
																						}
																					}
																					AnteriorFire = firePonto;
																					missoescorrentes[number].transform.position = fireSpots[firePonto].transform.position;
																				}
																			GamePlay.Instance().SetMission ("<_"+TextFiles.StartMission[miss.type]);
																			delay = delaymission;
																			iniciadas++;
																	}
							}
							}
							else
							{
								MissionInfo miss = (MissionInfo)missoescorrentes[number].GetComponent("MissionInfo");
								float dist = Vector3.Distance(missoescorrentes[number].transform.position,Moveto.transform.position);
								// Elapsed time is scaled by RescueMainSave.dificult, so higher
								// values reach maxtempomission sooner.
								tempos[number]+= Time.deltaTime*RescueMainSave.dificult;								

		
								
								// A timed-out mission fails only while the moveto object is more
								// than 300 units away; nearby, the mission keeps running.
								if(tempos[number] > maxtempomission && dist > 300f)
									{
										GamePlay.Instance().SetMission (">_"+TextFiles.BadEnd[miss.type]);
										Destroy(missoescorrentes[number]);
										missoescorrentes[number] = null;
										tempos[number] =0;
										iniciadas--;
										return;										
									}
									// A mission flagged sucess is closed once the moveto object is
									// beyond 200 units, paying 100 times dificult.
									if(miss.sucess == true && dist > 200f){
										GamePlay.Instance().SetMission (">_"+TextFiles.GoodEnd[miss.type]);
										GamePlay.Instance().mapaClicked = false;
										missionscompleted ++;
										RescueMainSave.money += 100* RescueMainSave.dificult;
										Destroy(missoescorrentes[number]);
										missoescorrentes[number] = null;
										tempos[number] =0;
										iniciadas--;
										return;
									}
									
								// Finds the first victim still present. If the loop reaches the
								// end, every entry in vitimas is null and the mission counts as
								// won; an empty vitimas array wins at once.
								int i = 0;
								for(;i < miss.vitimas.Length;i++)
									{
										if(miss.vitimas[i] != null)
											{
												break;
											}
										
									}
								if(miss.vitimas.Length == i)
										{
											
											// Type 2 missions also add to IncendioCombatido, which
											// Start resets to 0.
											if(miss.type == 2)
											{
												RescueMainSave.IncendioCombatido++;
											}
											GamePlay.Instance().SetMission (">_"+TextFiles.GoodEnd[miss.type]);
											RescueMainSave.money += 100* RescueMainSave.dificult;
											GamePlay.Instance().mapaClicked = false;
											missionscompleted++;
											Destroy(missoescorrentes[number]);
											missoescorrentes[number] = null;
											tempos[number] =0;
											iniciadas--;
										}
							}
	}
}
