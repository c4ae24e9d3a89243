/*
 * Keeps the device settings in config.xml beside the executable, with one child element per key
 * under a root element. loadFromFile reads thirteen values and asks the server at apiurl for this
 * device's record. When the reply has code 1, it takes seven values from the server and rewrites
 * the file through saveToFile before returning all thirteen. saveToFile builds a fresh document
 * from a dictionary in a fixed element order and replaces the file, and readXmlNode and
 * addTextNode are the element helpers the two paths use.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using TTSService;

namespace QueuingManager.common
{
    public class Config
    {
        /// <summary>
        /// Both loading and saving use this one file next to the executable.
        /// </summary>
        static string filePath = Application.StartupPath + "\\config.xml";

        private static string readXmlNode(XmlElement node, string name)
        {
            try
            {
                // GetElementsByTagName searches all descendants and the first match wins. With no
                // match the indexer gives null and reading InnerText throws, which the catch turns
                // into null.
                return node.GetElementsByTagName(name)[0].InnerText;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Appends the element at the end, so the order of saveToFile's calls fixes the element
        /// order in the file.
        /// </summary>
        private static void addTextNode(XmlDocument XMLDom, XmlElement node, string name, string text)
        {
            XmlElement newElm = XMLDom.CreateElement(name);
            newElm.InnerText = text;
            node.AppendChild(newElm);
        }

        /// <summary>
        /// Unlike addTextNode it returns the new element so children can be added under it.
        /// </summary>
        private static XmlElement addNode(XmlDocument XMLDom, XmlElement node, string name)
        {
            XmlElement newElm = XMLDom.CreateElement(name);
            node.AppendChild(newElm);
            return newElm;
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be read. Otherwise all thirteen keys are
        /// present, though a value is null if its element is missing from the file. A failed web
        /// request or a missing response key leaves the values from the file in place; a failed save
        /// still returns the refreshed values.
        /// </summary>
        public static Dictionary<string, object> loadFromFile()
        {
            try
            {
                // Without a file no request is made and nothing is written.
                if (File.Exists(filePath))
                {
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    XmlDocument XMLDom = new XmlDocument();
                    XMLDom.Load(filePath);
                    XmlElement rootElm = XMLDom.DocumentElement;
                    string apiurl = readXmlNode(rootElm, "apiurl");
                    string deviceid = readXmlNode(rootElm, "deviceid");
                    string devicename = readXmlNode(rootElm, "devicename");
                    string servicecenterid = readXmlNode(rootElm, "servicecenterid");
                    string servicecentername = readXmlNode(rootElm, "servicecentername");
                    string floorid = readXmlNode(rootElm, "floorid");
                    string floorname = readXmlNode(rootElm, "floorname");
                    string areaids = readXmlNode(rootElm, "areaids");
                    string areaidsname = readXmlNode(rootElm, "areaidsname");
                    string speechtemplate = readXmlNode(rootElm, "speechtemplate");
                    string leddefaulttext = readXmlNode(rootElm, "leddefaulttext");
                    string ledsuspendtext = readXmlNode(rootElm, "ledsuspendtext");
                    string ledstoptext = readXmlNode(rootElm, "ledstoptext");
                    // Plain concatenation, so apiurl must end with a separator: apiurl "A/" and
                    // deviceid "7" give "A/Device/getById?id=7". A null apiurl adds nothing,
                    // giving "Device/getById?id=7".
                    string url = apiurl + "Device/getById?id=" + deviceid;
                    try
                    {
                        HttpRequestUtils httpRequest = new HttpRequestUtils();
                        Dictionary<string, object> getFunctionDic = httpRequest.GetFunction(url);
                        // Only code 1 takes the server values. Any other code keeps the values from
                        // the file, and so does a failed request or a missing "code" key.
                        if (Convert.ToInt16(getFunctionDic["code"]) == 1)
                        {
                            // A missing "data" key or a null value throws here and ends in the
                            // inner catch; an empty string skips the update.
                            string datastr = getFunctionDic["data"].ToString();
                            if (datastr != "")
                            {
                                // A JSON null body deserializes to null, which the next check
                                // skips; text that is not a JSON object throws into the inner
                                // catch.
                                Dictionary<string, object> datadic =
                                    Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(datastr);

                                if (datadic != null)
                                {
                                    // Every key read below must be in the response. A missing key or a
                                    // null value throws: the file is not written, and that key and those
                                    // after it keep their values from the file. apiurl, deviceid,
                                    // speechtemplate and the LED texts always come from the file.
                                    devicename = datadic["devicename"].ToString();
                                    servicecenterid = datadic["servicecenterid"].ToString();
                                    servicecentername = datadic["servicecentername"].ToString();
                                    floorid = datadic["floorid"].ToString();
                                    floorname = datadic["floorname"].ToString();
                                    // The response names these two centerareaids and floorarea;
                                    // they are stored under the file's names areaids and
                                    // areaidsname.
                                    areaids = datadic["centerareaids"].ToString();
                                    areaidsname = datadic["floorarea"].ToString();
                                    // The save dictionary uses the same thirteen names readXmlNode
                                    // reads, so the next load finds every value it wrote.
                                    Dictionary<string, object> save = new Dictionary<string, object>();
                                    save["servicecenterid"] = servicecenterid;
                                    save["servicecentername"] = servicecentername;
                                    save["floorid"] = floorid;
                                    save["floorname"] = floorname;
                                    save["areaids"] = areaids;
                                    save["areaidsname"] = areaidsname;
                                    save["deviceid"] = deviceid;
                                    save["devicename"] = devicename;
                                    save["apiurl"] = apiurl;
                                    save["speechtemplate"] = speechtemplate;
                                    save["leddefaulttext"] = leddefaulttext;
                                    save["ledsuspendtext"] = ledsuspendtext;
                                    save["ledstoptext"] = ledstoptext;
                                    // saveToFile throws on any null value here, as when an element
                                    // such as speechtemplate or deviceid was missing from the
                                    // file, and the refresh is then not written.
                                    saveToFile(save);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The settings could not be refreshed or saved; the file is left as it was.
                    }
                    // Keys are fixed and distinct, so Add cannot throw; a value may be null when
                    // its element was missing.
                    dict.Add("apiurl", apiurl);
                    dict.Add("deviceid", deviceid);
                    dict.Add("devicename", devicename);
                    dict.Add("servicecenterid", servicecenterid);
                    dict.Add("servicecentername", servicecentername);
                    dict.Add("floorid", floorid);
                    dict.Add("floorname", floorname);
                    dict.Add("areaids", areaids);
                    dict.Add("areaidsname", areaidsname);
                    dict.Add("speechtemplate", speechtemplate);
                    dict.Add("leddefaulttext", leddefaulttext);
                    dict.Add("ledsuspendtext", ledsuspendtext);
                    dict.Add("ledstoptext", ledstoptext);

                    return dict;
                }
                return null;
            }
            catch
            {
                // Any other failure, such as a malformed file that Load rejects, also yields null,
                // so callers cannot tell it from a missing file.
                return null;
            }
        }

        public static void saveToFile(Dictionary<string, object> dict)
        {
            XmlDocument XMLDom = new XmlDocument();

            // Starting from an empty root means the write replaces the whole file, dropping any
            // element not among the thirteen below.
            XMLDom.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root></root>");
            XmlElement rootNode = XMLDom.DocumentElement;
            // An absent key is written as an empty element, which a later load reads back as an
            // empty string rather than null. A key present with a null value throws
            // NullReferenceException.
            addTextNode(XMLDom, rootNode, "apiurl", dict.ContainsKey("apiurl") ? dict["apiurl"].ToString() : "");
            addTextNode(XMLDom, rootNode, "servicecenterid", dict.ContainsKey("servicecenterid") ? dict["servicecenterid"].ToString() : "");
            addTextNode(XMLDom, rootNode, "servicecentername", dict.ContainsKey("servicecentername") ? dict["servicecentername"].ToString() : "");
            addTextNode(XMLDom, rootNode, "floorid", dict.ContainsKey("floorid") ? dict["floorid"].ToString() : "");
            addTextNode(XMLDom, rootNode, "floorname", dict.ContainsKey("floorname") ? dict["floorname"].ToString() : "");
            addTextNode(XMLDom, rootNode, "areaids", dict.ContainsKey("areaids") ? dict["areaids"].ToString() : "");
            addTextNode(XMLDom, rootNode, "areaidsname", dict.ContainsKey("areaidsname") ? dict["areaidsname"].ToString() : "");
            addTextNode(XMLDom, rootNode, "deviceid", dict.ContainsKey("deviceid") ? dict["deviceid"].ToString() : "");
            addTextNode(XMLDom, rootNode, "devicename", dict.ContainsKey("devicename") ? dict["devicename"].ToString() : "");
            addTextNode(XMLDom, rootNode, "speechtemplate", dict.ContainsKey("speechtemplate") ? dict["speechtemplate"].ToString() : "");
            addTextNode(XMLDom, rootNode, "leddefaulttext", dict.ContainsKey("leddefaulttext") ? dict["leddefaulttext"].ToString() : "");
            addTextNode(XMLDom, rootNode, "ledsuspendtext", dict.ContainsKey("ledsuspendtext") ? dict["ledsuspendtext"].ToString() : "");
            addTextNode(XMLDom, rootNode, "ledstoptext", dict.ContainsKey("ledstoptext") ? dict["ledstoptext"].ToString() : "");
            // Save overwrites the file, and any write error reaches the caller.
            XMLDom.Save(filePath);
        }
    }
}
