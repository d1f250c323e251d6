// Hace la parte del motor en una escena con los cuatro scripts: rellena los campos del
// inspector, envía Awake y después Start a cada componente. Se ejecuta desde la raíz del
// repositorio, así que dataPath es ./Assets.
using UnityEngine;
using UnityEngine.UI;
using PG_JSON;
using PG_Resources;
using PG_XML;

XMLExample xmlExample = new XMLExample();
xmlExample.File_Dialogue = Resources.Load<TextAsset>("Dialogues");
ResourcesExample resourcesExample = new ResourcesExample();
resourcesExample.TestImage = new Image();

MonoBehaviour[] scene = { xmlExample, new JSONExample(), resourcesExample, new StreamingAssetsExample() };
foreach (MonoBehaviour component in scene)
    component.SendMessage("Awake");
foreach (MonoBehaviour component in scene)
    component.SendMessage("Start");

// En lugar de la pantalla, el nombre del sprite que muestra TestImage
System.Console.WriteLine("TestImage " + resourcesExample.TestImage.sprite.name);
