/*
 * Holds one record of work rows, memos and mail fields, and stores it either as a DataContract XML
 * file or through NippoDBAccess keyed by ID. The works list is flat, and its tree shape lives only
 * in indent_count: a row's children are the consecutive rows after it with a greater indent. Load
 * reads the current format, falls back to the older NippoData format, and then applies upgrades by
 * version number. The Work* methods edit that tree in place and report every row change through
 * caller-supplied delegates, so a view can mirror the list row by row with the same indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.IO;

namespace NippoEnvironment
{
    /// <summary>
    /// The contract namespace is part of the serialized XML, so changing it would make existing
    /// files fail the first read in Load and fall through to the old-format path.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/NippoGenerator")]
    public class NippoData2
    {
        /// <summary>
        /// Written as the string of CurrentVersion.value; Load parses it back with decimal.Parse to
        /// choose which upgrade steps to run.
        /// </summary>
        [DataMember]
        public string version 
            = CurrentVersion.value.ToString();

        [DataMember]
        public string date = "";

        [DataMember]
        public string username = "";

        [DataMember]
        public List<WorkData> works;

        [DataMember]
        public bool forenoon_off;

        [DataMember]
        public bool afternoon_off;

        [DataMember]
        public string header = "";

        [DataMember]
        public string footer = "";

        [DataMember]
        public string next_schedule = "";

        [DataMember]
        public List<string> memos;

        [DataMember]
        public string other = "";

        [DataMember]
        public string to_addr = "";

        [DataMember]
        public string cc_addr = "";

        [DataMember]
        public string signature = "";

        /// <summary>
        /// Still a DataMember, so the value keeps round-tripping through files even though nothing
        /// here reads it.
        /// </summary>
        [DataMember]
        [Obsolete]
        public decimal total_overtime;

        [DataMember]
        [Obsolete]
        public decimal total_work_holiday;

        [DataMember]
        public bool holiday_flag;

        [DataMember]
        public bool fusen_mode_flag;

        /// <summary>
        /// Not a DataMember, so it is never written to or read from XML files; Clone copies it and
        /// SaveDB uses it as the database key.
        /// </summary>
        long id;
        public long ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Compares works element by element in order through WorkData.Equals, compares memos by
        /// position with string equality, and compares the listed scalar fields; version, ID and
        /// the obsolete totals are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            NippoData2 nd = (NippoData2)obj;
            bool isSame = true;
            if (works.Count != nd.works.Count) isSame = false;
            else
            {
                int cnt = 0;
                foreach (WorkData wd in nd.works)
                {
                    if (!wd.Equals(works[cnt])) { isSame = false; break; }
                    cnt++;
                }
            }

            bool isSameMemos = true;
            if (memos.Count != nd.memos.Count) isSameMemos = false;
            else
            {
                for (int i = 0; i < nd.memos.Count; i++)
                {
                    if (memos[i] != nd.memos[i]) { isSameMemos = false; break; }
                }
            }

            if (  isSame
                && date == nd.date
                && username == nd.username
                && forenoon_off == nd.forenoon_off
                && afternoon_off == nd.afternoon_off
                && header == nd.header
                && footer == nd.footer
                && next_schedule == nd.next_schedule
                && other == nd.other
                && to_addr == nd.to_addr
                && cc_addr == nd.cc_addr
                && signature == nd.signature
                && holiday_flag == nd.holiday_flag
                && fusen_mode_flag == nd.fusen_mode_flag
                )
            {
                return isSameMemos;
            }
            return false;
        }

        /// <summary>
        /// DataContractSerializer does not run this constructor or the field initializers when
        /// deserializing, so members missing from a file stay null or default; Load patches footer
        /// for that reason.
        /// </summary>
        public NippoData2()
        {
            works = new List<WorkData>();
            memos = new List<string>();
            date = System.DateTime.Now.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// FileMode.Create truncates any existing file before the object is written.
        /// </summary>
        public static void Save(NippoData2 savedata, string filepath)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(NippoData2));
            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                serializer.WriteObject(fs, savedata);
            }
        }

        public static void SaveDB(NippoData2 savedata, string filepath)
        {
            NippoDBAccess db = new NippoDBAccess(filepath);
            db.UpdateNippoData(savedata.ID, savedata);
        }

        /// <summary>
        /// First tries the current XML format; if anything throws, it retries with NippoData.Load
        /// and copies the old fields over. Converted data is tagged version 2.5, which leaves its
        /// memos empty and clears footer and both flags. After that, a version newer than
        /// CurrentVersion yields FAIL and null, and an older version yields OLD.
        /// </summary>
        public static NippoData2 Load(string filepath, out NippoLoadResult result)
        {
            DataContractSerializer serializer = 
                new DataContractSerializer(typeof(NippoData2));
            
            //新形式の読み込みを行う
            FileStream fs = null;
            NippoData2 nd = null;
            try
            {
                fs = new FileStream(filepath, FileMode.Open);
                nd = (NippoData2)serializer.ReadObject(fs);
                fs.Close();
                result = NippoLoadResult.SUCCESS;
            }
            catch (Exception)
            {
                //旧形式の読み込みを行う
                if (fs != null) fs.Close();
                // If the old-format reader also throws, the file is reported as FAIL.
                NippoData old = null;
                try
                {
                    old = NippoData.Load(filepath);
                }
                catch(Exception)
                {
                    result = NippoLoadResult.FAIL;
                    return null;
                }

                //データをコピー
                NippoData2 converted = new NippoData2();
                converted.version = "2.5";
                converted.date = old.date;
                converted.username = old.username;
                for(int i=0; i<old.works.Length; i++)
                {
                    converted.works.Add(old.works[i]);
                }
                converted.forenoon_off = old.forenoon_off;
                converted.afternoon_off = old.afternoon_off;
                converted.header = old.header;
                converted.footer = "";
                converted.next_schedule = old.next_schedule;
                converted.other = old.other;
                converted.to_addr = old.to_addr;
                converted.cc_addr = old.cc_addr;
                converted.signature = old.signature;
                converted.holiday_flag = false;
                converted.fusen_mode_flag = false;

                result = NippoLoadResult.OLD;

                nd = converted;
            }

            // For example, a file with version "3.0" against a current value of 2.6 is rejected,
            // while "2.2" loads and is marked OLD.
            if (decimal.Parse(nd.version) > CurrentVersion.value)
            {
                result = NippoLoadResult.FAIL;
                return null;
            }
            else if (decimal.Parse(nd.version) < CurrentVersion.value)
            {
                result = NippoLoadResult.OLD;
            }

            //Ver2.0以前のデータ変換処理
            if (decimal.Parse(nd.version) <= 2.0m)
            {
                // Half-day-off flags become hours on the last row whose title is empty; a new row
                // is created if none exists. The row is checked so its hours count in
                // GetBaseTimeTotal: 3.5 for the forenoon, 4.5 for the afternoon, 8.0 when both are
                // set.
                if (nd.forenoon_off || nd.afternoon_off)
                {
                    WorkData work = null;
                    foreach (WorkData wd in nd.works)
                    {
                        if (wd.work == "")
                        {
                            work = wd;
                        }
                    }
                    if (work == null)
                    {
                        work = new WorkData();
                        work.work = "";
                        nd.works.Add(work);
                    }
                    work.check = true;
                    if (nd.forenoon_off)
                    {
                        work.time_base += 3.5m;
                        work.detail += "午前半休を取得しました\n";
                    }
                    if (nd.afternoon_off)
                    {
                        work.time_base += 4.5m;
                        work.detail += "午後半休を取得しました\n";
                    }
                }
            }

            if (decimal.Parse(nd.version) <= 2.2m)
            {
                foreach(WorkData w in nd.works)
                {
                    // Rows from 2.2 or earlier may carry no colour, so they get the default
                    // control colour.
                    if (w.fusen_color.IsEmpty)
                    {
                        w.fusen_color = System.Drawing.SystemColors.Control;
                    }
                }
            }

            if (nd.footer == null) nd.footer = "";

            // Converted old-format data (tagged 2.5) also passes through here, so every row starts
            // at root level with its mind-map children and content shown and a zero rectangle.
            if(decimal.Parse(nd.version ) < 2.6m)
            {
                foreach(WorkData w in nd.works)
                {
                    w.indent_count = 0;
                    w.mindmap_show_children = true;
                    w.mindmap_show_content = true;
                    w.mindmap_position = new System.Drawing.Rectangle(0, 0, 0, 0);
                }
            }

            return nd;
        }

        /// <summary>
        /// Deep-copies the rows through WorkData.Clone and copies the memo strings; version stays
        /// at the constructor's CurrentVersion value, and date is overwritten with the source's
        /// date.
        /// </summary>
        public NippoData2 Clone()
        {
            NippoData2 clone = new NippoData2();
            clone.date = this.date;
            clone.username = this.username;
            foreach(WorkData w in works)
            {
                clone.works.Add(w.Clone());
            }
            for ( int i=0; i<memos.Count; i++ )
            {
                clone.memos.Add(memos[i]);
            }
            clone.forenoon_off = forenoon_off;
            clone.afternoon_off = afternoon_off;
            clone.header = header;
            clone.footer = footer;
            clone.next_schedule = next_schedule;
            clone.other = other;
            clone.to_addr = to_addr;
            clone.cc_addr = cc_addr;
            clone.signature = signature;
            clone.holiday_flag = holiday_flag;
            clone.fusen_mode_flag = fusen_mode_flag;
            clone.ID = this.ID;
            return clone;
        }

        public static string GetDefaultSaveFileName()
        {
            return "mindbook.db";
        }

        /// <summary>
        /// Only checked rows count: rows with time_base 2, 3 and 1.5, where only the first two are
        /// checked, give 5.
        /// </summary>
        public decimal GetBaseTimeTotal()
        {
            decimal total = new decimal(0.0);
            for (int i = 0; i < works.Count; i++)
            {
                WorkData wd = works[i];
                if (wd.check)
                {
                    total += wd.time_base;
                }
            }
            return total;
        }

        public decimal GetOverTimeTotal()
        {
            decimal total = new decimal(0.0);
            for (int i = 0; i < works.Count; i++)
            {
                WorkData wd = works[i];
                if (wd.check)
                {
                    total += wd.time_over;
                }
            }
            return total;
        }

        public enum NippoDataItems
        {
            NOTHING
            ,DATE
            ,USERNAME
            , WORKS_TITLE
            , WORKS_DETAIL
            , HEADER
            , FOOTER
            , NEXT_SCHEDULE
            , SIGNETURE
            , OTHER
        }

        /// <summary>
        /// Collects every descendant, not just direct children, by scanning forward until a row is
        /// no deeper than the start row. For indents [0,1,2,1,0] and index 0, this returns rows 1
        /// to 3. A negative index gives an empty list.
        /// </summary>
        public List<WorkData> GetChildWorks(int index)
        {
            List<WorkData> list = new List<WorkData>();
            if (index < 0)
            {
                return list;
            }
            int indent = works[index].indent_count;
            for (int i = index + 1; i < works.Count; i++)
            {
                if (works[i].indent_count <= indent)
                {
                    break;
                }
                list.Add(works[i]);
            }
            return list;
        }

        /// <summary>
        /// Walks backward to the nearest row with a smaller indent. A root row, or a row with no
        /// shallower row above it, gives null.
        /// </summary>
        public WorkData GetParentWork(int index)
        {
            int indent = works[index].indent_count;
            if (indent == 0)
            {
                return null;
            }
            for (int i = index - 1; i >= 0; i--)
            {
                if (works[i].indent_count < indent)
                {
                    return works[i];
                }
            }
            return null;
        }

        public List<WorkData> GetRootList()
        {
            List<WorkData> list = new List<WorkData>();
            foreach(WorkData wd in works)
            {
                if(wd.indent_count == 0) list.Add(wd);
            }
            return list;
        }

        /// <summary>
        /// Climbs through every ancestor and reports the row as hidden if any of them has
        /// mindmap_show_children turned off. The loop ends when GetParentWork returns null at a
        /// root.
        /// </summary>
        public bool IsMindMapShown(int index)
        {
            bool isShow = true;
            int parentIdx = index;
            while (true)
            {
                WorkData parent = GetParentWork(parentIdx);
                parentIdx = works.FindIndex(x => x == parent);
                if (parent != null && !parent.mindmap_show_children)
                {
                    isShow = false;
                    break;
                }
                if (parent == null) break;
            }

            return isShow;
        }

        /// <summary>
        /// indexTill is an insertion point counted before removal, so a downward move is
        /// decremented by one. For example, Move(1,4) on five rows removes row 1 and inserts it at
        /// 3, just before the row that was at 4. Indices out of range are ignored without notice.
        /// </summary>
        void Move(int indexFrom, int indexTill)
        {
            if (indexFrom < 0 || works.Count <= indexFrom) return;
            if (indexTill < 0 || works.Count < indexTill) return;

            if (indexFrom < indexTill) indexTill--;

            var d = works[indexFrom];
            works.Remove(d);
            works.Insert(indexTill, d);
        }

        public delegate void OnItemMovedHandler(int indexFrom, int indexTill);

        /// <summary>
        /// Moves a row together with its descendants, one Move per row, and passes the same (from,
        /// till) pair to moveHandler each time. When moving up, both indices step forward by one
        /// because each moved row lands above the next one to move. When moving down, the next
        /// child shifts back into index1. The result is the row's new index; for example, moving a
        /// one-child block from 0 to 4 returns 4-1-1 = 2.
        /// </summary>
        public int WorkMoveItemCascade(int index1, int index2, OnItemMovedHandler moveHandler)
        {
            int child_count = GetChildWorks(index1).Count;
            int plus = index1 > index2 ? 1 : 0;
            int i1 = index1;
            int i2 = index2;
            for (int i = 0; i < child_count + 1; i++)
            {
                Move(i1, i2);
                moveHandler(i1, i2);
                i1 += plus;
                i2 += plus;
            }
            if (index1 <= index2)
            {
                return index2 - child_count - 1;
            }
            return index2;
        }

        /// <summary>
        /// Looks upward for the previous sibling at the same indent. Reaching a shallower row first
        /// means the row is its parent's first child, so nothing moves and -1 is returned.
        /// </summary>
        public int WorkMoveUp(int index, OnItemMovedHandler handler)
        {
            if (index == 0)
            {
                return -1;
            }

            int idx = index;
            for (int i = idx - 1; i >= 0; i--)
            {
                if (works[idx].indent_count > works[i].indent_count)
                {
                    return -1;
                }
                if (works[idx].indent_count == works[i].indent_count)
                {
                    return WorkMoveItemCascade(idx, i, handler);
                }
            }

            return -1;
        }

        /// <summary>
        /// The row's block is cnt rows long; idx2 is the row right after it, and -1 means no
        /// sibling follows.
        /// </summary>
        public int WorkMoveDown(int index, OnItemMovedHandler handler)
        {
            if (index == works.Count - 1)
            {
                return -1;
            }

            int idx1 = index;
            int cnt = GetChildWorks(index).Count + 1;
            if (idx1 + cnt + 1 > works.Count)
            {
                return -1;
            }

            int idx2 = idx1 + cnt;
            // A shallower row there means this is its parent's last child, with no sibling below.
            if (works[idx2].indent_count < works[idx1].indent_count)
            {
                return -1;
            }
            // Inserts after the sibling's whole block. For indents [0,1,0,1,0] and index 0, idx3
            // is 4 and the block ends up at 2.
            int idx3 = idx2 + 1 + GetChildWorks(idx2).Count;
            return WorkMoveItemCascade(idx1, idx3, handler);
        }

        public delegate void OnIndentChangedHandler(int index, int indent);

        /// <summary>
        /// Moves the row and its descendants to just past the end of the parent's block, so they
        /// follow their former siblings, then lowers each of their indents by one. Finally it
        /// re-applies the row's own check state so that check propagation follows the new
        /// parentage.
        /// </summary>
        public bool WorkIndentLeft(int index, OnIndentChangedHandler indentHandler, OnItemCheckedHandler checkHandler, OnItemMovedHandler moveHandler)
        {
            WorkData wdParent = GetParentWork(index);
            // A root item has no parent to leave.
            if (wdParent == null) return false;
            int parentIndex = works.FindIndex(x => wdParent.Equals(x));

            int new_pos = parentIndex + GetChildWorks(parentIndex).Count + 1;

            int child_count = GetChildWorks(index).Count;
            int result_index = WorkMoveItemCascade(index, new_pos, moveHandler);

            works[result_index].indent_count--;
            indentHandler(result_index, works[result_index].indent_count);

            for (int i = result_index + 1; i < result_index + child_count + 1; i++)
            {
                works[i].indent_count--;
                indentHandler(i, works[i].indent_count);
            }

            WorkSetCheck(result_index, works[result_index].check, checkHandler, true);

            return false;
        }

        /// <summary>
        /// Shifts the row and all its descendants one level deeper without moving them, then
        /// re-applies the check state so that a checked row also checks its new ancestors.
        /// </summary>
        public bool WorkIndentRight(int index, OnIndentChangedHandler indentHandler, OnItemCheckedHandler checkHandler)
        {
            int child_count = GetChildWorks(index).Count;

            works[index].indent_count++;
            indentHandler(index, works[index].indent_count);

            for (int i = index + 1; i < index + child_count + 1; i++)
            {
                works[i].indent_count++;
                indentHandler(i, works[i].indent_count);
            }

            WorkSetCheck(index, works[index].check, checkHandler, true);

            return true;
        }

        public delegate void OnItemCheckedHandler(int index, bool check);

        /// <summary>
        /// Checking a row also checks every ancestor up to the root; unchecking a row also unchecks
        /// every descendant. setMe controls only whether checkHandler is told about the row itself,
        /// while other affected rows are always reported.
        /// </summary>
        public void WorkSetCheck(int checkIndex, bool isCheck, OnItemCheckedHandler checkHandler, bool setMe = true)
        {
            works[checkIndex].check = isCheck;
            if (setMe)
            {
                checkHandler(checkIndex, isCheck);
            }

            if (isCheck)
            {
                WorkData wd = null;
                int idx = checkIndex;
                // The last pass asks GetParentWork for the root's parent, gets null, and so ends
                // the loop.
                do
                {
                    wd = GetParentWork(idx);
                    idx = works.FindIndex(x => x == wd);
                    if (idx >= 0)
                    {
                        wd.check = isCheck;
                        if ((idx != checkIndex) || setMe) checkHandler(idx, isCheck);
                    }
                } while (wd != null);
            }
            else
            {
                foreach (WorkData wd in GetChildWorks(checkIndex))
                {
                    wd.check = isCheck;
                    int idx = works.FindIndex(x => x == wd);
                    if ((idx != checkIndex) || setMe) checkHandler(idx, isCheck);
                }
            }
        }

        public delegate void OnItemDeletedHandler(int index);

        /// <summary>
        /// Only the one row is removed; its descendants stay in place and are each raised one
        /// level. indentHandler receives indices counted after the removal.
        /// </summary>
        public void WorkDelete(int deleteIndex, OnItemDeletedHandler deleteHandler, OnIndentChangedHandler indentHandler)
        {
            List<WorkData> children = GetChildWorks(deleteIndex);

            works.RemoveAt(deleteIndex);
            deleteHandler(deleteIndex);

            foreach (WorkData w in children)
            {
                int idx = works.FindIndex(v => v == w);
                if (idx < 0) continue;

                works[idx].indent_count--;
                indentHandler(idx, works[idx].indent_count);
            }
        }

        public delegate void OnItemAddedHandler(int index, WorkData work);

        /// <summary>
        /// Inserts just after addIndex, or at the end when addIndex is -1 or points past the last
        /// row. The new row takes the indent of the row it is inserted before, or of the last row
        /// when appending, or 0 in an empty list. With setOrgIndent set, it keeps its own
        /// indent_count instead.
        /// </summary>
        public void WorkAddItem(int addIndex, WorkData data, bool setOrgIndent, OnItemAddedHandler handler)
        {
            int ind = addIndex + 1;
            int ind_cnt = 0;
            if ( addIndex == -1 )
            {
                ind = works.Count;
            }
            
            if (ind < works.Count)
            {
                ind_cnt = works[ind].indent_count;
            }
            else
            {
                ind = works.Count;
                if (works.Count > 0)
                {
                    ind_cnt = works[ind - 1].indent_count;
                }
            }

            if(setOrgIndent)
            {
                ind_cnt = data.indent_count;
            }

            data.indent_count = ind_cnt;
            works.Insert(ind, data);
            handler(ind, data);
        }

        /// <summary>
        /// SUCCESS is a current-version file; OLD is an older version or a converted old-format
        /// file; FAIL is unreadable data or a newer version.
        /// </summary>
        public enum NippoLoadResult
        {
            SUCCESS, OLD, FAIL
        }
    }
}
