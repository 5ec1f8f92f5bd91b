/*
 * Turns strings into lowercase hex text of their MD5 hash in two formats, and lists the MAC
 * addresses of network adapters found through WMI. Both hash methods encode their input with the
 * system's default ANSI code page, so the same text can hash differently on machines with
 * different code pages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace WriteSysEntity.DBManager
{
    /// <summary>
    /// 对字符串进行MD5加密
    /// </summary>
    public class PassWordToMd5
    {
        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="strPwd">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string GetPassWord(string strPwd)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] data = System.Text.Encoding.Default.GetBytes(strPwd);
            byte[] result = md5.ComputeHash(data);
            md5.Clear();

            string ret = String.Empty;
            for (int i = 0; i < result.Length - 1; i++)
            {
                // ToString("x") drops a leading zero, so PadLeft restores two digits per byte; for
                // example, byte 0x0A gives "a" and then "0a".
                ret += result[i].ToString("x").PadLeft(2, '0');
            }
            // Removes the first three characters, so this output is not the same string that
            // Yx_getEncryptMD returns for the same input.
            return ret.Substring(3);
        }

        /// <summary>
        /// 密码加密
        /// </summary>
        /// <param name="strmd"></param>
        /// <returns></returns>
        public static string Yx_getEncryptMD(string strmd)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] data = System.Text.Encoding.Default.GetBytes(strmd);
            byte[] result = md5.ComputeHash(data);
            md5.Clear();
            string ret = String.Empty;
            for (int i = 0; i < result.Length - 1; i++)
            {
                ret += result[i].ToString("x2");///x:表示十六进制。
            }
            return ret;
        }

        /// <summary>
        /// 取Mac地址
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMacAddress()
        {
            string strMac = string.Empty;
            List<string> strMacList = new List<string>();
            try
            {
                // Create a ManagementObjectSearcher object
                ManagementObjectSearcher searcher =
                new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");// WMI 查询语言
             
                // Get the collection of objects  
                ManagementObjectCollection queryCollection = searcher.Get();
                // Enumerate the collection.
                foreach (ManagementObject mo in queryCollection)
                {
                    // IPEnabled is a boolean whose ToString gives "True", so only adapters with IP
                    // enabled are kept.
                    if (mo["IPEnabled"].ToString() == "True")
                    {
                        strMac = mo["MacAddress"].ToString();

                        if (strMac.Trim() != "")
                        {
                            strMacList.Add(strMac);
                        }
                        
                    }
                }
            }
            catch (Exception)
            {
            }
            // Errors from the WMI query are swallowed, so the list may be empty or hold only the
            // adapters read before the failure.
            return strMacList;
        }
    }
}
