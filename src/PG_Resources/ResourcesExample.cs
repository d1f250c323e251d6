using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PG_Resources
{
    public class ResourcesExample : MonoBehaviour
    {
        public Image TestImage;
        /// <summary>
        /// Paths are relative to a Resources folder and omit the file extension. Load returns null
        /// when nothing matches, so a missing gameInfo makes the .text read below throw.
        /// </summary>
        void Start()
        {
            //Carga un recurso Icon
            TestImage.sprite = Resources.Load<Sprite>("Icon");

            //Carga una lista de sprites Monsters
            List<Sprite> MonsterList = new List<Sprite>(Resources.LoadAll<Sprite>("Monsters"));

            //Carga un fichero de texto gameInfo
            Debug.Log(Resources.Load<TextAsset>("gameInfo").text);

            //Si se añaden nuevos recursos se llaman AssetDataBase.Refresh() para que Unity los detecte
        }
    }
}
