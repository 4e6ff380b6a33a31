/*
 * Stores the server list as comma-separated "url - port" entries in Servers.txt beside the
 * executable, and turns it into ServerDetail objects. GetServers parses what GetTextStream reads,
 * UpdateServerList appends one entry, and UpdateServerSelected rebuilds the whole list through
 * GetServers and rewrites the file. The other members read and write appSettings keys, apply the
 * saved font to chat boxes, list files by extension and probe fonts and links. GetAppsettings and
 * UpdateSetting report a missing key with the string "NO KEY EXISTS FOR REQUEST", which
 * setFontsForTextChatAreas tests for.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using BraneRen.Settings_Classes;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

namespace BraneRen.Settings_Classes
{
    public class SettingsMethods
    {
        public string GetAppPath()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// Reads the server file and returns its entries. Because the text is trimmed and must hold
        /// non-whitespace before it is split, the array always has at least one element; a missing
        /// file throws from the StreamReader, since nothing here catches it.
        /// </summary>
        public string[] GetTextStream(string path)
        {
            string filepath = "";
            string text = "";

            // GetServers already passes a path ending in "/Servers.txt", so this check stops the
            // name being added a second time.
            if (path.Contains("/" + "Servers.txt") == false)
            {
                filepath = path + @"/" + "Servers.txt";
            }
            else
            {
                filepath = path;
            }

            using (StreamReader sr = new StreamReader(filepath))
            {
                text = sr.ReadToEnd();
                sr.Close();
                text = text.Trim();

            }
            if(String.IsNullOrWhiteSpace(text) == false)
            {
                // Commas separate entries, and each entry is trimmed of the newline written after
                // its comma. For example, "a - 6667,\r\nb - 6669" splits into "a - 6667" and
                // "b - 6669".
                string[] result = text.Split(',').Select(entry => entry.Trim()).ToArray();
                return result;
            }

            else
            {
                // Used when the file is empty or holds only whitespace; it is returned as is and
                // not written to the file.
                string[] result = { "irc.quakenet.org - 6667", "se.quakenet.org - 6667", "uk.quakenet.org - 6667", "us.quakenet.org - 6667", "irc.dal.net - 6667", "irc.efnet.org - 6667", "irc.efnet.pl - 6667", "irc.umich.edu - 6667", "irc.gamesurge.net - 6667", "irc.eu.gamesurge.net - 6667", "irc.us.gamesurge.net - 6667", "apophis.zanet.org.za - 6667", "irc.fef.net - 6667", "irc.deepirc.net - 6660", "irc.deepirc.net - 6669", "irc.cyberarmy.net - 6667" };
                return result;
            }


        }

        /// <summary>
        /// Builds one ServerDetail per entry, in file order. An entry with no dash splits into one
        /// part, so reading index 1 throws and the exception reaches the caller.
        /// </summary>
        public ServerDetails GetServers()
        {
            ServerDetails serverDetailsObj = new ServerDetails();

            string appPath = GetAppPath();
            if (appPath.Contains(@"/Servers.txt") == false)
            {
                appPath = appPath + @"/Servers.txt";
            }

            string[] txtServers = GetTextStream(appPath);
            if (txtServers.Any())
            {
                foreach (string txtResult in txtServers)
                {
                    // Split on the last dash, so a host may hold dashes. The spaces around it are
                    // kept: "irc.dal.net - 6667" gives "irc.dal.net " and " 6667".
                    string[] serverAndPort = Regex.Split(txtResult.Trim(), "-(?=[^-]*$)");

                    ServerDetail serverDetail = new ServerDetail();
                    // Both parts keep the spaces around the dash, for example "irc.dal.net " and "
                    // 6667"; UpdateServerSelected trims them only when writing.
                    serverDetail.serverUrl = serverAndPort[0];
                    serverDetail.serverPort = serverAndPort[1];
                    serverDetailsObj.Add(serverDetail);

                }
            }
            return serverDetailsObj;
        }


        /// <summary>
        /// Appends one "url - port" entry, after a comma and newline when the file already holds
        /// entries, leaving the existing text as it is. Returns false on any failure, including a
        /// missing file, since the file is read first.
        /// </summary>
        public bool UpdateServerList(string url, int port)
        {
            // Becomes true only after the write finishes, so returning true means the new text
            // reached the file.
            bool updateStatus = false;
            try
            {

                string appPath = System.Windows.Forms.Application.StartupPath;
                string sPath = appPath + @"/Servers.txt";
                string text = "";

                using (StreamReader sr = new StreamReader(sPath))
                {
                    text = sr.ReadToEnd();
                    sr.Close();
                }
                // The reader is closed before the writer opens, and the new StreamWriter empties
                // the file. The old text is therefore written again ahead of the new entry: "a -
                // 6667" plus url "b" and port 6669 gives "a - 6667," then a newline, then "b -
                // 6669".
                using (StreamWriter outputFile = new StreamWriter(sPath))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(text);
                    if (String.IsNullOrWhiteSpace(text) == false)
                    {
                        sb.Append(",");
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append(url);
                    sb.Append(" - " + port);

                    outputFile.Write(sb);
                    outputFile.Close();
                    updateStatus = true;
                }
            }
            catch
            {
                return false;
            }
            return updateStatus;
        }

        /// <summary>
        /// Replaces the first entry whose url matches without regard to case and whose port matches
        /// exactly, then writes the full list back. Both comparisons use the untrimmed parsed
        /// values, so the selected values must include any spaces stored there. With no match, the
        /// list is written back unchanged except for trimming. When the file was empty, the
        /// defaults from GetTextStream end up saved to it.
        /// </summary>
        public bool UpdateServerSelected(string url, string port, string selectedUrl, string selectedPort)
        {
            try
            {
                int counter = 0;
                ServerDetails serverDetailsObj = GetServers();

                foreach (ServerDetail detail in serverDetailsObj)
                {
                    counter = counter + 1;
                    if (detail.serverUrl.ToLower() == selectedUrl.ToLower() && detail.serverPort == selectedPort)
                    {
                        ServerDetail serverDetail = new ServerDetail();
                        serverDetail.serverPort = port;
                        serverDetail.serverUrl = url;
                        // counter is the one-based position of the current entry, so counter - 1
                        // is its index. The loop breaks at once, so enumeration does not continue
                        // over the changed list.
                        serverDetailsObj[counter - 1] = serverDetail;
                        break;
                    }

                }
                int listCount = serverDetailsObj.Count();
                int i = 0;
                StringBuilder sb = new StringBuilder();
                foreach (ServerDetail server in serverDetailsObj)
                {
                    i = i + 1;
                    // Every entry except the last is followed by a comma and a newline, matching
                    // the split in GetTextStream. Three entries give "a - 1,", "b - 2,", "c - 3"
                    // on three lines.
                    if (i < listCount)
                    {
                        sb.Append(server.serverUrl.Trim() + " - " + server.serverPort.Trim() + ",");
                        sb.Append(Environment.NewLine);
                    }
                    if (i == listCount)
                    {
                        sb.Append(server.serverUrl.Trim() + " - " + server.serverPort.Trim());
                    }
                }
                //Finally save to file
                string appPath = System.Windows.Forms.Application.StartupPath;
                string sPath = appPath + @"\" + "Servers.txt";

                using (StreamWriter outputFile = new StreamWriter(sPath))
                {
                    outputFile.Write(sb);
                    outputFile.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Changes only keys that already exist and never throws; the returned string tells
        /// success, the exception message or a missing key. RefreshSection lets later reads of
        /// ConfigurationManager.AppSettings see the saved value.
        /// </summary>
        public string UpdateSetting(string key, string value)
        {
            if (ConfigurationManager.AppSettings[key] != null)
            {
                try
                {
                    Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configuration.AppSettings.Settings[key].Value = value;
                    configuration.Save();
                    ConfigurationManager.RefreshSection("appSettings");

                    return "Settings Updated Successfully";
                }
                catch (Exception ex)
                {

                    return ex.Message;
                }
            }
            else
            {
                return "NO KEY EXISTS FOR REQUEST";
            }

        }

        public string GetAppsettings(string key)
        {
            // Stays as the sentinel when the key is absent, and callers compare against this exact
            // text.
            string result = "NO KEY EXISTS FOR REQUEST";
            // Read from the file: Mono's RefreshSection does not reload AppSettings, so a value
            // saved by UpdateSetting would not be seen until the next start.
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            if (setting != null)
            {
                result = setting.Value;
            }

            return result;
        }

        /// <summary>
        /// Both CurrentFont and FontSize must exist. The size goes through Convert.ToInt32, so a
        /// value such as "10.5" throws FormatException; that is caught and returned as the default
        /// message. Boxes set before the failure keep the new font.
        /// </summary>
        public string setFontsForTextChatAreas(List<RichTextBox> ChatAreas)
        {
            try
            {
                string appFont = GetAppsettings("CurrentFont");
                string appFontSize = GetAppsettings("FontSize");

                if (appFont != "NO KEY EXISTS FOR REQUEST" && appFontSize != "NO KEY EXISTS FOR REQUEST")
                {
                    //We have Fonts we can now set each Chat Area....
                    foreach (RichTextBox chatBox in ChatAreas)
                    {
                        chatBox.Font = new System.Drawing.Font(appFont, Convert.ToInt32(appFontSize), System.Drawing.FontStyle.Regular);
                    }

                    return "Fonts Set";
                }
                //We have no Fonts we return with appropriate response...
                return "Font has been defaulted, Please make sure no one has edited the configuration file.";
            }
            catch
            {
                return "Font has been defaulted, Please make sure no one has edited the configuration file.";
            }

        }

        /// <summary>
        /// Path.GetExtension includes the dot, so fileType must be given as ".txt" and not "txt";
        /// the match ignores case. A missing folder throws DirectoryNotFoundException to the
        /// caller.
        /// </summary>
        public List<String> GetFiles(string fileType, string folder)
        {
            //Get the path where the executable is, so that we can then get the folder in same location. 
            string appPath = System.Windows.Forms.Application.StartupPath;
            //Filter to get the files of the requested type.
            var extList = new[] { fileType };

            //We get the matching files and save to a string List.
            List<String> directoryResult = Directory.GetFiles(appPath + @"/"+ folder + @"/", "*.*").Where(s => extList.Contains(Path.GetExtension(s), StringComparer.OrdinalIgnoreCase)).ToList();

            //We return the found files.
            return directoryResult;
        }

        /// <summary>
        /// System.Drawing substitutes another family when the name is unknown, so comparing the
        /// requested name with the created font's Name, ignoring case, shows whether the font
        /// exists.
        /// </summary>
        public bool IsFontInstalled(string fontName)
        {
            using (var testFont = new System.Drawing.Font(fontName, 8))
                return 0 == string.Compare(
                    fontName,
                    testFont.Name,
                    StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// HttpWebRequest follows redirects by default, so ResponseUri is the final address and a
        /// short link that resolves to youtube.com returns true. An invalid URI, a network error or
        /// an error status throws, and that gives false.
        /// </summary>
        public bool IsYoutubeLink(string item)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(item);
                request.Method = "HEAD";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.ResponseUri.ToString().Contains("youtube.com");
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
