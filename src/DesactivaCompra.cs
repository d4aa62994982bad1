/*
 * Purchase and upgrade handlers that take no arguments and work only on static game state kept in
 * INICIO: resources (Gold, Wood, Iron, Baya), score (Puntos), building and unit counts, upgrade
 * levels and unlock flags. Most methods follow one pattern: test the stock of each resource the
 * item costs, and on success deduct it, add to Puntos and raise a count, level or flag; on
 * failure, activate the NoMoney panel. Unit purchases first require Population to exceed Units and
 * otherwise activate NoPopul instead. Tiered upgrades pick their price from the current level
 * value, so each call advances at most one tier. CerrarError and CerrarError2 hide the two panels
 * again.
 */
#pragma warning disable 109
#pragma warning disable 675
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class DesactivaCompra : MonoBehaviour
{
	/// <summary>
	/// Panel shown by every failed resource check in this class and hidden again by CerrarError.
	/// </summary>
	public GameObject NoMoney;
	/// <summary>
	/// Panel shown when a unit purchase finds Population not greater than Units, and hidden by
	/// CerrarError2.
	/// </summary>
	public GameObject NoPopul;
	public GameObject Barracas;
	/// <summary>
	/// Amount added to INICIO.Population by ComporaEspacio after it charges for the space.
	/// </summary>
	private int IND;
	private int ss;
	/// <summary>
	/// Price charged in both wood and iron by ComporaEspacioAlmacen.
	/// </summary>
	private int PrecioAlmacen;
	public GameObject[] Comprados;

	public virtual void Start()
	{
	}
	/// <summary>
	/// The level is checked against 0, 2, 4, 6, 8, 10 and 12 in an else chain, and a successful
	/// purchase adds 2. Only the first matching branch runs, so one call climbs one tier. For
	/// example, Sword 4 with 700 gold fails the 720 check and shows NoMoney. A Sword value of 14 or
	/// more, or an odd value, matches no branch, so nothing is charged and no panel appears.
	/// </summary>
	public virtual void AmejoraEspada1()
	{
		if(INICIO.Sword == 0)
		{
			// Both resources are checked before either is deducted, so a failed purchase leaves
			// the stock untouched.
			if(INICIO.Gold >= 520 && INICIO.Iron >= 350)
			{
				INICIO.Puntos++;
				INICIO.Sword += 2;
				INICIO.Iron -= 350;
				INICIO.Gold -= 520;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			if(INICIO.Sword == 2)
			{
				if(INICIO.Gold >= 650 && INICIO.Iron >= 400)
				{
					INICIO.Puntos++;
					INICIO.Sword += 2;
					INICIO.Iron -= 400;
					INICIO.Gold -= 650;
				}
				else
				{
					NoMoney.SetActive(true);
				}
			}
			else
			{
				if(INICIO.Sword == 4)
				{
					if(INICIO.Gold >= 720 && INICIO.Iron >= 420)
					{
						INICIO.Puntos++;
						INICIO.Sword += 2;
						INICIO.Iron -= 420;
						INICIO.Gold -= 720;
					}
					else
					{
						NoMoney.SetActive(true);
					}
				}
				else
				{
					if(INICIO.Sword == 6)
					{
						if(INICIO.Gold >= 800 && INICIO.Iron >= 600)
						{
							INICIO.Puntos++;
							INICIO.Sword += 2;
							INICIO.Iron -= 600;
							INICIO.Gold -= 800;
						}
						else
						{
							NoMoney.SetActive(true);
						}
					}
					else
					{
						if(INICIO.Sword == 8)
						{
							if(INICIO.Gold >= 1800 && INICIO.Iron >= 1600)
							{
								INICIO.Puntos++;
								INICIO.Sword += 2;
								INICIO.Iron -= 1600;
								INICIO.Gold -= 1800;
							}
							else
							{
								NoMoney.SetActive(true);
							}
						}
						else
						{
							if(INICIO.Sword == 10)
							{
								if(INICIO.Gold >= 2800 && INICIO.Iron >= 2600)
								{
									INICIO.Puntos++;
									INICIO.Sword += 2;
									INICIO.Iron -= 2600;
									INICIO.Gold -= 2800;
								}
								else
								{
									NoMoney.SetActive(true);
								}
							}
							else
							{
								if(INICIO.Sword == 12)
								{
									if(INICIO.Gold >= 3800 && INICIO.Iron >= 3600)
									{
										INICIO.Puntos++;
										INICIO.Sword += 2;
										INICIO.Iron -= 3600;
										INICIO.Gold -= 3800;
									}
									else
									{
										NoMoney.SetActive(true);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same tier ladder as AmejoraEspada1 but priced in wood and iron. Arrow goes 0 to 14 in steps
	/// of 2. Example: Arrow 8 needs 1600 wood and 1420 iron, and afterwards Arrow is 10 and Puntos
	/// has grown by 1.
	/// </summary>
	public virtual void AmejoraFlecha1()
	{
		if(INICIO.Arrow == 0)
		{
			if(INICIO.Wood >= 320 && INICIO.Iron >= 220)
			{
				INICIO.Puntos++;
				INICIO.Arrow += 2;
				INICIO.Iron -= 220;
				INICIO.Wood -= 320;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			if(INICIO.Arrow == 2)
			{
				if(INICIO.Wood >= 420 && INICIO.Iron >= 270)
				{
					INICIO.Puntos++;
					INICIO.Arrow += 2;
					INICIO.Iron -= 270;
					INICIO.Wood -= 420;
				}
				else
				{
					NoMoney.SetActive(true);
				}
			}
			else
			{
				if(INICIO.Arrow == 4)
				{
					if(INICIO.Wood >= 520 && INICIO.Iron >= 350)
					{
						INICIO.Puntos++;
						INICIO.Arrow += 2;
						INICIO.Iron -= 350;
						INICIO.Wood -= 520;
					}
					else
					{
						NoMoney.SetActive(true);
					}
				}
				else
				{
					if(INICIO.Arrow == 6)
					{
						if(INICIO.Wood >= 600 && INICIO.Iron >= 420)
						{
							INICIO.Puntos++;
							INICIO.Arrow += 2;
							INICIO.Iron -= 420;
							INICIO.Wood -= 600;
						}
						else
						{
							NoMoney.SetActive(true);
						}
					}
					else
					{
						if(INICIO.Arrow == 8)
						{
							if(INICIO.Wood >= 1600 && INICIO.Iron >= 1420)
							{
								INICIO.Puntos++;
								INICIO.Arrow += 2;
								INICIO.Iron -= 1420;
								INICIO.Wood -= 1600;
							}
							else
							{
								NoMoney.SetActive(true);
							}
						}
						else
						{
							if(INICIO.Arrow == 10)
							{
								if(INICIO.Wood >= 2600 && INICIO.Iron >= 2420)
								{
									INICIO.Puntos++;
									INICIO.Arrow += 2;
									INICIO.Iron -= 2420;
									INICIO.Wood -= 2600;
								}
								else
								{
									NoMoney.SetActive(true);
								}
							}
							else
							{
								if(INICIO.Arrow == 12)
								{
									if(INICIO.Wood >= 3600 && INICIO.Iron >= 3420)
									{
										INICIO.Puntos++;
										INICIO.Arrow += 2;
										INICIO.Iron -= 3420;
										INICIO.Wood -= 3600;
									}
									else
									{
										NoMoney.SetActive(true);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same ladder, priced in gold and wood, for Shield. Tiers from 8 upward cost about 1000 of
	/// each resource more per step (1640/1500, 2640/2500, 3640/3500). Values outside 0 to 12 in
	/// steps of 2 do nothing.
	/// </summary>
	public virtual void AmejoraEscudo1()
	{
		if(INICIO.Shield == 0)
		{
			if(INICIO.Gold >= 420 && INICIO.Wood >= 300)
			{
				INICIO.Puntos++;
				INICIO.Shield += 2;
				INICIO.Gold -= 420;
				INICIO.Wood -= 300;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			if(INICIO.Shield == 2)
			{
				if(INICIO.Gold >= 510 && INICIO.Wood >= 330)
				{
					INICIO.Puntos++;
					INICIO.Shield += 2;
					INICIO.Gold -= 510;
					INICIO.Wood -= 330;
				}
				else
				{
					NoMoney.SetActive(true);
				}
			}
			else
			{
				if(INICIO.Shield == 4)
				{
					if(INICIO.Gold >= 550 && INICIO.Wood >= 360)
					{
						INICIO.Puntos++;
						INICIO.Shield += 2;
						INICIO.Gold -= 550;
						INICIO.Wood -= 360;
					}
					else
					{
						NoMoney.SetActive(true);
					}
				}
				else
				{
					if(INICIO.Shield == 6)
					{
						if(INICIO.Gold >= 640 && INICIO.Wood >= 500)
						{
							INICIO.Puntos++;
							INICIO.Shield += 2;
							INICIO.Gold -= 640;
							INICIO.Wood -= 500;
						}
						else
						{
							NoMoney.SetActive(true);
						}
					}
					else
					{
						if(INICIO.Shield == 8)
						{
							if(INICIO.Gold >= 1640 && INICIO.Wood >= 1500)
							{
								INICIO.Puntos++;
								INICIO.Shield += 2;
								INICIO.Gold -= 1640;
								INICIO.Wood -= 1500;
							}
							else
							{
								NoMoney.SetActive(true);
							}
						}
						else
						{
							if(INICIO.Shield == 10)
							{
								if(INICIO.Gold >= 2640 && INICIO.Wood >= 2500)
								{
									INICIO.Puntos++;
									INICIO.Shield += 2;
									INICIO.Gold -= 2640;
									INICIO.Wood -= 2500;
								}
								else
								{
									NoMoney.SetActive(true);
								}
							}
							else
							{
								if(INICIO.Shield == 12)
								{
									if(INICIO.Gold >= 3640 && INICIO.Wood >= 3500)
									{
										INICIO.Puntos++;
										INICIO.Shield += 2;
										INICIO.Gold -= 3640;
										INICIO.Wood -= 3500;
									}
									else
									{
										NoMoney.SetActive(true);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Shorter ladder of five tiers, so Balistica tops out at 10. At that point no branch matches
	/// and the call neither charges nor reports anything.
	/// </summary>
	public virtual void AmejoraBalistica1()
	{
		if(INICIO.Balistica == 0)
		{
			if(INICIO.Gold >= 1420 && INICIO.Wood >= 1300)
			{
				INICIO.Puntos++;
				INICIO.Balistica += 2;
				INICIO.Gold -= 1420;
				INICIO.Wood -= 1300;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			if(INICIO.Balistica == 2)
			{
				if(INICIO.Gold >= 1510 && INICIO.Wood >= 1330)
				{
					INICIO.Puntos++;
					INICIO.Balistica += 2;
					INICIO.Gold -= 1510;
					INICIO.Wood -= 1330;
				}
				else
				{
					NoMoney.SetActive(true);
				}
			}
			else
			{
				if(INICIO.Balistica == 4)
				{
					if(INICIO.Gold >= 1550 && INICIO.Wood >= 1360)
					{
						INICIO.Puntos++;
						INICIO.Balistica += 2;
						INICIO.Gold -= 1550;
						INICIO.Wood -= 1360;
					}
					else
					{
						NoMoney.SetActive(true);
					}
				}
				else
				{
					if(INICIO.Balistica == 6)
					{
						if(INICIO.Gold >= 2550 && INICIO.Wood >= 2360)
						{
							INICIO.Puntos++;
							INICIO.Balistica += 2;
							INICIO.Gold -= 2550;
							INICIO.Wood -= 2360;
						}
						else
						{
							NoMoney.SetActive(true);
						}
					}
					else
					{
						if(INICIO.Balistica == 8)
						{
							if(INICIO.Gold >= 3550 && INICIO.Wood >= 3360)
							{
								INICIO.Puntos++;
								INICIO.Balistica += 2;
								INICIO.Gold -= 3550;
								INICIO.Wood -= 3360;
							}
							else
							{
								NoMoney.SetActive(true);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Magic uses the same gold and iron ladder as the sword, with the same first price (520/350).
	/// The first five tiers rise by 100 of each. The last two jump to 1520/1350 and 3520/3350.
	/// </summary>
	public virtual void AmejorMagia1()
	{
		if(INICIO.Magic == 0)
		{
			if(INICIO.Gold >= 520 && INICIO.Iron >= 350)
			{
				INICIO.Puntos++;
				INICIO.Magic += 2;
				INICIO.Gold -= 520;
				INICIO.Iron -= 350;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			if(INICIO.Magic == 2)
			{
				if(INICIO.Gold >= 620 && INICIO.Iron >= 450)
				{
					INICIO.Puntos++;
					INICIO.Magic += 2;
					INICIO.Gold -= 620;
					INICIO.Iron -= 450;
				}
				else
				{
					NoMoney.SetActive(true);
				}
			}
			else
			{
				if(INICIO.Magic == 4)
				{
					if(INICIO.Gold >= 720 && INICIO.Iron >= 550)
					{
						INICIO.Puntos++;
						INICIO.Magic += 2;
						INICIO.Gold -= 720;
						INICIO.Iron -= 550;
					}
					else
					{
						NoMoney.SetActive(true);
					}
				}
				else
				{
					if(INICIO.Magic == 6)
					{
						if(INICIO.Gold >= 820 && INICIO.Iron >= 650)
						{
							INICIO.Puntos++;
							INICIO.Magic += 2;
							INICIO.Gold -= 820;
							INICIO.Iron -= 650;
						}
						else
						{
							NoMoney.SetActive(true);
						}
					}
					else
					{
						if(INICIO.Magic == 8)
						{
							if(INICIO.Gold >= 920 && INICIO.Iron >= 750)
							{
								INICIO.Puntos++;
								INICIO.Magic += 2;
								INICIO.Gold -= 920;
								INICIO.Iron -= 750;
							}
							else
							{
								NoMoney.SetActive(true);
							}
						}
						else
						{
							if(INICIO.Magic == 10)
							{
								if(INICIO.Gold >= 1520 && INICIO.Iron >= 1350)
								{
									INICIO.Puntos++;
									INICIO.Magic += 2;
									INICIO.Gold -= 1520;
									INICIO.Iron -= 1350;
								}
								else
								{
									NoMoney.SetActive(true);
								}
							}
							else
							{
								if(INICIO.Magic == 12)
								{
									if(INICIO.Gold >= 3520 && INICIO.Iron >= 3350)
									{
										INICIO.Puntos++;
										INICIO.Magic += 2;
										INICIO.Gold -= 3520;
										INICIO.Iron -= 3350;
									}
									else
									{
										NoMoney.SetActive(true);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only hides the panel. No state in INICIO changes.
	/// </summary>
	public virtual void CerrarError()
	{
		NoMoney.SetActive(false);
	}

	public virtual void CerrarError2()
	{
		NoPopul.SetActive(false);
	}

	/// <summary>
	/// The AlmacenGeneral bonus of 100 is granted only while it is at most 75. For example, 75
	/// becomes 175, but 80 stays at 80. The building count always grows.
	/// </summary>
	public virtual void CompraAlmacen()
	{
		if(INICIO.Wood >= 50)
		{
			INICIO.Puntos += 5;
			if(INICIO.AlmacenGeneral <= 75)
			{
				INICIO.AlmacenGeneral += 100;
			}
			// The pending count in ALM is folded into ALMACEN together with the new building, and
			// then cleared. With ALMACEN 2 and ALM 3, the result is 6 and ALM is 0. Almacx is
			// zeroed alongside it.
			INICIO.ALMACEN = INICIO.ALMACEN + INICIO.ALM + 1;
			INICIO.ALM = 0;
			INICIO.Almacx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Wood -= 50;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Mirrors CompraAlmacen for HERRERO, using MIN as the pending count and Minax as its companion
	/// counter. The AlmacenGeneral bonus has a higher threshold here (at most 165).
	/// </summary>
	public virtual void CompraHerreros()
	{
		if(INICIO.Wood >= 120)
		{
			INICIO.Puntos += 5;
			if(INICIO.AlmacenGeneral <= 165)
			{
				INICIO.AlmacenGeneral += 100;
			}
			INICIO.HERRERO = INICIO.HERRERO + INICIO.MIN + 1;
			INICIO.MIN = 0;
			INICIO.Minax = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Wood -= 120;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Same fold-and-reset pattern for CARPINTERO with ASE and Aserrx. Here the price includes
	/// iron, and no AlmacenGeneral bonus is given.
	/// </summary>
	public virtual void CompraCarpinteros()
	{
		if(INICIO.Wood >= 150 && INICIO.Iron >= 20)
		{
			INICIO.Puntos += 5;
			INICIO.CARPINTERO = INICIO.CARPINTERO + INICIO.ASE + 1;
			INICIO.ASE = 0;
			INICIO.Aserrx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Iron -= 20;
			INICIO.Wood -= 150;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Same pattern for BARRACAS with BAR and Barrax.
	/// </summary>
	public virtual void CompraBarracas()
	{
		if(INICIO.Wood >= 150 && INICIO.Iron >= 40)
		{
			INICIO.Puntos += 5;
			INICIO.BARRACAS = INICIO.BARRACAS + INICIO.BAR + 1;
			INICIO.BAR = 0;
			INICIO.Barrax = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Iron -= 40;
			INICIO.Wood -= 150;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Same pattern for CAPILLA with CAP and Capillax, at a three-resource price. CompraCapillas2
	/// applies the identical effect at a much higher price.
	/// </summary>
	public virtual void CompraCapillas()
	{
		if(INICIO.Wood >= 9500 && INICIO.Gold >= 5000 && INICIO.Iron >= 3400)
		{
			INICIO.Puntos += 5;
			INICIO.CAPILLA = INICIO.CAPILLA + INICIO.CAP + 1;
			INICIO.CAP = 0;
			INICIO.Capillax = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 5000;
			INICIO.Iron -= 3400;
			INICIO.Wood -= 9500;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCapillas2()
	{
		if(INICIO.Wood >= 29500 && INICIO.Gold >= 35000 && INICIO.Iron >= 23400)
		{
			INICIO.Puntos += 5;
			INICIO.CAPILLA = INICIO.CAPILLA + INICIO.CAP + 1;
			INICIO.CAP = 0;
			INICIO.Capillax = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 35000;
			INICIO.Iron -= 23400;
			INICIO.Wood -= 29500;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Adds one carpenter building level for gold alone and zeroes Aserrx. The numbered variants 2
	/// to 4 do the same at 300, 650 and 1230 gold.
	/// </summary>
	public virtual void CompraCarpinterosMejoras()
	{
		if(INICIO.Gold >= 100)
		{
			INICIO.Puntos += 5;
			INICIO.CARPINTERO++;
			INICIO.Aserrx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 100;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Adds one HERRERO level for gold. Unlike the carpenter variants, no companion counter is
	/// reset here.
	/// </summary>
	public virtual void CompraMinerosMejoras()
	{
		if(INICIO.Gold >= 100)
		{
			INICIO.Puntos += 5;
			INICIO.HERRERO++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 100;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Adds one ALMACEN level for gold. As with the miner variant, no companion counter is reset.
	/// </summary>
	public virtual void CompraRecolectoesrMejoras()
	{
		if(INICIO.Gold >= 100)
		{
			INICIO.Puntos += 5;
			INICIO.ALMACEN++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 100;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCarpinterosMejoras2()
	{
		if(INICIO.Gold >= 300)
		{
			INICIO.Puntos += 5;
			INICIO.CARPINTERO++;
			INICIO.Aserrx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 300;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraMinerosMejoras2()
	{
		if(INICIO.Gold >= 300)
		{
			INICIO.Puntos += 5;
			INICIO.HERRERO++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 300;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraRecolectoesrMejoras2()
	{
		if(INICIO.Gold >= 300)
		{
			INICIO.Puntos += 5;
			INICIO.ALMACEN++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 300;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCarpinterosMejoras3()
	{
		if(INICIO.Gold >= 650)
		{
			INICIO.Puntos += 5;
			INICIO.CARPINTERO++;
			INICIO.Aserrx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 650;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraMinerosMejoras3()
	{
		if(INICIO.Gold >= 650)
		{
			INICIO.Puntos += 5;
			INICIO.HERRERO++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 650;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraRecolectoesrMejoras3()
	{
		if(INICIO.Gold >= 650)
		{
			INICIO.Puntos += 5;
			INICIO.ALMACEN++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 650;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCarpinterosMejoras4()
	{
		if(INICIO.Gold >= 1230)
		{
			INICIO.Puntos += 5;
			INICIO.CARPINTERO++;
			INICIO.Aserrx = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 1230;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraMinerosMejoras4()
	{
		if(INICIO.Gold >= 1230)
		{
			INICIO.Puntos += 5;
			INICIO.HERRERO++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 1230;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraRecolectoesrMejoras4()
	{
		if(INICIO.Gold >= 1230)
		{
			INICIO.Puntos += 5;
			INICIO.ALMACEN++;
			INICIO.GeneTOWER2 = true;
			INICIO.Gold -= 1230;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Each CompraCentroC step adds 1 to CENTROCIUDAD, raises AlmacenGeneral, sets MEJOR and, in
	/// steps 1 to 10, sets one unlock flag. None of these methods checks the current CENTROCIUDAD
	/// value, so the steps do not enforce their own order.
	/// </summary>
	public virtual void CompraCentroC()
	{
		if(INICIO.Gold >= 100 && INICIO.Wood >= 200)
		{
			INICIO.Puntos += 15;
			INICIO.AlmacenGeneral += 50;
			INICIO.CENTROCIUDAD += 1;
			// Archery is also set by CompraArqueroMejora, so either path unlocks it.
			INICIO.Archery = true;
			INICIO.Gold -= 100;
			INICIO.Wood -= 200;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC2()
	{
		if(INICIO.Gold >= 600 && INICIO.Wood >= 800 && INICIO.Iron >= 400)
		{
			// The Puntos reward grows by 10 per step from here through step 7, and then stays at
			// 85.
			INICIO.Puntos += 25;
			INICIO.AlmacenGeneral += 75;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Pikeman = true;
			INICIO.Gold -= 600;
			INICIO.Wood -= 800;
			INICIO.Iron -= 400;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC3()
	{
		if(INICIO.Gold >= 1600 && INICIO.Wood >= 1700 && INICIO.Iron >= 1200)
		{
			INICIO.Puntos += 35;
			INICIO.AlmacenGeneral += 85;
			INICIO.CENTROCIUDAD += 1;
			INICIO.CaballeroX = true;
			INICIO.Gold -= 1600;
			INICIO.Wood -= 1700;
			INICIO.Iron -= 1200;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC4()
	{
		if(INICIO.Gold >= 2300 && INICIO.Wood >= 2900 && INICIO.Iron >= 2550)
		{
			INICIO.Puntos += 45;
			INICIO.AlmacenGeneral += 125;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Wizar = true;
			INICIO.Gold -= 2300;
			INICIO.Wood -= 2900;
			INICIO.Iron -= 2550;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC5()
	{
		if(INICIO.Gold >= 3740 && INICIO.Wood >= 4850 && INICIO.Iron >= 5160)
		{
			INICIO.Puntos += 55;
			INICIO.AlmacenGeneral += 125;
			INICIO.CENTROCIUDAD += 1;
			INICIO.HorseX = true;
			INICIO.Gold -= 3740;
			INICIO.Wood -= 4850;
			INICIO.Iron -= 5160;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC6()
	{
		if(INICIO.Gold >= 4000 && INICIO.Wood >= 7000 && INICIO.Iron >= 5000)
		{
			INICIO.Puntos += 65;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.CatapultaX = true;
			INICIO.Gold -= 4000;
			INICIO.Wood -= 7000;
			INICIO.Iron -= 5000;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC7()
	{
		if(INICIO.Gold >= 7700 && INICIO.Wood >= 10720 && INICIO.Iron >= 8500)
		{
			INICIO.Puntos += 75;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.CannonX = true;
			INICIO.Gold -= 7700;
			INICIO.Wood -= 10720;
			INICIO.Iron -= 8500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC8()
	{
		if(INICIO.Gold >= 10400 && INICIO.Wood >= 14200 && INICIO.Iron >= 11500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Caballero2X = true;
			INICIO.Gold -= 10400;
			INICIO.Wood -= 14200;
			INICIO.Iron -= 11500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC9()
	{
		if(INICIO.Gold >= 11400 && INICIO.Wood >= 15200 && INICIO.Iron >= 12500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Mago2X = true;
			INICIO.Gold -= 11400;
			INICIO.Wood -= 15200;
			INICIO.Iron -= 12500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC10()
	{
		if(INICIO.Gold >= 12400 && INICIO.Wood >= 16200 && INICIO.Iron >= 13500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.AssasinX = true;
			INICIO.Gold -= 12400;
			INICIO.Wood -= 16200;
			INICIO.Iron -= 13500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Steps 11 and 12 only raise counts and storage. They set no unlock flag.
	/// </summary>
	public virtual void CompraCentroC11()
	{
		if(INICIO.Gold >= 13400 && INICIO.Wood >= 17200 && INICIO.Iron >= 14500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Gold -= 13400;
			INICIO.Wood -= 17200;
			INICIO.Iron -= 14500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC12()
	{
		if(INICIO.Gold >= 14400 && INICIO.Wood >= 18200 && INICIO.Iron >= 15500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Gold -= 14400;
			INICIO.Wood -= 18200;
			INICIO.Iron -= 15500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC13()
	{
		// The amounts tested here are higher than the amounts deducted below (29400 against 19400
		// gold, for example). A purchase needs the larger stock but removes the smaller amount.
		// CompraCentroC14 follows the same pattern.
		if(INICIO.Gold >= 29400 && INICIO.Wood >= 33200 && INICIO.Iron >= 28500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Gold -= 19400;
			INICIO.Wood -= 23200;
			INICIO.Iron -= 18500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void CompraCentroC14()
	{
		if(INICIO.Gold >= 36400 && INICIO.Wood >= 38200 && INICIO.Iron >= 35500)
		{
			INICIO.Puntos += 85;
			INICIO.AlmacenGeneral += 200;
			INICIO.CENTROCIUDAD += 1;
			INICIO.Gold -= 26400;
			INICIO.Wood -= 28200;
			INICIO.Iron -= 25500;
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// TradeON is first set to 1. When a pending MER count above 1 exists, TradeON takes that value
	/// instead and MER is cleared. For example, MER 3 gives TradeON 3 and MER 0. MER 1 leaves
	/// TradeON at 1 and MER at 1.
	/// </summary>
	public virtual void TradeMejora()
	{
		if(INICIO.Gold >= 750)
		{
			INICIO.Mercax = 0;
			INICIO.GeneTOWER2 = true;
			INICIO.Puntos += 5;
			INICIO.TradeON = 1;
			INICIO.Gold -= 750;
			if(INICIO.MER > 1)
			{
				INICIO.TradeON = INICIO.MER;
				INICIO.MER = 0;
			}
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Sets TradeON to 2 whatever its prior value, and adds 30 to the static INICIO.TradeMejora,
	/// which shares this method's name but is a separate member.
	/// </summary>
	public virtual void TradeMejora2()
	{
		if(INICIO.Gold >= 2300)
		{
			INICIO.Puntos += 15;
			INICIO.TradeON = 2;
			INICIO.Gold -= 2300;
			INICIO.TradeMejora += 30;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Raises FORJA with no price check and no charge.
	/// </summary>
	public virtual void CompraForja()
	{
		INICIO.FORJA++;
	}

	/// <summary>
	/// Raises UNIDADES with no price check and no charge.
	/// </summary>
	public virtual void CompraUnidades()
	{
		INICIO.UNIDADES++;
	}

	/// <summary>
	/// The price scales with current population, 27 gold per head. Population 40 costs 1080 gold.
	/// The multiplication runs again for the deduction, and Population changes only after it, so
	/// the amount checked and the amount charged are the same.
	/// </summary>
	public virtual void ComporaEspacio()
	{
		if(INICIO.Gold >= INICIO.Population * 27)
		{
			INICIO.Puntos += 12;
			INICIO.Gold -= INICIO.Population * 27;
			INICIO.Population += IND;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Extends storage by charging the same amount PrecioAlmacen of both wood and iron.
	/// </summary>
	public virtual void ComporaEspacioAlmacen()
	{
		if(INICIO.Wood >= PrecioAlmacen && INICIO.Iron >= PrecioAlmacen)
		{
			INICIO.Puntos += 23;
			INICIO.NAlm += 1;
			INICIO.Wood -= PrecioAlmacen;
			INICIO.Iron -= PrecioAlmacen;
			// The storage gain grows with NIVEL. NIVEL 2 adds 33 * 5 = 165. The sum is cast back
			// to int before it is stored.
			INICIO.AlmacenGeneral = (int)(INICIO.AlmacenGeneral + 33 * (INICIO.NIVEL + 3));
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Worker purchase. The population cap is tested before cost, so a player at the cap sees
	/// NoPopul even without enough resources. CompraMinero and CompraRecolector follow the same
	/// shape with their own prices and counters.
	/// </summary>
	public virtual void CompraCarpintero()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 35 && INICIO.Iron >= 10)
			{
				INICIO.Puntos++;
				INICIO.Iron -= 10;
				INICIO.Baya -= 35;
				INICIO.Carpintero++;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraMinero()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 25 && INICIO.Wood >= 15)
			{
				INICIO.Puntos++;
				INICIO.Wood -= 15;
				INICIO.Baya -= 25;
				INICIO.Minero++;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraRecolector()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 15 && INICIO.Wood >= 10)
			{
				INICIO.Puntos++;
				INICIO.Wood -= 10;
				INICIO.Baya -= 15;
				INICIO.Recolector++;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Uses the population gate although it only sets the Archery flag. No unit count is raised.
	/// </summary>
	public virtual void CompraArqueroMejora()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Iron >= 20 && INICIO.Wood >= 100)
			{
				INICIO.Puntos++;
				INICIO.Iron -= 20;
				INICIO.Wood -= 100;
				INICIO.Archery = true;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraPikeroMejora()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Iron >= 40 && INICIO.Wood >= 150)
			{
				INICIO.Puntos++;
				INICIO.Iron -= 40;
				INICIO.Wood -= 150;
				INICIO.Pikeman = true;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Sets Wizar, the same flag CompraCentroC4 sets, for gold and Baya.
	/// </summary>
	public virtual void CompraMago1Mejora()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Gold >= 250 && INICIO.Baya >= 90)
			{
				INICIO.Puntos++;
				INICIO.Gold -= 250;
				INICIO.Baya -= 90;
				INICIO.Wizar = true;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Unit purchases raise two counters together, the current count and the T count. Other code
	/// that reads either one sees both move in step from here.
	/// </summary>
	public virtual void CompraArquero()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 40 && INICIO.Wood >= 10)
			{
				INICIO.Puntos++;
				INICIO.Arqueros++;
				INICIO.ArquerosT++;
				INICIO.Baya -= 40;
				INICIO.Wood -= 10;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraMago1()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 60 && INICIO.Gold >= 25)
			{
				INICIO.Puntos++;
				INICIO.Mago1++;
				INICIO.Mago1T++;
				INICIO.Baya -= 60;
				INICIO.Gold -= 25;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Cannon price is wood and iron. CompraCatapulta and CompraPikeros share this resource pair at
	/// lower prices.
	/// </summary>
	public virtual void CompraCannon1()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Wood >= 480 && INICIO.Iron >= 360)
			{
				INICIO.Puntos++;
				INICIO.Cannon++;
				INICIO.CannonT++;
				INICIO.Wood -= 480;
				INICIO.Iron -= 360;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraAssasin1()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 120 && INICIO.Gold >= 40)
			{
				INICIO.Puntos++;
				INICIO.Assasin++;
				INICIO.AssasinT++;
				INICIO.Baya -= 120;
				INICIO.Gold -= 40;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraCaballero2()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Iron >= 70 && INICIO.Gold >= 90)
			{
				INICIO.Puntos++;
				INICIO.Caballero2++;
				INICIO.Caballero2T++;
				INICIO.Iron -= 70;
				INICIO.Gold -= 90;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraMago2()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 60 && INICIO.Gold >= 20)
			{
				INICIO.Puntos++;
				INICIO.Mago2++;
				INICIO.Mago2T++;
				INICIO.Baya -= 60;
				INICIO.Gold -= 20;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraGuerreros()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 40 && INICIO.Iron >= 15)
			{
				INICIO.Puntos++;
				INICIO.Guerreros++;
				INICIO.GuerrerosT++;
				INICIO.Baya -= 40;
				INICIO.Iron -= 15;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraPikeros()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Wood >= 80 && INICIO.Iron >= 30)
			{
				INICIO.Puntos++;
				INICIO.Pikeros++;
				INICIO.PikerosT++;
				INICIO.Wood -= 80;
				INICIO.Iron -= 30;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraCatapulta()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Wood >= 280 && INICIO.Iron >= 165)
			{
				INICIO.Puntos++;
				INICIO.Catapulta++;
				INICIO.CatapultaT++;
				INICIO.Wood -= 280;
				INICIO.Iron -= 165;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraCaballerox()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 30 && INICIO.Iron >= 70)
			{
				INICIO.Puntos++;
				INICIO.Caballero++;
				INICIO.CaballeroT++;
				INICIO.Baya -= 30;
				INICIO.Iron -= 70;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	public virtual void CompraHorsex()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 230 && INICIO.Iron >= 270)
			{
				INICIO.Puntos++;
				INICIO.Horse++;
				INICIO.HorseT++;
				INICIO.Baya -= 230;
				INICIO.Iron -= 270;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Needs 10000 of all four resources. Titan and TitanT are assigned 1 rather than incremented,
	/// so they stay at 1 however many times this succeeds.
	/// </summary>
	public virtual void CompraTitanx()
	{
		if(INICIO.Population > INICIO.Units)
		{
			if(INICIO.Baya >= 10000 && INICIO.Wood >= 10000 && INICIO.Iron >= 10000 && INICIO.Gold >= 10000)
			{
				INICIO.Puntos++;
				INICIO.Titan = 1;
				INICIO.TitanT = 1;
				INICIO.Wood -= 10000;
				INICIO.Gold -= 10000;
				INICIO.Baya -= 10000;
				INICIO.Iron -= 10000;
			}
			else
			{
				NoMoney.SetActive(true);
			}
		}
		else
		{
			NoPopul.SetActive(true);
		}
	}

	/// <summary>
	/// Sets GeneTOWER on success. COMPRACANNONS sets GeneTOWER3 instead, while the building
	/// purchases above set GeneTOWER2.
	/// </summary>
	public virtual void COMPRATORRES()
	{
		if(INICIO.Wood >= 420 && INICIO.Iron >= 270 && INICIO.Gold >= 135)
		{
			INICIO.Puntos += 11;
			INICIO.Iron -= 270;
			INICIO.Wood -= 420;
			INICIO.Gold -= 135;
			INICIO.GeneTOWER = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void COMPRACANNONS()
	{
		if(INICIO.Wood >= 820 && INICIO.Iron >= 1270 && INICIO.Gold >= 635)
		{
			INICIO.Puntos += 11;
			INICIO.Iron -= 1270;
			INICIO.Wood -= 820;
			INICIO.Gold -= 635;
			INICIO.GeneTOWER3 = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Each MejoraTorres step requires TOWER to equal its own tier minus one, so the steps can only
	/// run in order from 1 to 5. A wrong TOWER value falls into the same else branch as a
	/// shortfall, so the NoMoney panel appears in both cases.
	/// </summary>
	public virtual void MejoraTorres1()
	{
		if(INICIO.Wood >= 1320 && INICIO.Iron >= 1050 && INICIO.Gold >= 940 && INICIO.TOWER == 0)
		{
			INICIO.Puntos += 10;
			INICIO.TOWER++;
			INICIO.Iron -= 1050;
			INICIO.Wood -= 1320;
			INICIO.Gold -= 940;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraTorres2()
	{
		if(INICIO.Wood >= 2320 && INICIO.Iron >= 2050 && INICIO.Gold >= 1940 && INICIO.TOWER == 1)
		{
			INICIO.Puntos += 10;
			INICIO.TOWER++;
			INICIO.Iron -= 2050;
			INICIO.Wood -= 2320;
			INICIO.Gold -= 1940;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraTorres3()
	{
		if(INICIO.Wood >= 3320 && INICIO.Iron >= 3050 && INICIO.Gold >= 2940 && INICIO.TOWER == 2)
		{
			INICIO.Puntos += 10;
			INICIO.TOWER++;
			INICIO.Iron -= 3050;
			INICIO.Wood -= 3320;
			INICIO.Gold -= 2940;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraTorres4()
	{
		if(INICIO.Wood >= 4320 && INICIO.Iron >= 4050 && INICIO.Gold >= 3940 && INICIO.TOWER == 3)
		{
			INICIO.Puntos += 10;
			INICIO.TOWER++;
			INICIO.Iron -= 4050;
			INICIO.Wood -= 4320;
			INICIO.Gold -= 3940;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraTorres5()
	{
		if(INICIO.Wood >= 5320 && INICIO.Iron >= 5050 && INICIO.Gold >= 4940 && INICIO.TOWER == 4)
		{
			INICIO.Puntos += 10;
			INICIO.TOWER++;
			INICIO.Iron -= 5050;
			INICIO.Wood -= 5320;
			INICIO.Gold -= 4940;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Wall upgrades require Pincho to be at least 1 and raise it by one. Nothing ties a given
	/// MejoraWall step to a particular Pincho value, so any step can run once the first is reached.
	/// Prices rise by 2000 of each resource per step from MejoraWall3 onward.
	/// </summary>
	public virtual void MejoraWall2()
	{
		if(INICIO.Wood >= 320 && INICIO.Iron >= 150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 150;
			INICIO.Wood -= 320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall3()
	{
		if(INICIO.Wood >= 2320 && INICIO.Iron >= 2150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 2150;
			INICIO.Wood -= 2320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall4()
	{
		if(INICIO.Wood >= 4320 && INICIO.Iron >= 4150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 4150;
			INICIO.Wood -= 4320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall5()
	{
		if(INICIO.Wood >= 6320 && INICIO.Iron >= 6150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 6150;
			INICIO.Wood -= 6320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall6()
	{
		if(INICIO.Wood >= 8320 && INICIO.Iron >= 8150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 8150;
			INICIO.Wood -= 8320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall7()
	{
		if(INICIO.Wood >= 10320 && INICIO.Iron >= 10150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 10150;
			INICIO.Wood -= 10320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall8()
	{
		if(INICIO.Wood >= 12320 && INICIO.Iron >= 12150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 12150;
			INICIO.Wood -= 12320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall9()
	{
		if(INICIO.Wood >= 14320 && INICIO.Iron >= 14150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 14150;
			INICIO.Wood -= 14320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void MejoraWall10()
	{
		if(INICIO.Wood >= 16320 && INICIO.Iron >= 16150 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			INICIO.Pincho++;
			INICIO.Iron -= 16150;
			INICIO.Wood -= 16320;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	/// <summary>
	/// Places one wall segment in the first empty MUROS slot below a limit tied to the level. The
	/// gate checks Pincho and the price, and then Puntos and MEJOR are updated even when no slot is
	/// free.
	/// </summary>
	public virtual void CompraWall()
	{
		if(INICIO.Wood >= 120 && INICIO.Iron >= 70 && INICIO.Gold >= 35 && INICIO.Pincho >= 1)
		{
			INICIO.Puntos += 10;
			// The limit is twice NIVEL, capped at 48. NIVEL 10 scans slots 0 to 19, and NIVEL 30
			// gives 60, which is capped to 48.
			int limite = (int)(INICIO.NIVEL * 2);
			if(INICIO.NIVEL * 2 >= 48)
			{
				limite = 48;
			}
			for(int i = 0; i < limite; i++)
			{
				// The first wall slot still at 0 is taken. Setting i to 48 ends the loop after
				// that one purchase, since limite never exceeds 48. So each call places at most one
				// wall segment.
				if(INICIO.MUROS[i] == 0)
				{
					INICIO.MUROS[i] = 1;
					i = 48;
					// Resources are charged only inside this branch. If every slot up to limite is
					// already 1, nothing is deducted.
					INICIO.Wood -= 120;
					INICIO.Gold -= 35;
					INICIO.Iron -= 70;
					INICIO.MurOnGEN = true;
				}
			}
			// MEJOR is set after the loop whether or not a segment was placed.
			INICIO.MEJOR = true;
		}
		else
		{
			NoMoney.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
