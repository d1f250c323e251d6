using System.IO;
using UnityEngine;
using PG_JSON;

namespace PG_Resources
{
    public class StreamingAssetsExample : MonoBehaviour
    {
        [Header("Path")]
        public string FilePath = "/StreamingAssets/";
        public string FileName = "report.txt";
        void Start()
        {
            /*
                En Unity estos ficheros se guardan de dos maneras
                    - Carpeta Resources
                       - Solo son accesibles en Unity
                       - Nos sirven como recursos para utilizar en nuestro juego
                       - Si están en formato json Unity los transforma automaticamente en TextAsset
                    - Carpeta StreamingAssets
                       - Son accesibles por otras aplicaciones externas
                       - Son recursos que vamos a utilizar en juego
                       - No se transforman en TextAsset
                       - Si nuestro juego lleva ficheros de datos en vez de hacer que el diseñador ejecute el juego para cambiar datos puede cambiarlos en estos ficheros                    
            */

            JSONGameInfo gameInfo = new JSONGameInfo();
            gameInfo.Level = 1;
            gameInfo.TimeLevel = 47.5f;
            gameInfo.PlayerName = "Sam";

            // FilePath must begin and end with a slash, because the three parts are joined with no
            // separator. In the editor, dataPath is the Assets folder.
            string path = Application.dataPath + FilePath + FileName;

            // WriteAllText replaces any earlier report, and the appends after it add lines in
            // order. The target folder must already exist, or the write throws.
            File.WriteAllText(path, "Reporte \n\n");
            File.AppendAllText(path, "Level " + gameInfo.Level + "\n");
            // The float is turned into text with the current culture, so 47.5 may be written as
            // 47,5.
            File.AppendAllText(path, "TimeLevel " + gameInfo.TimeLevel + "\n");
            File.AppendAllText(path, "PlayerName " + gameInfo.PlayerName + "\n");
        }
    }
}
