/*
 * Loads menu texts for one language from an XML TextAsset into a dictionary keyed by each menu's
 * key attribute. Awake calls LoadTexts, which clears the dictionary and stores "Spanish" in
 * PlayerPrefs when no language is saved. It then walks every language element and passes the menus
 * element of the matching language to ReadMenuTexts, which builds one XMLMenuInfo per menu. Awake
 * finally logs five expected keys, and any key absent from the XML throws KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

namespace PG_XML
{
    public class XMLMenuInfo
    {
        public string NameMenu { get; set; }
        public string DescriptionMenu { get; set; }
        public List<string> ButtonsMenu { get; set; }

        public XMLMenuInfo(string name, string description, List<string> buttons)
        {
            NameMenu = name;
            DescriptionMenu = description;
            ButtonsMenu = buttons;
        }

        public override string ToString()
        {
            // Each button is followed by a space, so buttons "Play" and "Exit" give "Play Exit "
            // with a trailing space.
            string buttons = "";
            foreach (var button in ButtonsMenu)
                buttons += button + " ";

            return "Nombre " + NameMenu + " Descripcion " + DescriptionMenu + " Botones " + buttons;
        }
    }

    public class XMLExample : MonoBehaviour
    {
        public TextAsset File_Dialogue;
        public Dictionary<string, XMLMenuInfo> MenusInfo;
        private void Awake()
        {
            LoadTexts();
            Debug.Log("MainMenu " + MenusInfo["MainMenu"].ToString());
            Debug.Log("Characters " + MenusInfo["Characters"].ToString());
            Debug.Log("InfoMenu " + MenusInfo["InfoMenu"].ToString());
            Debug.Log("HelpMenu " + MenusInfo["HelpMenu"].ToString());
            Debug.Log("CreditsMenu " + MenusInfo["CreditsMenu"].ToString());
        }

        public void LoadTexts()
        {
            // Because a new dictionary is made on each call, reloading never hits duplicate keys
            // left by an earlier load.
            MenusInfo = new Dictionary<string, XMLMenuInfo>();

            if (!PlayerPrefs.HasKey("Language"))
            {
                PlayerPrefs.SetString("Language", "Spanish");
            }

            GetInfoDialoguesLanguage();
        }

        /// <summary>
        /// Within a language, the break skips its menus only if the name child comes before menus.
        /// If two languages share the selected name, the second one's Add throws on its repeated
        /// keys.
        /// </summary>
        void GetInfoDialoguesLanguage()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the text is
            // parsed.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(File_Dialogue.text);

            // Recorremos las traducciones
            foreach (XmlNode elementInfo in xmlDocument.GetElementsByTagName("language"))
            {
                //Recorremos las propiedades de las traducciones
                foreach (XmlNode information in elementInfo.ChildNodes)
                {
                    //Si estamos en el lenguage seleccionado
                    if (information.Name == "name" && information.InnerText != PlayerPrefs.GetString("Language"))
                        break;

                    //Si estamos en las traducciones
                    if (information.Name == "menus")
                        ReadMenuTexts(information);
                }
            }
        }

        void ReadMenuTexts(XmlNode menus)
        {
            //Recorremos los menus
            foreach (XmlNode menu in menus.ChildNodes)
            {
                // Every child of menus must carry a key attribute. A missing one, or a comment
                // node, makes this lookup fail with a null reference.
                string key = menu.Attributes["key"].Value;
                // A menu without a name or description keeps an empty string, and if one appears
                // twice the last one wins.
                string name = "";
                string description = "";
                List<string> buttons = new List<string>();

                //Recorremos las frases
                foreach (XmlNode information in menu.ChildNodes)
                {
                    if (information.Name == "name")
                    {
                        name = information.InnerText;
                    }

                    if (information.Name == "description")
                    {
                        description = information.InnerText;
                    }

                    if(information.Name == "buttons")
                    {
                        // Every child of buttons is added as a button text, in document order,
                        // whatever its tag name is.
                        foreach (XmlNode button in information.ChildNodes)
                            buttons.Add(button.InnerText);
                    }
                }

                // Add throws ArgumentException if the same key appears twice in the loaded
                // language.
                MenusInfo.Add(key, new XMLMenuInfo(name, description, buttons));
            }
        }
    }

}
