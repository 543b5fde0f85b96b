using UnityEngine;

[System.Serializable]
public class ranload2 : MonoBehaviour {
    
    //---CARGAR PRIMER NIVEL AL SALIR DE GAME
    public void Rank() 
    {
        // Loads the scene named "1" by name, not by build index.
        Application.LoadLevel("1");
    }

    public void Main()
    {
    }
}
