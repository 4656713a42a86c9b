/*
 * Reads server address lists from files, filling either the main list or the standby list. Each
 * file holds one BinaryReader length-prefixed string, which is transformed character by character,
 * stripped of line breaks and split on semicolons. Loading appends without clearing.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace PreventAttack
{
    public class LoadFile
    {
        public void LoadFileIp (string filePath)
        {
            try
            {
                // Empty pieces are skipped, so "a;b;" adds two entries. Any failure is swallowed
                // and adds nothing.
                string[] ipConfig = ReadFile(filePath).Split(new char[] { ';' });
                foreach (string item in ipConfig)
                {
                    if (!string.IsNullOrEmpty(item)) serverList.Add(item);
                }
            }
            catch (Exception) { }
        }

        public void LoadStandbyFileIp (string filePath)
        {
            try
            {
                string[] ipConfig = ReadFile(filePath).Split(new char[] { ';' });
                foreach (string item in ipConfig)
                {
                    if (!string.IsNullOrEmpty(item)) standbyServerList.Add(item);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 读取配置文件中内容
        /// </summary>
        /// <param name="fileName">文件名称</param>
        private string ReadFile(string fileName)
        {
            string str = "";
            FileInfo f = new FileInfo(fileName);
            // A missing file, or any failure while reading or transforming it, leaves str empty.
            if ((f.Exists))
            {
                FileStream fs = null;
                BinaryReader r = null;
                try
                {
                    fs = new FileStream(fileName, FileMode.Open);
                    r = new BinaryReader(fs);
                    // Only the first string is read, as a 7-bit length prefix followed by UTF-8
                    // bytes.
                    str = Deciphering(r.ReadString());
                }
                catch (Exception) { }
                finally
                {
                    if (r != null)
                    {
                        r.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

            }
            if (str.Contains("\r"))
            {
                str = str.Replace("\r", "");
            }
            if (str.Contains("\n"))
            {
                str = str.Replace("\n", "");
            }
            return str;
        }

        /// <summary>
        /// 解密
        /// </summary>
        private string Deciphering(string strText)
        {
            string res = "";
            for (int i = 0; i < strText.Length; i++)
            {
                // Each character code is lowered by 12 and raised by twice its index.
                res += (char)((strText[i] - 12) + (i * 2));
            }
            return res;
        }

        /// <summary>
        /// ChooseLine removes entries from these lists as addresses fail.
        /// </summary>
        public List<string> serverList = new List<string>();
        public List<string> standbyServerList = new List<string>();
    }
}
