/*
 * Applies translated text to Windows Forms controls and reads and stores the user's locale choice.
 * The system UI language is reduced to one of three codes (EN, ZH, JA), which picks a per-language
 * XML resource file. ReadResource turns that file into a table mapping lowercase control names to
 * display text. updateControlNames and GetSubControls walk a form's control tree and set the Text
 * of each control whose name is in the table. The stored locale file is only read and written by
 * GetUserLocale and StoreLocale and does not affect which resource file is loaded.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows.Forms;



namespace ObmeRen
{
    internal class LocalizationUtils
    {
        // get locale from the locale file
        public static string GetUserLocale()
        {
            // "EN" is returned when the file is missing or cannot be read.
            string locale = "EN";
            String confFile = CaptureUtils.getGuiLocaleFile();
            if (File.Exists(confFile))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(confFile))
                    {
                        // Only the first line is used; an empty file makes ReadLine return null,
                        // and that null is returned.
                        locale = sr.ReadLine();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("The locale file could not be read:");
                    Console.WriteLine(e.Message);
                }
            }
         
            return locale;
        }
        // store locale because user selected it, local_pref (hidden)
        public static void StoreLocale(string locale)
        {
            String confFile = CaptureUtils.getGuiLocaleFile();
            try
            {
                if (!File.Exists(confFile))
                {
                    // Create returns an open stream, so it is closed at once to let the
                    // StreamWriter below open the same file.
                    File.Create(confFile).Close();
                }

                try
                {
                    // This StreamWriter overload overwrites the file, so only the latest locale is
                    // kept; failures are only logged.
                    using (StreamWriter sw = new StreamWriter(confFile))
                    {
                        sw.WriteLine(locale);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("The locale file could not be stored:");
                    Console.WriteLine(e.Message);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The locale file could not be stored:");
                Console.WriteLine(e.Message);
            }
        }

        // get local system language
        public static string GetLocalLanguage()
        {
            string locale = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            
            // Only Chinese and Japanese are kept, so "fr" becomes "EN" while "ja" becomes "JA".
            if (locale != "zh" && locale != "ja") {
                locale = "en";
            }

            locale = locale.ToUpper();
            return locale;
        }
        // client is english
        public static bool isEnglish()
        {
            if (GetLocalLanguage() == "EN")
            {
                return true;
            }
            return false;
        }
        // client is japanese
        public static bool isJapanese()
        {
            if (GetLocalLanguage() == "JA")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read index file according to local language and store the data in a hashtable.
        /// </summary>
        /// <param name="frmName"></param>
        public static Hashtable ReadResource(String frmName)
        {
            Hashtable ht = new Hashtable();
            String locale = GetLocalLanguage();
            // The path is completed below, for example "<gui dir>/res/lang_JA.xml".
            String filename = CaptureUtils.getGuiDirectory() + "/res/lang_";
            XmlTextReader reader = null;
            // If no file exists for the language, the English file is used instead.
            if (!(new FileInfo(filename + locale + ".xml")).Exists)
            {
                reader = new XmlTextReader(filename + "EN.xml");
            }
            else
            {
                reader = new XmlTextReader(filename + locale + ".xml");
            }
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            reader.XmlResolver = null;

            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(reader);
            }
            finally
            {
                reader.Close();
            }
            XmlNodeList nodes = xmlDoc.DocumentElement.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
            foreach(XmlNode node in  nodes)
            {
                try
                {
                    // get name, text vaule from xml
                    XmlNode nodeName = node.SelectSingleNode("@name");
                    XmlNode nodeText = node.SelectSingleNode("@text");
                    if (nodeName != null && nodeText != null) // add if the name and text attributes exist.
                    {
                        // Keys are lowercased so lookups by control name ignore case; a repeated
                        // name makes Add throw ArgumentException, which the FormatException
                        // handler does not catch.
                        ht.Add(nodeName.InnerText.ToLower(), nodeText.InnerText);
                    }
                }
                catch (FormatException ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }

            return ht;
        }

        public static void GetSubControls(Control.ControlCollection controls, Hashtable table) {
            foreach (Control childControl in controls)
            {
                // if TableLayoutPanel, recall GetSubControls()
                if (childControl.GetType() == typeof(TableLayoutPanel))
                {
                    GetSubControls(childControl.Controls, table);
                }

                if (childControl.GetType() == typeof(ccTableLayout))
                {
                    GetSubControls(childControl.Controls, table);
                }

                if (childControl.GetType() == typeof(Panel))
                {
                    GetSubControls(childControl.Controls, table);
                }                

                // A container's own Text is also replaced if its name is in the table, after its
                // children have been handled.
                if (table.Contains(childControl.Name.ToLower()))
                {   
                    childControl.Text = (String)table[childControl.Name.ToLower()];
                }
            }
        }

        public static void updateControlNames(System.Windows.Forms.Form form)
        {
            // ReadResource is called outside the try block, so its exceptions reach the caller.
            Hashtable ht = ReadResource(form.Name);
            Control.ControlCollection controls = form.Controls;

            try
             {
                foreach (Control control in controls)
                {
                    // At this top level only TableLayoutPanel children are searched; deeper Panel
                    // and ccTableLayout containers are reached only through GetSubControls.
                    if (control.GetType() == typeof(TableLayoutPanel))
                    {
                        GetSubControls(control.Controls, ht);
                    }

                    if (ht.Contains(control.Name.ToLower()))
                    {
                        control.Text = (String)ht[control.Name.ToLower()];
                    }
                }
                    // The form's caption is keyed by the form's own name, the same name used to
                    // select its Form node in the XML.
                    if (ht.Contains(form.Name.ToLower()))
                {
                    form.Text = (String)ht[form.Name.ToLower()];
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

    }
}
