/*
 * Stores window layout settings: orientation, window size, two splitter distances, column widths
 * and the maximized state. Save and Load use XmlSerializer, which writes the public fields and
 * ignores the DataContract attributes. Load returns null on any failure. Equals compares the same
 * six settings that Clone copies, and neither of them uses version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace NippoEnvironment
{
    [DataContract]
    public class LayoutConfig
    {
        [DataMember]
        public Orientation layoutMode;
        [DataMember]
        public Size windowSize;
        [DataMember]
        public int mainSpalitterDistance;
        [DataMember]
        public int gyomuSpalitterDistance;
        [DataMember]
        public List<int> listColumnWidth;
        [DataMember]
        public bool IsMaximize;



        [DataMember]
        public String version = CurrentVersion.value.ToString();

        public override bool Equals(object obj)
        {
            // obj must be a LayoutConfig, or this cast throws.
            LayoutConfig other = (LayoutConfig)obj;

            // Column widths count as equal when both lists are the same reference, including both
            // null, or when both are non-null with the same count. A null list against a non-null
            // one is unequal. For example, [100,200] against [100,250] passes the count test here
            // and then fails in the loop at index 1.
            bool isEqualColumnWidth = (listColumnWidth == other.listColumnWidth) || ((listColumnWidth != null) && (other.listColumnWidth != null) && (listColumnWidth.Count == other.listColumnWidth.Count));
            if (listColumnWidth != null)
            {
                if (isEqualColumnWidth)
                {
                    for (int i = 0; i < listColumnWidth.Count; i++)
                    {
                        if (listColumnWidth[i] != other.listColumnWidth[i])
                        {
                            isEqualColumnWidth = false;
                            break;
                        }
                    }
                }
            }

            // version is not compared, so two configs that differ only in version are equal. Size
            // equality compares both width and height.
            return (
                this.layoutMode == other.layoutMode &&
                this.windowSize == other.windowSize &&
                this.mainSpalitterDistance == other.mainSpalitterDistance &&
                this.gyomuSpalitterDistance == other.gyomuSpalitterDistance &&
                isEqualColumnWidth != false &&
                this.IsMaximize == other.IsMaximize
                );
        }

        public static void Save(LayoutConfig savedata, String filepath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LayoutConfig));
            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                serializer.Serialize(fs, savedata);
            }
        }

        static public LayoutConfig Load(String filepath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LayoutConfig));
            LayoutConfig loaddata = null;
            FileStream fs = null;

            try
            {
                fs = new FileStream(filepath, FileMode.Open);

                XmlDocument xd = new XmlDocument();
                // With no resolver set, external DTDs and entities are not fetched while parsing.
                xd.XmlResolver = null;
                xd.PreserveWhitespace = true;
                xd.Load(fs);
                // The serializer reads from the parsed document's root element rather than from
                // the raw stream.
                XmlNodeReader xnr = new XmlNodeReader(xd.DocumentElement);

                loaddata = (LayoutConfig)serializer.Deserialize(xnr);

                fs.Close();

            }
            catch (Exception)
            {
                // Any error, such as a missing file, malformed XML or content that does not match
                // the type, yields null after the stream is closed.
                if (fs != null) fs.Close();
                return null;
            }
            return loaddata;
        }

        public LayoutConfig Clone()
        {
            LayoutConfig newInstance = new LayoutConfig();
            newInstance.layoutMode = this.layoutMode;
            newInstance.windowSize = this.windowSize;
            newInstance.mainSpalitterDistance = this.mainSpalitterDistance;
            newInstance.gyomuSpalitterDistance = this.gyomuSpalitterDistance;
            newInstance.IsMaximize = this.IsMaximize;
            // The clone always gets its own list, empty when this instance's list is null, so
            // editing one list never affects the other. version is not copied and keeps the new
            // instance's initial value.
            newInstance.listColumnWidth = new List<int>();
            if (listColumnWidth != null)
            {
                foreach (int width in this.listColumnWidth)
                {
                    newInstance.listColumnWidth.Add(width);
                }
            }

            return newInstance;
        }
    }
}
