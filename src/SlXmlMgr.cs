using System.Collections.Generic;
using System.Xml;
using UnityEngine;


/// <summary>
/// Reads the XML text tables under Resources, each once, and gives an entry's text in one language.
/// </summary>
public class SlXmlMgr {

	public static readonly SlXmlMgr Instance = new SlXmlMgr();

	Dictionary<string, XmlDocument> _tables = new Dictionary<string, XmlDocument>();

	public string GetString(string table, string language, int id)
	{
		XmlDocument doc;
		if(!_tables.TryGetValue(table, out doc))
		{
			doc = new XmlDocument();
			doc.LoadXml(((TextAsset)Resources.Load(table)).text);
			_tables[table] = doc;
		}
		return ((XmlElement)doc.SelectSingleNode("/*/*[@id='" + id + "']")).GetAttribute(language);
	}
}
