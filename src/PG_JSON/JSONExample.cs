/*
 * Builds a sample game-info record in Start, turns it into JSON with Unity's JsonUtility and logs
 * it. It then writes it to Resources/gameInfo.json under the project data folder, reads that same
 * file back into a new instance and logs it through ToString.
 */
using UnityEngine;
using System.IO;

namespace PG_JSON
{
    public class JSONGameInfo
    {
        public int Level;
        public float TimeLevel;
        public string PlayerName;

        public override string ToString()
        {
            return "Level " + Level + " TimeLevel " + TimeLevel + " PlayerName " + PlayerName;
        }
    }

    public class JSONExample : MonoBehaviour
    {
        void Start()
        {
            JSONGameInfo gameInfo = new JSONGameInfo();
            gameInfo.Level = 1;
            gameInfo.TimeLevel = 47.5f;
            gameInfo.PlayerName = "Sam";

            string jsonInfo = JsonUtility.ToJson(gameInfo);

            Debug.Log(jsonInfo);

            File.WriteAllText(Application.dataPath + "/Resources/gameInfo.json", jsonInfo);
            
            // The read depends on the write just above; the round trip replaces gameInfo with a
            // freshly deserialized object.
            gameInfo = JsonUtility.FromJson<JSONGameInfo>(File.ReadAllText(Application.dataPath + "/Resources/gameInfo.json"));
            Debug.Log(gameInfo.ToString());
        }
    }
}
