/*
 * Holds every translated UI string in memory and hands it out by text id in the language chosen by
 * `WbSystemSettings.setSystemLanguage`. `loadTexts` reads `language.xml` from the localisation
 * folder, so it must run after `initSystemSettings`. `WbTextData.initTextEntrys` then fills the
 * static `textEntrys` map, which goes from text id to language code to text. `getText` and the
 * label list both need `loadTexts` to have run first, because the collections are null until then.
 * Labels register themselves so that `updateLabels` can refresh them all after the language
 * changes.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;

public class WbTextManager {

    private const string LANGUAGE_FILENAME = "language.xml";

    public static string currentLanguage = "de";
    public static bool specialLanguage = false;

    /// <summary>
    /// Maps text id to a per-language map keyed by codes such as "de", "us" or "cn". Every entry
    /// holds all 18 codes.
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> textEntrys;
    public static List<WbUILabel> uiLabels;

    public static void loadTexts() {
        // Both collections are rebuilt on every load, so labels registered before a reload are
        // dropped.
        textEntrys = new Dictionary<string, Dictionary<string, string>>();
        uiLabels = new List<WbUILabel>();
        StreamReader streamReader;
        if(WbSystemSettings.wbPlatform.platformMain == WbPlatformMain.Android) {
            WWW www = new WWW(WbSystemSettings.getLocalisationPath() + LANGUAGE_FILENAME);
            // Android streaming assets can only be read through `WWW`, so this spins until the
            // download finishes or reports an error.
            while(!www.isDone && www.error == null) {}
            streamReader = new StreamReader(new MemoryStream(www.bytes));
        }
        else {
            streamReader = new StreamReader(WbSystemSettings.getLocalisationPath() + LANGUAGE_FILENAME);
        }
        XmlSerializer serializer = new XmlSerializer(typeof(WbTextData));
        WbTextData wbTextData = (WbTextData) serializer.Deserialize(streamReader);
        wbTextData.initTextEntrys();
        streamReader.Close();
    }

    /// <summary>
    /// `currentLanguage` must be one of the 18 codes stored per entry, or the inner lookup throws.
    /// A known id always returns text; an unknown id returns the id itself only when `returnId` is
    /// set.
    /// </summary>
    public static string getText(string textId, bool returnId = false) {
        if(textId == string.Empty || textId == null) {
            return string.Empty;
        }
        if(textEntrys.ContainsKey(textId)) {
            string text = textEntrys[textId][currentLanguage];
			text = text.Replace("#playerName#", WbPlayerManager.getPlayerName());
			// Entries store a line break as the two characters backslash and n, and this turns
			// them into a real newline.
			text = text.Replace("\\n", "\n");
			if(specialLanguage) {
                // Removes bracketed tags of 5 or 6 characters. For example, a 6-character colour
                // tag before "Hello" is cut so only "Hello" is left, but a 3-character tag like
                // "[-]" stays.
                Regex regex = new Regex(@"\[.{5,6}\]");		// using 5 or 6 digits in font brackets
                text = regex.Replace(text, string.Empty);
            }
            // A language element that was missing or blank in the XML ends up here, giving for
            // example "Missing de: menu_start".
            if(text.Equals(string.Empty)) {
                return "Missing " + currentLanguage + ": " + textId;
            }
            return text;
        }
        else {
            if(returnId) {
                return textId;
            }
            else {
                return "Error " + currentLanguage + ": " + textId;
            }
        }
    }

    public static bool containsText(string textId) {
        return textEntrys.ContainsKey(textId);
    }

    public static void addLabel(WbUILabel wbLabel) {
        uiLabels.Add(wbLabel);
    }

    public static void removeLabel(WbUILabel wbLabel) {
        if(uiLabels.Contains(wbLabel)) {
            uiLabels.Remove(wbLabel);
        }
    }

    /// <summary>
    /// `updateText` must not add or remove labels, since changing the list during this loop throws.
    /// </summary>
    public static void updateLabels() {
        foreach(WbUILabel wbLabel in uiLabels) {
            wbLabel.updateText();
        }
    }
}

[XmlRoot("text")]
public class WbTextData {
    [XmlElement("entry")]
    public List<WbTextDataEntrys> entrys;

    /// <summary>
    /// Writes into `WbTextManager.textEntrys`, which `loadTexts` must have created. Texts are
    /// trimmed, and a language element absent from the XML stays an empty string. Entries with an
    /// empty key are skipped, and when a key repeats, the first one wins and the later ones are
    /// only logged.
    /// </summary>
    public void initTextEntrys() {
        foreach(WbTextDataEntrys wbTextEntry in entrys) {
            if(wbTextEntry.key != string.Empty) {
                Dictionary<string, string> subDict = new Dictionary<string, string>();
                subDict.Add("en", wbTextEntry.en.Trim());
                subDict.Add("de", wbTextEntry.de.Trim());
                subDict.Add("us", wbTextEntry.us.Trim());
                subDict.Add("fr", wbTextEntry.fr.Trim());
                subDict.Add("es", wbTextEntry.es.Trim());
                subDict.Add("pt", wbTextEntry.pt.Trim());
                subDict.Add("cn", wbTextEntry.cn.Trim());
                subDict.Add("ru", wbTextEntry.ru.Trim());
                subDict.Add("kr", wbTextEntry.kr.Trim());
                subDict.Add("it", wbTextEntry.it.Trim());
                subDict.Add("tr", wbTextEntry.tr.Trim());
                subDict.Add("nl", wbTextEntry.nl.Trim());
                subDict.Add("jp", wbTextEntry.jp.Trim());
                subDict.Add("th", wbTextEntry.th.Trim());
                subDict.Add("hi", wbTextEntry.hi.Trim());
                subDict.Add("bn", wbTextEntry.bn.Trim());
                subDict.Add("ar", wbTextEntry.ar.Trim());
                subDict.Add("he", wbTextEntry.he.Trim());
                if(!WbTextManager.textEntrys.ContainsKey(wbTextEntry.key)) {
                    WbTextManager.textEntrys.Add(wbTextEntry.key, subDict);                    
                }
                else {
                    Debug.LogError("Duplicate language entry: " + wbTextEntry.key + " already exists!");
                }
            }
        }
    }
}

/// <summary>
/// One `entry` element from the file. The key is an attribute, and each language is a child element
/// named after its field, such as `&lt;de&gt;`.
/// </summary>
public class WbTextDataEntrys {
    [XmlAttribute("key")]
    public string key = string.Empty;

    public string en = string.Empty;
    public string de = string.Empty;
    public string us = string.Empty;
    public string fr = string.Empty;
    public string es = string.Empty;
    public string pt = string.Empty;
    public string cn = string.Empty;
    public string ru = string.Empty;
    public string kr = string.Empty;
    public string it = string.Empty;
    public string tr = string.Empty;
    public string nl = string.Empty;
    public string jp = string.Empty;
    public string th = string.Empty;
    public string hi = string.Empty;
    public string bn = string.Empty;
    public string ar = string.Empty;
    public string he = string.Empty;
}
