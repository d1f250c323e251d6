/*
 * Runs each example script the way the engine would, through SendMessage on Awake or Start,
 * against a private copy of the built Assets folder. It then checks the files the scripts write,
 * the sprite they assign and the text they log. The constructor points the static
 * Application.dataPath at a new temporary folder and redirects Console.Out so Debug.Log output
 * lands in the log buffer. Dispose restores the console and deletes that folder.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using PG_JSON;
using PG_Resources;
using PG_XML;

// El estado del motor es estático: los tests se ejecutan de uno en uno
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PG_Tests
{
    /// <summary>
    /// Each test runs the scripts on a copy of the Assets folder in a temporary folder, and reads
    /// what Debug.Log writes.
    /// </summary>
    public class ScriptTests : IDisposable
    {
        readonly StringWriter log = new StringWriter();
        readonly TextWriter console = Console.Out;

        public ScriptTests()
        {
            // A random parent folder keeps each test's copy apart; Dispose deletes that parent,
            // which removes Assets with it.
            Application.dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Assets");
            Copy(Path.Combine(AppContext.BaseDirectory, "Assets"), Application.dataPath);
            // The assertions expect 47.5 with a dot, which a locale using a decimal comma would
            // change in the logs and the report.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The console field is initialised before this body runs, so it holds the real output
            // that Dispose puts back.
            Console.SetOut(log);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            Directory.Delete(Path.GetDirectoryName(Application.dataPath), true);
        }

        /// <summary>
        /// Recursive copy; File.Copy without overwrite throws on an existing file, which cannot
        /// happen in the new target folder.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        [Fact]
        public void JSONExampleWritesGameInfoAndReadsItBack()
        {
            string file = Path.Combine(Application.dataPath, "Resources", "gameInfo.json");
            // Seeding the file with different values shows that Start overwrites gameInfo.json
            // rather than keeping its old contents.
            File.WriteAllText(file, "{\"Level\":2,\"TimeLevel\":3,\"PlayerName\":\"Old\"}");

            new JSONExample().SendMessage("Start");

            Assert.Equal("{\"Level\":1,\"TimeLevel\":47.5,\"PlayerName\":\"Sam\"}", File.ReadAllText(file));
            Assert.Contains("Level 1 TimeLevel 47.5 PlayerName Sam", log.ToString());
        }

        [Fact]
        public void ResourcesExampleShowsIconAndLogsGameInfo()
        {
            ResourcesExample resourcesExample = new ResourcesExample();
            resourcesExample.TestImage = new Image();

            resourcesExample.SendMessage("Start");

            Assert.Equal("Icon", resourcesExample.TestImage.sprite.name);
            Assert.Contains("{\"Level\":1,\"TimeLevel\":47.5,\"PlayerName\":\"Sam\"}", log.ToString());
        }

        [Fact]
        public void StreamingAssetsExampleReplacesTheReport()
        {
            StreamingAssetsExample streamingAssetsExample = new StreamingAssetsExample();

            // Running Start twice and expecting the report text only once means each run must
            // replace report.txt, not append to it.
            streamingAssetsExample.SendMessage("Start");
            streamingAssetsExample.SendMessage("Start");

            string report = File.ReadAllText(Path.Combine(Application.dataPath, "StreamingAssets", "report.txt"));
            Assert.Equal("Reporte \n\nLevel 1\nTimeLevel 47.5\nPlayerName Sam\n", report);
        }

        [Fact]
        public void XMLExampleLoadsTheMenusOfTheSavedLanguage()
        {
            XMLExample xmlExample = new XMLExample();
            xmlExample.File_Dialogue = Resources.Load<TextAsset>("Dialogues");

            xmlExample.SendMessage("Awake");

            Assert.Equal("Spanish", PlayerPrefs.GetString("Language"));
            Assert.Equal(5, xmlExample.MenusInfo.Count);
            Assert.Equal("Nombre Menú principal Descripcion Elige una opción Botones Jugar Opciones Salir ", xmlExample.MenusInfo["MainMenu"].ToString());

            PlayerPrefs.SetString("Language", "English");
            xmlExample.LoadTexts();

            Assert.Equal(5, xmlExample.MenusInfo.Count);
            Assert.Equal("Nombre Main menu Descripcion Choose an option Botones Play Options Quit ", xmlExample.MenusInfo["MainMenu"].ToString());

            xmlExample.File_Dialogue = new TextAsset
            {
                text = "<languages><language><name>Spanish</name><menus><menu key=\"Skipped\"><name>No</name></menu></menus></language>"
                    + "<language><name>English</name><menus><menu key=\"Bare\"><name>Only</name><buttons><button>Back</button></buttons></menu></menus></language></languages>"
            };
            xmlExample.LoadTexts();

            Assert.Equal(new[] { "Bare" }, xmlExample.MenusInfo.Keys);
            Assert.Equal("Nombre Only Descripcion  Botones Back ", xmlExample.MenusInfo["Bare"].ToString());
        }
    }
}
