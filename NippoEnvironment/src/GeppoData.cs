/*
 * Holds one member's data over a date range and stores it as XML through DataContractSerializer.
 * geppoData nests two string-keyed dictionaries down to WorkData values. Save overwrites the
 * target file, and Load returns null instead of throwing on any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace NippoEnvironment
{
    /// <summary>
    /// The explicit namespace fixes the XML namespace that Save writes and that Load expects,
    /// whatever this class's own CLR namespace is.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NippoGenerator")]
    public class GeppoData
    {
        [DataMember]
        public Dictionary<String, Dictionary<string, WorkData>> geppoData = new Dictionary<string,Dictionary<string,WorkData>>();
        [DataMember]
        public int memberID;
        [DataMember]
        public decimal gyomuDayCount;
        /// <summary>
        /// A new instance covers the widest range, from MinValue to MaxValue.
        /// DataContractSerializer does not run field initializers on load, so loaded values come
        /// from the file only.
        /// </summary>
        [DataMember]
        public DateTime dateFrom = DateTime.MinValue;
        [DataMember]
        public DateTime dateTill = DateTime.MaxValue;

        [DataMember]
        public string memberName = "";

        public static void Save(GeppoData savedata, String filepath)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(GeppoData));
            // FileMode.Create truncates an existing file before writing.
            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                serializer.WriteObject(fs, savedata);
            }
        }

        static public GeppoData Load(String filepath)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(GeppoData));
            FileStream fs = null;
            GeppoData loaddata = null;
            try
            {
                fs = new FileStream(filepath, FileMode.Open);
                loaddata = (GeppoData)serializer.ReadObject(fs);
                fs.Close();
            }
            catch (Exception)
            {
                if (fs != null) fs.Close();
                return null;
            }
            return loaddata;
        }
    }
}
