/*
 * Awake parses the settings text as XML and copies the root's ratingpop and startbutton child
 * texts into static fields.
 */
using System.Xml;
using UnityEngine;

public class MTSReadXML : MonoBehaviour {
	public static string ratingpop;
	public static string startbutton;
	public TextAsset settingsfile;

	void Awake () {
		XmlDocument xml = new XmlDocument ();
		xml.LoadXml (settingsfile.text);
		ratingpop = xml.DocumentElement ["ratingpop"].InnerText;
		startbutton = xml.DocumentElement ["startbutton"].InnerText;
	}
}
