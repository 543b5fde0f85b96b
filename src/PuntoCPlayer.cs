/*
 * Saves and restores the player's game state as a plain text file in the app's persistent data
 * folder, with one value per line. Start builds the folder path after a short delay. If the score
 * is above zero, Start then saves at once and activates the uploader object. After that, other
 * code asks for a save or a load by raising static flags, which Update checks every frame. Save
 * and Load must agree on two things: the file name, built from the player, score and flag values,
 * and the fixed line index of every field.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;

[System.Serializable]
public class PuntoCPlayer : MonoBehaviour
{
	// Utilizado para establecer los datos de nuestro player para guardar en el dispositivo 
	// del usuario.
	
	public string path;
    /// <summary>
    /// The folder path ends in a slash, so plain concatenation with a file name gives a path inside
    /// the folder. It stays null until Start assigns it.
    /// </summary>
    private string Ruta;
    public GameObject UPloader2; // Actualiza la data del player (llamado de menú)
  
	// Use this for initialization
	public IEnumerator Start () {

        // Ruta is still null during this wait, so Update leaves a save or load request raised
        // until it is set.
        yield return new WaitForSeconds (0.1f);
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
			
		yield return new WaitForSeconds (0.1f);
		
		// VERIFICAMOS QUE PUNTUACION TENEMOS PARA ACTUALIZAR EL REGISTRO
						
		if (INICIO.Puntos > 0) {
			// A score of zero or less skips both the save and the activation of the uploader
			// object.
			Save ();
			UPloader2.SetActive(true);
		}
		
	}
	

	public void  Update (){
		// Each flag is cleared before its call, so a request is handled only once even if Save or
		// Load throws. If both flags are raised in the same frame, the save runs first and the
		// load then reads back the file just written.
		if (INI.SalvarName && Ruta != null) {
			INI.SalvarName = false;
			Save ();
		}
		if (INI.CargarName && Ruta != null) {
			INI.CargarName = false;
			Load ();
		}

	}
	
	
	public void  Save (){
		
		// Only Save creates the folder. Load does not, so a load before any save fails in
		// ReadAllLines.
		if (!Directory.Exists (Ruta)) {
			Directory.CreateDirectory(Ruta);
		}

		// The file name is built from the player, score and flag values. For example, "P1", 120
		// and 3 give "{P1@120$3}&". The write starts with a newline, so index 0 is empty. Then
		// come 34 lines, each taken from index 0 to 37 of INICIO.a, since integer Random.Range
		// excludes 38. The real fields begin at index 35 with NIVEL. The three name values are
		// written again at indices 86 to 88, and an empty string at index 93. Adding, removing or
		// reordering any term shifts every index Load reads.
		path = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG + "}&";

		//---GUARDADO TOTALLLLLLLLLLLLL		
		File.WriteAllText(Ruta+path, '\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.NIVEL+'\n'+INICIO.Gold+'\n'+ INICIO.Wood+'\n'+INICIO.Iron+'\n'+INICIO.Baya+'\n'+ INICIO.Population+'\n'+ INICIO.Sword+'\n'+INICIO.Arrow+'\n'+ INICIO.Shield+'\n'+ INICIO.Arqueros+'\n'+INICIO.Mago1+'\n'+INICIO.Mago2 +'\n'+INICIO.Guerreros+'\n' +INICIO.Pikeros+'\n'+ INICIO.Assasin+'\n'+INICIO.Caballero+'\n'+ INICIO.Caballero2+'\n'+INICIO.Catapulta+'\n'+INICIO.Cannon+'\n'+INICIO.Minero+'\n'+ INICIO.Carpintero+'\n'+INICIO.Recolector+'\n'+INICIO.AlmacenGeneral+'\n'+INICIO.CENTROCIUDAD+'\n'+INICIO.ALMACEN+'\n'+INICIO.HERRERO+'\n'+INICIO.CARPINTERO+'\n'+ INICIO.Archery+'\n'+INICIO.Pikeman+'\n'+INICIO.Wizar+'\n'+INICIO.CaballeroX+'\n'+INICIO.CatapultaX+'\n'+INICIO.CannonX+'\n'+INICIO.AssasinX+'\n'+INICIO.Caballero2X +'\n'+ INICIO.Mago2X+'\n'+PositionMap.X+'\n'+PositionMap.Y+'\n'+ EnergiaConstruccion.Atacado+'\n'+INICIO.TradeMejora+'\n'+INICIO.Tuto +'\n'+ INICIO.X1+'\n'+ INICIO.TradeON+'\n'+ INICIO.Abandonos+'\n'+INICIO.Balistica+'\n'+INICIO.NAlm+'\n'+INICIO.TORRE1+'\n'+INICIO.TORRE2 +'\n'+INICIO.TORRE3+'\n'+INICIO.TOWER +'\n'+INICIO.Abandonos2+'\n'+ INICIO.MiPlayerON+'\n'+INICIO.Puntos +'\n'+INICIO.FLAG+'\n'+INICIO.Magic+'\n'+INICIO.GuerreroX+'\n'+INICIO.BARRACAS +'\n'+INICIO.TORRE4+'\n'+String.Empty+'\n'+INICIO.TERRENO+'\n'+INICIO.ReseteoPuntos+'\n'+INICIO.Cannon1+'\n'+INICIO.Cannon2+'\n'+INICIO.Cannon3 +'\n'+INICIO.Cannon4+'\n'+INICIO.HorseX +'\n'+INICIO.Horse+'\n'+ INICIO.CAPILLA+'\n'+INICIO.Titan +'\n'+INICIO.TitanSelect );
		}
	
	
	public  void  Load (){
		// Reads back the file that Save writes for this player; the filler lines, the blank message
		// line and the three fields that make up the file's name are not read.
		path = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG + "}&";
		// The name uses the current Puntos. If the score has changed since the last save, a
		// different file is looked up and the read throws.
		string[] FileTxt = File.ReadAllLines (Ruta+path);
		// NIVEL is parsed as a float and every other field as an int. A line that does not parse
		// throws, and the fields assigned before it keep their new values.
		INICIO.NIVEL = float.Parse (FileTxt[35]);
		INICIO.Gold = int.Parse (FileTxt[36]);
		INICIO.Wood = int.Parse (FileTxt[37]);
		INICIO.Iron = int.Parse (FileTxt[38]);
		INICIO.Baya = int.Parse (FileTxt[39]);
		INICIO.Population = int.Parse (FileTxt[40]);
		INICIO.Sword = int.Parse (FileTxt[41]);
		INICIO.Arrow = int.Parse (FileTxt[42]);
		INICIO.Shield = int.Parse (FileTxt[43]);
		INICIO.Arqueros = int.Parse (FileTxt[44]);
		INICIO.Mago1 = int.Parse (FileTxt[45]);
		INICIO.Mago2 = int.Parse (FileTxt[46]);
		INICIO.Guerreros = int.Parse (FileTxt[47]);
		INICIO.Pikeros = int.Parse (FileTxt[48]);
		INICIO.Assasin = int.Parse (FileTxt[49]);
		INICIO.Caballero = int.Parse (FileTxt[50]);
		INICIO.Caballero2 = int.Parse (FileTxt[51]);
		INICIO.Catapulta = int.Parse (FileTxt[52]);
		INICIO.Cannon = int.Parse (FileTxt[53]);
		INICIO.Minero = int.Parse (FileTxt[54]);
		INICIO.Carpintero = int.Parse (FileTxt[55]);
		INICIO.Recolector = int.Parse (FileTxt[56]);
		INICIO.AlmacenGeneral = int.Parse (FileTxt[57]);
		INICIO.CENTROCIUDAD = int.Parse (FileTxt[58]);
		INICIO.ALMACEN = int.Parse (FileTxt[59]);
		INICIO.HERRERO = int.Parse (FileTxt[60]);
		INICIO.CARPINTERO = int.Parse (FileTxt[61]);
		INICIO.Archery = int.Parse (FileTxt[62]);
		INICIO.Pikeman = int.Parse (FileTxt[63]);
		INICIO.Wizar = int.Parse (FileTxt[64]);
		INICIO.CaballeroX = int.Parse (FileTxt[65]);
		INICIO.CatapultaX = int.Parse (FileTxt[66]);
		INICIO.CannonX = int.Parse (FileTxt[67]);
		INICIO.AssasinX = int.Parse (FileTxt[68]);
		INICIO.Caballero2X = int.Parse (FileTxt[69]);
		INICIO.Mago2X = int.Parse (FileTxt[70]);
		// PositionMap and EnergiaConstruccion statics are restored here too, not only INICIO
		// fields.
		PositionMap.X = int.Parse (FileTxt[71]);
		PositionMap.Y = int.Parse (FileTxt[72]);
		EnergiaConstruccion.Atacado = int.Parse (FileTxt[73]);
		INICIO.TradeMejora = int.Parse (FileTxt[74]);
		INICIO.Tuto = int.Parse (FileTxt[75]);
		INICIO.X1 = int.Parse (FileTxt[76]);
		INICIO.TradeON = int.Parse (FileTxt[77]);
		INICIO.Abandonos = int.Parse (FileTxt[78]);
		INICIO.Balistica = int.Parse (FileTxt[79]);
		INICIO.NAlm = int.Parse (FileTxt[80]);
		INICIO.TORRE1 = int.Parse (FileTxt[81]);
		INICIO.TORRE2 = int.Parse (FileTxt[82]);
		INICIO.TORRE3 = int.Parse (FileTxt[83]);
		INICIO.TOWER = int.Parse (FileTxt[84]);
		INICIO.Abandonos2 = int.Parse (FileTxt[85]);
		// Indices 86 to 88 are skipped because they only repeat the file-name values.
		INICIO.Magic = int.Parse (FileTxt[89]);
		INICIO.GuerreroX = int.Parse (FileTxt[90]);
		INICIO.BARRACAS = int.Parse (FileTxt[91]);
		INICIO.TORRE4 = int.Parse (FileTxt[92]);
		// Index 93 holds the empty string and is skipped.
		INICIO.TERRENO = int.Parse (FileTxt[94]);
		INICIO.ReseteoPuntos = int.Parse (FileTxt[95]);
		INICIO.Cannon1 = int.Parse (FileTxt[96]);
		INICIO.Cannon2 = int.Parse (FileTxt[97]);
		INICIO.Cannon3 = int.Parse (FileTxt[98]);
		INICIO.Cannon4 = int.Parse (FileTxt[99]);
		INICIO.HorseX = int.Parse (FileTxt[100]);
		INICIO.Horse = int.Parse (FileTxt[101]);
		INICIO.CAPILLA = int.Parse (FileTxt[102]);
		INICIO.Titan = int.Parse (FileTxt[103]);
		INICIO.TitanSelect = int.Parse (FileTxt[104]);
	}

	public void Main (){
	}
}
