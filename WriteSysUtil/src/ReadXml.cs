/*
 * Stores and looks up a path for each id in a small local XML file whose root element is localStu.
 * SetXmlElementValue makes sure the file exists, updates matching children or appends a new stu
 * child, then saves; GetXmlElementValue only reads. Both catch every exception and signal failure
 * through their return value.
 */
using System;
using System.Windows;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace WriteSysUtil
{
    //读写xml
    public static class ReadXml
    {
        /// <summary>
        /// This name is resolved against the current directory. IsXml checks the literal
        /// LocalCoures.xml instead, so the two match only while this field keeps its value.
        /// </summary>
        public static string xmlpath = "LocalCoures.xml";



        /// <summary>
        /// 修改xml value  
        /// </summary>
        /// <param name="parentNodePath">父节点路径</param>
        /// <param name="stuid">学号/作文Id</param>
        /// <param name="newPath">要更改的文件路径</param>
        public static bool SetXmlElementValue(string parentNodePath, string stuid, string newPath)
        {
            bool state = false;
            bool isExition = false;
            IsXml();

            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(xmlpath);
                // If parentNodePath matches nothing, this line throws, so the method returns false
                // and saves nothing.
                XmlNodeList nodeList = document.SelectSingleNode(parentNodePath).ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        // Every match is updated, so duplicate ids all get newPath; a match that
                        // lacks a path attribute throws, and then nothing is saved.
                        if (node.Attributes["id"] != null)
                        {
                            if (node.Attributes["id"].Value == stuid)
                            {
                                node.Attributes["path"].Value = newPath;
                                isExition = true;
                            }
                        }

                    }
                }
                if (!isExition)
                {
                    // New children always go under localStu, whatever parentNodePath was: given
                    // <localStu><stu id='7' path='a'/></localStu>, id '8' appends a stu with path
                    // newPath, while id '7' only replaces 'a'.
                    XmlNode parentnode = document.SelectSingleNode("localStu");
                    XmlElement er = document.CreateElement("stu");
                    er.SetAttribute("id", stuid);  //新建节点名称
                    er.SetAttribute("path", newPath);
                    parentnode.AppendChild(er);
                }
                document.Save(xmlpath);
                state = true;
            }
            catch (Exception)
            {
                return false;
            }
            return state;
        }

        /// <summary>
        /// 读取路径
        /// </summary>
        public static string GetXmlElementValue(string parentNodePath, string stuid)
        {
            // This method skips IsXml, so a missing file ends in the catch; a missing file, an
            // unknown id and a bad path all return an empty string.
            string returnvalue = string.Empty;
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(xmlpath);
                XmlNodeList nodeList = document.SelectSingleNode(parentNodePath).ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        if (node.Attributes["id"] != null)
                        {
                            // Later matches overwrite earlier ones, so duplicate ids return the
                            // last match's path.
                            if (node.Attributes["id"].Value == stuid)
                            {
                                returnvalue = node.Attributes["path"].Value;
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
            return returnvalue;

        }



        /// <summary>
        /// 如果没有该文件则新建
        /// </summary>
        static void IsXml()
        {
            string filename = "LocalCoures.xml";
            if (!File.Exists(filename))
            {
                StreamWriter sr = new StreamWriter(filename);
                sr.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                sr.WriteLine("<localStu>");
                sr.WriteLine("</localStu>");
                sr.Close();
            }

        }
    }
}
