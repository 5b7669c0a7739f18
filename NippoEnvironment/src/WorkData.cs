/*
 * The data model for a daily report. WorkData is one work item with its name, detail, base and
 * overtime hours, sticky-note and mind-map layout and hierarchy level. NippoData bundles an
 * ordered array of these with the date, user name, To and CC addresses, free-text sections and
 * signature. NippoData is saved to and loaded from XML with XmlSerializer, and unlike Config.Load
 * its Load lets exceptions reach the caller. Both classes compare by value, and WorkData ignores
 * its ID when comparing.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Drawing;

namespace NippoEnvironment
{
    /// <summary>
    /// The namespace matters only to a DataContractSerializer. NippoData.Save uses XmlSerializer,
    /// which writes public fields and read-write properties. So ID and FusenColorArgb are written,
    /// fusen_color is skipped through XmlIgnore, and the read-only WorkName is not written.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NippoGenerator")]
	public class WorkData
	{
        [DataMember]
        public string          work = "";            // 業務名
        [DataMember]
        public bool            check = false;        // チェック状態(時間報告に付与する)
        [DataMember]
        public string          detail = "";          // 内容
        [DataMember]
        public decimal         time_base = 0;        // 制限時間内の時間
        [DataMember]
        public decimal         time_over = 0;        // 超過時間
        [DataMember]
        public bool            disp_fusen = false;       // 付箋を表示する
        [DataMember]
        public Rectangle       fusen_position = new Rectangle(0,0,0,0);    // 付箋を表示する位置
        [DataMember]
        [XmlIgnore]
        public Color           fusen_color = SystemColors.Control;  // 付箋の色
        /// <summary>
        /// XmlSerializer cannot write a Color, so it writes and reads fusen_color as this ARGB value.
        /// </summary>
        public int FusenColorArgb { get => fusen_color.ToArgb(); set => fusen_color = Color.FromArgb(value); }
        /// <summary>
        /// Not part of Equals, so two items that differ only by ID compare equal. Clone copies it.
        /// </summary>
        private long            id;                    // ID
        public long ID { get => id; set => id = value; }
        /// <summary>
        /// Read-only and therefore not serialized. It always reflects GetWorkName, including its
        /// placeholder for an empty name.
        /// </summary>
        public String WorkName { get => GetWorkName(); }
        [DataMember]
        public int indent_count;          // 階層カウント
        [DataMember]
        public bool mindmap_show_children = true;  // マインドマップで子を表示する
        [DataMember]
        public bool mindmap_show_content = true;  // マインドマップで業務内容を表示する
        [DataMember]
        public Rectangle mindmap_position = new Rectangle(0, 0, 0, 0);    // マインドマップで表示する位置

        public WorkData(string work)
        {
            this.work = work;
        }

        public WorkData() { }

        /// <summary>
        /// Colours are compared through ToArgb, because Color's own equality also weighs whether a
        /// colour is named. A named colour and the same ARGB value read back through FusenColorArgb
        /// therefore still match. Rectangles compare by their values.
        /// </summary>
        public override bool Equals(Object obj)
        {
            WorkData other = (WorkData)obj;
            return
                       work == other.work
                    && check == other.check
                    && detail == other.detail
                    && time_base == other.time_base
                    && time_over == other.time_over
                    && disp_fusen == other.disp_fusen
                    && fusen_position == other.fusen_position
                    && fusen_color.ToArgb() == other.fusen_color.ToArgb()
                    && indent_count == other.indent_count
                    && mindmap_show_children == other.mindmap_show_children
                    && mindmap_show_content == other.mindmap_show_content
                    && mindmap_position == other.mindmap_position;
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so the copy is independent of the
        /// original; unlike Equals, it also carries ID.
        /// </summary>
        public WorkData Clone()
        {
            WorkData copy = new WorkData();
            copy.work = work;
            copy.check = check;
            copy.detail = detail;
            copy.time_base = time_base;
            copy.time_over = time_over;
            copy.disp_fusen = disp_fusen;
            copy.fusen_position = fusen_position;
            copy.fusen_color = fusen_color;
            copy.ID = ID;
            copy.indent_count = indent_count;
            copy.mindmap_show_children = mindmap_show_children;
            copy.mindmap_show_content = mindmap_show_content;
            copy.mindmap_position = mindmap_position;
            return copy;
        }

        /// <summary>
        /// 業務名を返す(但し、workが""の場合は"[半休・遅刻等]"を返す)
        /// </summary>
        /// <returns>業務名</returns>
        public string GetWorkName()
        {
            // Only an empty name gets the placeholder label. A null work does not equal "", so
            // null is returned as it is.
            if (work == "")
            {
                return "[半休・遅刻等]";
            }
            else
            {
                return work;
            }
        }
    }

    /// <summary>
    /// One whole report: the works array in display order plus the header, schedule, other notes,
    /// addresses and signature texts.
    /// </summary>
    public class NippoData
    {
        /// <summary>
        /// Starts as an empty array in the constructor, so Equals can read Length. Load replaces it
        /// with the array read from the file.
        /// </summary>
        public WorkData[] works;
        public bool forenoon_off = false;
        public bool afternoon_off = false;
        /// <summary>
        /// Items are compared pairwise in array order with WorkData.Equals, so the same items in
        /// another order make the reports differ.
        /// </summary>
        public override bool Equals(Object obj)
        {
            NippoData nd = (NippoData)obj;
            bool ret = true;
            // A length mismatch decides inequality without comparing any items.
            if (works.Length != nd.works.Length)
            {
                ret = false;
            }
            else
            {
                for (int i = 0; i < works.Length; i++)
                {
                    if (!works[i].Equals(nd.works[i]))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return
                ret
                && date == nd.date
                && username == nd.username
                && forenoon_off == nd.forenoon_off
                && afternoon_off == nd.afternoon_off
                && header == nd.header
                && next_schedule == nd.next_schedule
                && other == nd.other
                && to_addr == nd.to_addr
                && cc_addr == nd.cc_addr
                && signature == nd.signature;
        }
        public string date = "";
        public string username = "";
        public string header = "";
        public string next_schedule = "";
        public string other = "";
        public string to_addr = "";
        public string cc_addr = "";
        public string signature = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NippoData()
        {
            works = new WorkData[0];
        }

        /// <summary>
        /// 日報の保存
        /// </summary>
        /// <param name="savedata"></param>
        public static void Save(NippoData savedata, string filepath)
        {
            // FileMode.Create overwrites an existing file. Exceptions from opening or serializing
            // propagate to the caller.
            XmlSerializer serializer = new XmlSerializer(typeof(NippoData));

            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                serializer.Serialize(fs, savedata);
            }
        }

        /// <summary>
        /// 日報の読み込み
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns>NippoData</returns>
        public static NippoData Load(string filepath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(NippoData));
            
            // Unlike Config.Load, failures are not caught. A missing file raises an I/O exception
            // and unreadable XML raises InvalidOperationException from Deserialize, so callers
            // must handle both.
            using (FileStream fs = new FileStream(filepath, FileMode.Open))
            {
                return (NippoData)serializer.Deserialize(fs);
            }
        }
    }
}
