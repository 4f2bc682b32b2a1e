using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace ZENLELIO.MTB.Api
{
    #region Laser Module Setting
    /// <summary>
    /// /en Interface IMTBLaserModuleSetting
    /// /de Schnittstelle IMTBLaserModuleSetting
    /// </summary>
    [Guid("e39f09b0-8f8b-11e1-8f14-d067e53c2418")]
    public class MTBRTLaserModuleSetting : MarshalByRefObject, IMTBRTLaserModuleSetting
    {
        /// <summary>
        /// Object to store the line states
        /// </summary>
        protected class LineState
        {
            /// <summary>
            /// The Has flags tell an unset value apart from one explicitly set to its default, so
            /// that getters and GetXmlString skip values that were never set.
            /// </summary>
            private bool m_HasOnOff = false;
            private bool m_HasIntensity = false;
            private MTBOnOff m_OnOff = default(MTBOnOff);
            private double m_Intensity = 0.0;
            /// <summary>
            /// Initialize object
            /// </summary>
            /// <param name="ID">Mandatory ID</param>
            public LineState(string ID)
            {
                this.ID = ID;
                m_HasOnOff = false;
                m_OnOff = default(MTBOnOff);
                m_HasIntensity = false;
                m_Intensity = 0.0;
            }
            /// <summary>
            /// Mandatory ID of the line from MTBRealtimeComponents.LM_ Laserline_
            /// </summary>
            public readonly string ID;
            /// <summary>
            /// Purpose of the line
            /// </summary>
            public MTBOnOff OnOff
            {
                get
                {
                    return m_OnOff;
                }
                set
                {
                    // Any assignment marks the value as present, even one that equals the default.
                    m_OnOff = value;
                    m_HasOnOff = true;
                }
            }
            /// <summary>
            /// Flag OnOff was set
            /// </summary>
            public bool HasOnOff
            {
                get
                {
                    return m_HasOnOff;
                }
            }
            /// <summary>
            /// Intensity of the line
            /// </summary>
            public double Intensity
            {
                get
                {
                    return m_Intensity;
                }
                set
                {
                    m_Intensity = value;
                    m_HasIntensity = true;
                }
            }
            /// <summary>
            /// Flag Intensity was set
            /// </summary>
            public bool HasIntensity
            {
                get
                {
                    return m_HasIntensity;
                }
            }
        }
        /// <summary>
        /// IMTBLaserModuleSetting Constructor
        /// </summary>
        public MTBRTLaserModuleSetting()
        {
            // SortedList keys the lines by ID with ordinal-culture string ordering, so
            // enumeration, GetLineIDs and the XML output follow ID order and not insertion order.
            m_LineStates = new SortedList<string, LineState>();
            // Each new setting gets a fresh GUID key, so a clone never shares the key of its
            // source.
            m_Key = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Overrides the default implementation to allow marshal by reference across Appdomains (Scriptable).
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            return null;
        }
        /// <summary>
        /// List of the line states
        /// </summary>
        protected SortedList<string, LineState> m_LineStates;
        /// <summary>
        /// Get or create the LineState object for a gien ID
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="bCreate"></param>
        /// <returns></returns>
        protected LineState GetLineState(string ID, bool bCreate)
        {
            // Returns null when the ID is absent and bCreate is false; callers must check for
            // that.
            LineState ls = null;
            if (m_LineStates.ContainsKey(ID))
                ls = m_LineStates[ID];
            else if (bCreate)
            {
                ls = new LineState(ID);
                m_LineStates.Add(ID, ls);
            }
            return ls;
        }
        // IMTBRTLaserModuleSetting and MTBLaserModuleSetting members
        /// <summary>
        /// A unique ID of the setting to allow identification when using a SortedList
        /// keyed by LMSettings
        /// </summary>
        protected string m_Key;
        /// <summary>
        /// Get or set the unique key of the LaserModuleSetting
        /// </summary>
        public string Key
        {
            get
            {
                return m_Key;
            }
            set
            {
                m_Key = value;
            }
        }
        /// <summary>
        /// Get a list of the IDs of lines that have a state in the setting
        /// </summary>
        /// <returns></returns>
        public string[] GetLineIDs()
        {
            // The C == 0 branch only replaces one empty array with another; the loop would already
            // give the same result.
            int I, C = m_LineStates.Count;
            string[] ids = new string[C];
            if (C == 0)
            {
                ids = new string[0];
            }
            else
            {
                for (I = 0; (I < C); I++)
                    ids[I] = m_LineStates.ElementAt(I).Value.ID;
            }
            return ids;
        }
        /// <summary>
        /// Initialize the setting for a given list of line IDs
        /// </summary>
        /// <param name="lineIDs"></param>
        public void Reset(string[] lineIDs)
        {
            // The old states are dropped first, so only the given IDs remain afterwards; a null
            // array leaves the setting empty.
            m_LineStates.Clear();
            if (lineIDs != null)
            {
                int I;
                LineState ls;
                for (I = 0; (I < lineIDs.Length); I++)
                {
                    // A duplicate ID in lineIDs reuses the existing state instead of throwing.
                    ls = GetLineState(lineIDs[I], true);
                    // Assigning through the setters marks both values as present, so every reset
                    // line reports a default OnOff and an intensity of 0.
                    ls.OnOff = default(MTBOnOff);
                    ls.Intensity = 0;
                }
            }
        }
        /// <summary>
        /// Set the OnOff state of the line with the given ID
        /// </summary>
        /// <param name="ID">ID of the line from MTBRealtimeComponents.LM_ Laserline_</param>
        /// <param name="onOff">OnOff state</param>
        /// <returns>true if ID is a valid ID</returns>
        public bool SetLineOnOff(string ID, MTBOnOff onOff)
        {
            // A null or empty ID is rejected, so the empty string can never become a key.
            if (String.IsNullOrEmpty(ID))
                return false;
            LineState ls = GetLineState(ID, true);
            ls.OnOff = onOff;
            return true;
        }
        /// <summary>
        /// Set the Intensity of the line with the given ID
        /// </summary>
        /// <param name="ID">ID of the line from MTBRealtimeComponents.LM_ Laserline_</param>
        /// <param name="Intensity">Intensity</param>
        /// <returns>true if ID is a valid ID</returns>
        public bool SetLineIntensity(string ID, double Intensity)
        {
            if (String.IsNullOrEmpty(ID))
                return false;
            LineState ls = GetLineState(ID, true);
            ls.Intensity = Intensity;
            return true;
        }
        /// <summary>
        /// Get the OnOff state of the line with the given ID
        /// </summary>
        /// <param name="ID">ID of the line from MTBRealtimeComponents.LM_ Laserline_</param>
        /// <param name="onOff">OnOff state</param>
        /// <returns>true if ID is a valid ID and the line has a OnOff state stored in the setting, false otherwise</returns>
        public bool GetLineOnOff(string ID, out MTBOnOff onOff)
        {
            onOff = default(MTBOnOff);
            if (String.IsNullOrEmpty(ID))
                return false;
            // bCreate is false, so a read never adds a line to the setting.
            LineState ls = GetLineState(ID, false);
            if ((ls == null) || (!ls.HasOnOff))
                return false;
            onOff = ls.OnOff;
            return true;
        }
        /// <summary>
        /// Get the Intensity of the line with the given ID
        /// </summary>
        /// <param name="ID">ID of the line from MTBRealtimeComponents.LM_ Laserline_</param>
        /// <param name="Intensity">Intensity</param>
        /// <returns>true if ID is a valid ID and the line has a intensity stored in the setting, false otherwise</returns>
        public bool GetLineIntensity(string ID, out double Intensity)
        {
            Intensity = 0;
            if (String.IsNullOrEmpty(ID))
                return false;
            LineState ls = GetLineState(ID, false);
            if ((ls == null) || (!ls.HasIntensity))
                return false;
            Intensity = ls.Intensity;
            return ls.HasIntensity;
        }
        /// <summary>
        /// Clone the setting
        /// </summary>
        /// <returns>New instance of a LaserModuleSetting with the default key containing the same values as this instance</returns>
        public IMTBRTLaserModuleSetting Clone()
        {
            // The clone gets a new GUID key; m_Key is not copied.
            MTBRTLaserModuleSetting lms = new MTBRTLaserModuleSetting();
            int i;
            LineState ls;
            for (i = 0; i < m_LineStates.Count; i++)
            {
                ls = m_LineStates.ElementAt(i).Value;
                // Only values that were set are copied, so the Has flags are the same in the
                // clone.
                if (ls.HasIntensity)
                    lms.SetLineIntensity(ls.ID, ls.Intensity);
                if (ls.HasOnOff)
                    lms.SetLineOnOff(ls.ID, ls.OnOff);
            }
            return lms;
        }
        // Xml setting: <?xml version="1.0" encoding="utf-8"?><LaserModuleSetting Key="2b2f7e1c-1100-4e98-9d4b-a8c4c05329c7"><LaserLine ID="488" OnOff="On" Intensity="50.000" />...</LaserModuleSetting>
        /// <summary>
        /// Get the Xml string of the setting
        /// </summary>
        /// <returns>Xml string</returns>
        public string GetXmlString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
            sb.Append("<LaserModuleSetting ");
            // An empty key leaves out the Key attribute; InitFromXmlString then reads it back as
            // the empty string.
            if (!String.IsNullOrEmpty(m_Key))
            {
                sb.Append("Key=\"");
                sb.Append(m_Key);
                sb.Append("\" ");
            }
            sb.Append(">\n");
            int i;
            LineState ls;
            for (i = 0; i < m_LineStates.Count; i++)
            {
                ls = m_LineStates.ElementAt(i).Value;
                sb.Append("<LaserLine ID=\"");
                // ID and Key are inserted without XML escaping, so an ID containing a quote or
                // ampersand produces XML that InitFromXmlString cannot parse.
                sb.Append(ls.ID);
                sb.Append("\"");
                if (ls.HasOnOff)
                {
                    sb.Append(" OnOff=\"");
                    sb.Append(ls.OnOff.ToString());
                    sb.Append("\"");
                }
                if (ls.HasIntensity)
                {
                    sb.Append(" Intensity=\"");
                    // InvariantCulture keeps '.' as the decimal separator, matching the invariant
                    // parse in InitFromXmlString; F3 gives "50.000", and the width of 5 only pads
                    // values shorter than five characters.
                    sb.Append(String.Format(CultureInfo.InvariantCulture, "{0,5:F3}", ls.Intensity));
                    sb.Append("\"");
                }
                sb.Append(" />\n");
            }
            sb.Append("</LaserModuleSetting>");
            return sb.ToString();
        }
        /// <summary>
        /// Initialize from Xml string
        /// </summary>
        /// <param name="strSetting">Xml string</param>
        /// <returns></returns>
        public bool InitFromXmlString(string strSetting)
        {
            // Existing states are cleared before parsing, so a failed parse leaves the setting
            // partly filled instead of keeping its old contents.
            m_LineStates.Clear();
            XmlReader reader = null;
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                reader = XmlReader.Create(new StringReader(strSetting));

                xmlDoc.Load(reader);

                // A missing root element makes element null; the NullReferenceException that
                // follows is rethrown as the generic error below.
                XmlElement element = xmlDoc["LaserModuleSetting"];
                XmlNode node = element.Attributes["Key"];
                if (node != null)
                    m_Key = node.InnerXml;
                else
                    m_Key = string.Empty;

                XmlNodeList nodelist = element.SelectNodes("LaserLine");
                foreach (XmlNode n in nodelist)
                {
                    // A LaserLine without an ID attribute throws here. A repeated ID merges into
                    // one state, and later attributes overwrite earlier ones.
                    string ID = n.Attributes["ID"].InnerXml;
                    LineState ls = GetLineState(ID, true);

                    node = n.Attributes["Intensity"];
                    if (node != null)
                    {
                        string value = node.InnerXml;
                        // Intensity is read before OnOff; the order does not matter because each
                        // sets its own flag.
                        ls.Intensity = double.Parse(value,CultureInfo.InvariantCulture);
                    }
                    node = n.Attributes["OnOff"];
                    if (node != null)
                    {
                        string value = node.InnerXml;
                        // Enum.Parse ignores case and also accepts numeric strings, so "on" and
                        // "1" are both accepted.
                        ls.OnOff = (MTBOnOff)Enum.Parse(typeof(MTBOnOff), value, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure becomes a plain Exception carrying only the message, so the
                // original exception type and stack trace are lost.
                throw new Exception("Error reading lasermodule setting from Xml string, error message = " + ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            // The method returns true or throws; it never returns false.
            return true;
        }
    }
    #endregion
}
