/*
 * Reads and writes single element values in the local user settings XML at xmlpath. Every call
 * loads the whole file, and the setter saves it back, so each call sees what is currently on disk.
 * Errors while loading, looking up or saving become "" or false instead of exceptions. Before
 * writing, the setter creates the file with only its root element if the file is missing.
 */
using System;
using System.IO;
using System.Xml;

namespace WriteSysUtil
{
    //读写本地用户设置 UserData.xml：<localUser><ipService>..</ipService><usr><username>..</username></usr></localUser>
    public static class ReadUserData
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory.
        /// </summary>
        public static string xmlpath = WriteEnum.UserXmlName;

        /// <summary>
        /// 修改节点值：parentNodePath 下名为 elementName 的子节点，没有则建
        /// </summary>
        public static bool SetXmlElementValue(string parentNodePath, string elementName, string value)
        {
            // Runs outside the try, so a failure to create the file is thrown to the caller
            // instead of returning false.
            IsXml();
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, DTDs or external entities named in the file are not fetched.
                document.XmlResolver = null;
                document.Load(xmlpath);
                XmlNode parent = document;
                // Walks the path one step at a time under the previous node, creating any step
                // that is absent. For example, "localUser/usr" with "username" visits localUser,
                // then usr, then username.
                foreach (string name in (parentNodePath + "/" + elementName).Split('/'))
                {
                    XmlNode node = parent.SelectSingleNode(name);
                    if (node == null)
                    {
                        // A new element is appended at the end of its parent. A step that names an
                        // existing element reuses the first match.
                        node = parent.AppendChild(document.CreateElement(name));
                    }
                    parent = node;
                }
                parent.InnerText = value;
                // XmlDocument.Save rewrites the entire file.
                document.Save(xmlpath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取节点值，没有该文件或节点时返回空串
        /// </summary>
        public static string GetXmlElementValue(string parentNodePath, string elementName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(xmlpath);
                XmlNode node = document.SelectSingleNode(parentNodePath + "/" + elementName);
                // Only the first matching node counts. A missing file, bad XML or an invalid path
                // also yield "" through the catch.
                return node == null ? "" : node.InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 如果没有该文件则新建
        /// </summary>
        static void IsXml()
        {
            if (!File.Exists(xmlpath))
            {
                // The new file holds only the header and an empty root element; the setter then
                // adds the path beneath it.
                File.WriteAllText(xmlpath, WriteEnum.xmlHead + "\r\n<" + WriteEnum.UserXmlNode + ">\r\n</" + WriteEnum.UserXmlNode + ">\r\n");
            }
        }
    }
}
