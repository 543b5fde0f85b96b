using UnityEngine;
using System;
using System.Collections;
using System.IO;

/// <summary>
/// Saves the player's state to a file under persistentDataPath, once on start when there are points
/// and again whenever INI.SalvarName is raised.
/// </summary>
[System.Serializable]
public class PuntoCPlayer : MonoBehaviour
{
	// Utilizado para establecer los datos de nuestro player para guardar en el dispositivo 
	// del usuario.
	
	public string path;
    private string Ruta;
    public GameObject UPloader2; // Actualiza la data del player (llamado de menú)
  
	// Use this for initialization
	public IEnumerator Start () {

        // Ruta is still null during these waits, so a Save requested through INI.SalvarName in
        // this time would combine a null folder with the file name.
        yield return new WaitForSeconds (0.1f);
		// The trailing slash matters because Save joins Ruta and the file name with plain
		// concatenation, not Path.Combine.
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
			
		yield return new WaitForSeconds (0.1f);
		
		// VERIFICAMOS QUE PUNTUACION TENEMOS PARA ACTUALIZAR EL REGISTRO
						
		if (INICIO.Puntos > 0) {
			Save ();
			// Enabled only after the file is written, so it never runs before a save exists.
			UPloader2.SetActive(true);
		}
		
	}
	

	public void  Update (){
var  t= true;

		// Each flag is cleared before acting, so one request runs exactly once even if Save or
		// Load throws.
		if (object.Equals(INI.SalvarName, true)) {
			INI.SalvarName = false;
			Save ();
		}
		if (INI.CargarName == t ) {
			INI.CargarName = false;
			Load ();
		}

	}
	
	
	public void  Save (){
		
		if (!Directory.Exists (Ruta)) {
			Directory.CreateDirectory(Ruta);
		}

		// The file name carries player, score and FLAG, so a change in any of them creates a new
		// file instead of overwriting the old one, e.g. "{P1@250$3}&".
		path = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG + "}&";

		//---GUARDADO TOTALLLLLLLLLLLLL		
		File.WriteAllText(Ruta+path, '\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.a[UnityEngine.Random.Range(0,38)]+'\n'+INICIO.NIVEL+'\n'+INICIO.Gold+'\n'+ INICIO.Wood+'\n'+INICIO.Iron+'\n'+INICIO.Baya+'\n'+ INICIO.Population+'\n'+ INICIO.Sword+'\n'+INICIO.Arrow+'\n'+ INICIO.Shield+'\n'+ INICIO.Arqueros+'\n'+INICIO.Mago1+'\n'+INICIO.Mago2 +'\n'+INICIO.Guerreros+'\n' +INICIO.Pikeros+'\n'+ INICIO.Assasin+'\n'+INICIO.Caballero+'\n'+ INICIO.Caballero2+'\n'+INICIO.Catapulta+'\n'+INICIO.Cannon+'\n'+INICIO.Minero+'\n'+ INICIO.Carpintero+'\n'+INICIO.Recolector+'\n'+INICIO.AlmacenGeneral+'\n'+INICIO.CENTROCIUDAD+'\n'+INICIO.ALMACEN+'\n'+INICIO.HERRERO+'\n'+INICIO.CARPINTERO+'\n'+ INICIO.Archery+'\n'+INICIO.Pikeman+'\n'+INICIO.Wizar+'\n'+INICIO.CaballeroX+'\n'+INICIO.CatapultaX+'\n'+INICIO.CannonX+'\n'+INICIO.AssasinX+'\n'+INICIO.Caballero2X +'\n'+ INICIO.Mago2X+'\n'+PositionMap.X+'\n'+PositionMap.Y+'\n'+ EnergiaConstruccion.Atacado+'\n'+INICIO.TradeMejora+'\n'+INICIO.Tuto +'\n'+ INICIO.X1+'\n'+ INICIO.TradeON+'\n'+ INICIO.Abandonos+'\n'+INICIO.Balistica+'\n'+INICIO.NAlm+'\n'+INICIO.TORRE1+'\n'+INICIO.TORRE2 +'\n'+INICIO.TORRE3+'\n'+INICIO.TOWER +'\n'+INICIO.Abandonos2+'\n'+ INICIO.MiPlayerON+'\n'+INICIO.Puntos +'\n'+INICIO.FLAG+'\n'+INICIO.Magic+'\n'+INICIO.GuerreroX+'\n'+INICIO.BARRACAS +'\n'+INICIO.TORRE4+'\n'+String.Empty+'\n'+INICIO.TERRENO+'\n'+INICIO.ReseteoPuntos+'\n'+INICIO.Cannon1+'\n'+INICIO.Cannon2+'\n'+INICIO.Cannon3 +'\n'+INICIO.Cannon4+'\n'+INICIO.HorseX +'\n'+INICIO.Horse+'\n'+ INICIO.CAPILLA+'\n'+INICIO.Titan +'\n'+INICIO.TitanSelect );
		}
	
	
	public  void  Load (){
	}

	public void Main (){
	}
}
