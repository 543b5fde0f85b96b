/*
 * Keeps the game's state in public static fields that the scripts read and write directly, so
 * values outlive scene loads and carry over between tests unless they are reset. Program fills in
 * the player's id, points and flag, and Print lists each field that is not at its default.
 */
using System.Linq;
using UnityEngine;

// The game's state, shared by its scripts as plain static fields.
public class INICIO
{
	// Filler lines that every save carries between its fields; they mean nothing and are never read back.
	public static string[] a = Enumerable.Range(0, 38).Select(i => "~" + i).ToArray();
	public static string TextoChat, USER, MiPlayerON, MiPlayerONene, MENSAJE, UserVenga;
	public static bool SelecUnity, SelecUnity2, SelecUnity3, SelecUnity4, GenePlay, SelecConst, GruposON,
		CIUDADELA, ATACADO, Salvar, Carg;
	public static float NIVEL, NIVELENE;
	public static AsyncOperation async;
	/// <summary>
	/// Fields ending in ENE or ene hold the attacked save during a battle: from gold 120 and baya
	/// 41, AttackLoad expects GoldENEt 120, BayaENEt 41, GoldENE 60 and BayaENE 20.
	/// </summary>
	public static int STATES, GRUPOS, DenominacionPlayer, X1, CENTROCIUDAD, LIGA, Puntos, FLAG, TERRENO,
		Gold, Wood, Iron, Baya, Population, Sword, Arrow, Shield, Arqueros, Mago1, Mago2, Guerreros, Pikeros,
		Assasin, Caballero, Caballero2, Catapulta, Cannon, Minero, Carpintero, Recolector, AlmacenGeneral,
		ALMACEN, HERRERO, CARPINTERO, Archery, Pikeman, Wizar, CaballeroX, CatapultaX, CannonX, AssasinX,
		Caballero2X, Mago2X, TradeMejora, Tuto, TradeON, Abandonos, Balistica, NAlm, TORRE1, TORRE2, TORRE3,
		TOWER, Abandonos2, Magic, GuerreroX, BARRACAS, TORRE4, ReseteoPuntos, Cannon1, Cannon2, Cannon3,
		Cannon4, HorseX, Horse, CAPILLA, Titan, TitanSelect, TitanOn,
		EdifEne1, EdifEne2, EdifEne3, EdifEne4, EdifEne5, EdifEne6, CENTROCIUDADENE, FLAGENE, PuntosENE,
		TORRE1ene, TORRE2ene, TORRE3ene, TORRE4ene, TOWERene, BARRACASene, ALMACENene, HERREROene,
		CARPINTEROene, TradeONene, AlmacenGeneralENE, ArquerosENE, Mago1ENE, Mago2ENE, GuerrerosENE,
		PikerosENE, AssasinENE, CaballeroENE, Caballero2ENE, CatapultaENE, CannonENE, GoldENE, WoodENE,
		IronENE, BayaENE, GoldENEt, WoodENEt, IronENEt, BayaENEt, Cannon1ene, Cannon2ene, Cannon3ene,
		Cannon4ene, HorseENE, CAPILLAene, TitanENE, TitanOnENE, TERRENOene;
}

/// <summary>
/// These are requests that the home scene acts on within one frame and then clears, as
/// PlayerSaveAndLoadRequests checks.
/// </summary>
public class INI
{
	public static bool SalvarName, CargarName;
}

public class PositionMap
{
	public static int X, Y;
}

public class EnergiaConstruccion
{
	public static int Atacado;
}
