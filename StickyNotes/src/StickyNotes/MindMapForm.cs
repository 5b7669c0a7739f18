/*
 * Shows a selected top-level work item and its children as child windows inside this MDI form, and
 * draws lines from each window to its parent's window on the MdiClient surface. The constructor
 * and the combo box choose a work, and CloseAllWindows followed by ShowWorkWindows rebuild the
 * open windows for it. OpenWorkWindow wires each window's events so that edits change the shared
 * WorkData objects in Data.works. Some edits then save at once, while others restart a 5-second
 * timer so that one save follows a burst of edits. MindMapList is the shared record of open
 * windows; connector drawing, toggling and deletion all find windows through it by CurrentWork.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using NippoEnvironment;

namespace StickyNotes
{
    public partial class MindMapForm : Form
	{
        /// <summary>
        /// Set only inside MindMapSetList while the combo's data source is replaced, so the
        /// selection changes that replacement causes do not close and reopen windows.
        /// </summary>
        bool _isListUpdating;

        /// <summary>
        /// Starts as End in the constructor, which makes closing ask for confirmation;
        /// OnWindowCloseRequested switches it to Normal to close without asking.
        /// </summary>
        AppCloseState _state;
        public AppCloseState CloseState
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Each window edits WorkData objects held in this data's works list. New children are
        /// inserted right after their parent's existing children.
        /// </summary>
        NippoData2 _nippoData;
        public NippoData2 Data
        {
            get { return _nippoData; }
            set { _nippoData = value; }
        }

        /// <summary>
        /// Kept here, but MindMapSave writes to NippoData2.GetDefaultSaveFileName(), not to this
        /// path.
        /// </summary>
        string _dataPath;
        public string DataPath
        {
            get { return _dataPath; }
            set { _dataPath = value; }
        }

        Config _config;
        public Config AppConfig
        {
            get { return _config; }
            set { _config = value; }
        }

        /// <summary>
        /// Given to the rename dialog only; the new-item dialog receives a fresh empty list
        /// instead.
        /// </summary>
        List<string> _wordcomplete_list;
        List<string> WordCompleteList
        {
            get { return _wordcomplete_list; }
            set { _wordcomplete_list = value; }
        }

        /// <summary>
        /// Prefix of the delete confirmation message.
        /// </summary>
        string itemName = "項目";
        /// <summary>
        /// Open child windows in the order they were opened; entries must be removed whenever a
        /// window is closed, because DrawConnectors reads every entry.
        /// </summary>
        List<MindMapItemForm> _mindmap_list;
        List<MindMapItemForm> MindMapList
        {
            get { return _mindmap_list; }
            set { _mindmap_list = value; }
        }

        /// <summary>
        /// Used by CaptureControl to have a window render itself into a bitmap's device context.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool PrintWindow(IntPtr hWnd, IntPtr hdc, uint flags);

        public MindMapForm(NippoData2 data, string data_path, Config config, List<string> wordcomplete_list)
        {
            InitializeComponent();

            MindMapList = new List<MindMapItemForm>();
            Data = data;
            DataPath = data_path;
            AppConfig = config;
            WordCompleteList = wordcomplete_list;

            // The root list becomes the combo items, and the SelectedItem read below comes from
            // this list.
            comboBoxWork.DataSource = Data.GetRootList();
          
            CloseState = AppCloseState.End;

            WorkData root = (WorkData)comboBoxWork.SelectedItem;
            // The window list is still empty here; the same close-then-show pair rebuilds the view
            // when the combo selection changes.
            CloseAllWindows();
            ShowWorkWindows(root);
        }

        /// <summary>
        /// Closes each tracked window and then empties the list, so the list never refers to closed
        /// forms.
        /// </summary>
        void CloseAllWindows()
        {
            foreach (MindMapItemForm openedWin in MindMapList)
                openedWin.Close();

            MindMapList.Clear();
        }

        /// <summary>
        /// Opens a window for the current work and for each of its children, provided the work's
        /// mind-map-shown flag is set. It walks Data.works in order, so windows open in data order.
        /// </summary>
        void ShowWorkWindows(WorkData currentWork)
        {
            int current_index = Data.works.FindIndex(work => (work == currentWork));

            // 現在の WorkData の子 WorkData のリストを取得
            List<WorkData> children = Data.GetChildWorks(current_index);

            // 両者に含まれていたら、表示
            // childrenには現在の WorkData が含まれないかつ、
            // Data.worksには現在の WorkData も含まれるため、ここで処理をする
            int dataLength = Data.works.Count;
            // Counts only opened windows: if work 1 is current, works 2 and 3 are its children and
            // work 3 is hidden, work 1 gets 0 and work 2 gets 1.
            int index = 0;
            for(int i = 0; i != dataLength; i++)
            {
                WorkData data = Data.works[i];

                if ((children.Find(work => (work == data)) != null || data == currentWork) && Data.IsMindMapShown(i))
                {
                    // 現在の WorkData か、子 WorkData ならば
                    OpenWorkWindow(index++, data);
                }
            }
        }

        #region event body
        void MindMapForm_Load(object sender, EventArgs e)
        {
            // The MdiClient exists because the form is an MDI container; hooking its Paint here
            // lets connectors be redrawn on every repaint of the client area.
            SetupMdiClient();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        void SetupMdiClient()
        {
            MdiClient mdiClient = FindMdiClient(this);
            if (mdiClient != null)
            {
                // Copies the form's background onto the MdiClient, which otherwise keeps its own
                // background color.
                mdiClient.BackColor = BackColor;
                mdiClient.Invalidate();
                mdiClient.Paint += new PaintEventHandler(DrawConnectors);
            }
        }

        //MDI親フォームの MdiClient(子ウィンドウが表示される範囲を管理するコントロール)
        //を取得する
        public static MdiClient FindMdiClient(Form frm)
        {
            // Returns the first direct child control that is an MdiClient, or null when there is
            // none.
            foreach (Control ctl in frm.Controls)
                if (ctl is MdiClient)
                    return (MdiClient)ctl;

            return null;
        }

        // アンカーウィンドウから直線を引く
        public void DrawConnectors(object sender, PaintEventArgs e)
        {
            // Lines are drawn on the MdiClient surface, so they appear behind the child windows.
            MdiClient mdiClient = FindMdiClient(this);
            Graphics g = mdiClient.CreateGraphics();

            // Checks every ordered pair of open windows and draws a centre-to-centre line when
            // window j's work is the parent of window i's work.
            for (int i = 0; i != MindMapList.Count; i++) // 現在開いているウィンドウ全て
            {
                for (int j = 0; j != MindMapList.Count; j++) // 現在開いているウィンドウ全て
                {
                    int index1 = Data.works.FindIndex(work => (MindMapList[i].CurrentWork == work));
                    int index2 = Data.works.FindIndex(work => (MindMapList[j].CurrentWork == work));

                    // ウィンドウ i の親ウィンドウが ウィンドウ j に対応する WorkData 
                    if (Data.GetParentWork(index1) == Data.works[index2])
                    {
                        // The width comes from the parent's indent using integer division: indent
                        // 0 gives 20/1+1 = 21, indent 1 gives 11, indent 3 gives 6, and indent 19
                        // or more gives 2 or 1.
                        Pen pen = new Pen(Color.FromArgb(190, 200, 210), 20 / (1 + Data.works[index2].indent_count) + 1);
                        g.DrawLine(pen, new Point((MindMapList[i].Bounds.Left + MindMapList[i].Bounds.Right) / 2, (MindMapList[i].Bounds.Top + MindMapList[i].Bounds.Bottom) / 2), new Point((MindMapList[j].Bounds.Left + MindMapList[j].Bounds.Right) / 2, (MindMapList[j].Bounds.Top + MindMapList[j].Bounds.Bottom) / 2));
                        pen.Dispose();
                    }
                }
            }
            g.Dispose();
        }

        void OnWindowCloseRequested(object sender, EventArgs e)
        {
            // Saves before closing, because the Normal state skips the save in the closing
            // handler.
            MindMapSave();

            // The form is closed with Normal set, so the caller can tell this close apart from
            // quitting the tool.
            CloseState = AppCloseState.Normal;
            Close();
        }

        void NewWork_Click(object sender, EventArgs e)
        {
            // This form is the owner, so MindMapWork_CreateData treats the new item as top-level
            // and appends it.
            MindMapWork_New(this, FormStartPosition.CenterScreen);
        }

        //指定された位置にウィンドウを表示する
        void OpenWorkWindow(int index, WorkData work)
        {
            // Creates and shows the child window and records it. Each handler below captures both
            // window and work, so edits go to the same WorkData object stored in Data.works.
            MindMapItemForm window = new MindMapItemForm(work, AppConfig);
            window.MdiParent = this;
            window.Show();
            MindMapList.Add(window);

            // A child window's ActivationRequested closes this whole form through
            // OnWindowCloseRequested.
            window.ActivationRequested += (object _sender, EventArgs _e) => OnWindowCloseRequested(_sender, _e);

            window.OutputToggled += (object _sender, OutputToggledEventArgs _e) =>
            {
                int work_index = Data.works.FindIndex(_work => (window.CurrentWork.Equals(_work)));
                // The check state is applied through Data.WorkSetCheck, and the callback updates
                // the body of every affected work that has an open window.
                Data.WorkSetCheck(work_index, _e.OutputChecked, (int i, bool check) =>
                {
                    // bodyのCheck状態を変更
                    int index2 = MindMapList.FindIndex(w => w.CurrentWork.Equals(Data.works[i]));
                    // Works without an open window get their check changed in the data only.
                    if (index2 != -1)
                        MindMapList[index2].SetOutputChecked(check);
                }, true);

                // Check changes are saved at once rather than through the timer.
                MindMapSave();
            };

            window.DeleteRequested += (object _sender, EventArgs _e) =>
            {
                if (MessageBox.Show(window, itemName + "を削除しますか", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int anchor_index = Data.works.FindIndex(w => (window.CurrentWork.Equals(w)));

                    // The removal callback takes the window out of MindMapList before it is closed
                    // below; the move callback is empty.
                    if (anchor_index != -1)
                        Data.WorkDelete(anchor_index, _index => MindMapList.Remove(window), (int _from, int _to) => { });

                    window.Close();
                    MindMapSave();

                    // With no windows left, the root list is reloaded without the update guard, so
                    // a resulting selection change can open the windows for another root.
                    if(MindMapList.Count == 0)
                    {
                        comboBoxWork.DataSource = Data.GetRootList();
                    }
                    else
                    {
                        // 削除した場合に必ず親要素が存在するので
                        MindMapSetList();
                    }

                    Invalidate(true); // 再描画
                }
            };

            // The new color is stored on the work object and saved at once.
            window.ColorChanged += (object _sender, ColorChangedEventArgs _e) =>
            {
                // 付箋の色を変更
                work.fusen_color = _e.SelectedColor;

                MindMapSave();
            };

            window.SizeChanged += (object _sender, EventArgs _e) =>
            {
                // xmlに格納される情報を変更
                Size s = work.mindmap_position.Size;
                // Takes the window's position, but keeps the stored size while content is hidden:
                // stored 200x150 and a collapsed window moved to (50,60) gives (50,60,200,150).
                work.mindmap_position = window.Bounds;
                if (!work.mindmap_show_content)
                    work.mindmap_position.Size = s;

                Invalidate(true); // 再描画
                // Restarts the timer so a drag saves once, 5 seconds after it stops.
                MindMapTimerRun();
            };

            window.LocationChanged += (object _sender, EventArgs _e) =>
            {
                // xmlに格納される情報を変更
                Size s = work.mindmap_position.Size;
                // Same rule as for resizing: a collapsed window does not overwrite the stored
                // expanded size.
                work.mindmap_position = window.Bounds;
                if (!work.mindmap_show_content)
                    work.mindmap_position.Size = s;

                Invalidate(true); // 再描画
                MindMapTimerRun();
            };

            window.RenameRequested += (object _sender, EventArgs _e) =>
            {
                // Every existing title goes into ExcludedTitles, including this work's current
                // name.
                AddWorkDialog dialog = new AddWorkDialog(work.work, "名前の変更", WordCompleteList);
                dialog.Owner = window;

                List<string> list = new List<string>();
                foreach (WorkData _work in Data.works)
                    list.Add(_work.work);
                dialog.ExcludedTitles = list;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    work.work = dialog.ResultTitle;
                    window.ApplyWorkState();

                    // Only top-level works appear in the combo box, so only their renames refresh
                    // its list.
                    if (work.indent_count == 0)
                    {
                        MindMapSetList();
                    }
                }

                // Saves whether or not the dialog was confirmed.
                MindMapSave();
            };

            window.TitleChanged += (object _sender, TextChangedEventArgs _e) =>
            {
                // The edited text is stored in detail, not in the item's name, and saving waits
                // for the timer.
                work.detail = _e.Title;

                MindMapTimerRun();
            };

            // Passing the child window as owner makes MindMapWork_CreateData insert the new work
            // as a child of that window's work.
            window.ChildAddRequested += (object _sender, EventArgs _e) => MindMapWork_New((Form)_sender, FormStartPosition.CenterParent);

            window.ChildrenToggled += (object _sender, ChildrenToggledEventArgs _e) => //mindmap_show_childrenの変更
            {
                // Opens or closes the windows of this work's children according to its
                // mindmap_show_children flag.
                ToggleChildWindows(work); //ウィンドウの開閉

                MindMapTimerRun();
            };

            window.ContentToggled += (object _sender, ContentToggledEventArgs _e) =>
            {
                // Refreshes the window from the work's current state after its content is shown or
                // hidden.
                window.ApplyWorkState();

                MindMapTimerRun();
            };

            window.MailRequested += (object _sender, EventArgs _e) => //毎日レポートの作成
            {
                int anchor_index = Data.works.FindIndex((_work) => (window.CurrentWork.Equals(_work)));
                // Builds the mail from this work's position in Data.works and opens it with the
                // stored To and CC addresses.
                MailGenerateBase mailgen = new WorkMailGenerator(Data, AppConfig, anchor_index);
                mailgen.OpenMailer(Data.to_addr, Data.cc_addr);
            };
        }

        //mindmap_show_childrenに基づいた
        //指定した WorkData についてのウィンドウの開閉
        void ToggleChildWindows(WorkData current)
        {
            // In the open branch, children are opened only if their shown flag is set, and each
            // new window gets the next window count as its index. In the close branch, windows of
            // the listed children are closed and removed from MindMapList.
            int current_index = Data.works.FindIndex(work => (current == work));

            if (current.mindmap_show_children)
            {
                // ウィンドウを開く

                // 現在の WorkData の子 WorkData のリストを取得
                List<WorkData> children = Data.GetChildWorks(current_index);

                int dataLength = children.Count;
                int windowCount = MindMapList.Count;
                // Each new child window gets the next window count as its index, after the windows
                // already open.
                for (int i = 0; i != dataLength; i++)
                {
                    int index = Data.works.FindIndex(work => work == children[i]);

                    // 隠したときに WorkData は消えないため必要
                    if (Data.IsMindMapShown(index))
                        OpenWorkWindow(windowCount++, children[i]);
                }

                // Returns before the Invalidate at the end, which runs only after windows are
                // closed.
                return;
            }

            // ウィンドウを閉じる
            else
            {
                // 子孫を含む処理
                List<WorkData> children = Data.GetChildWorks(current_index);
                foreach (WorkData child in children)
                {
                    // A child without an open window gives -1 and is skipped.
                    int index = MindMapList.FindIndex(w => (w.CurrentWork == child));

                    if (index >= 0)
                    {
                        MindMapList[index].Close();
                        MindMapList.RemoveAt(index);
                    }
                }
            }

            Invalidate(true);
        }

        //新規作成処理（owner: 親ウィンドウ, FormStartPosition startposition: フォーム起動位置）
        WorkData MindMapWork_New(Form owner, FormStartPosition startposition)
        {
            // Returns the created work, or null when the dialog is cancelled or the title already
            // exists; it saves in every case.
            WorkData work = null;
            List<string> listbox_list, return_list;

            // 入力フォームを起動
            listbox_list = new List<string>();
            return_list = new List<string>();

            // Names of items with an empty work field are left out of the exclusion list.
            foreach (WorkData data in Data.works)
                if (data.work != "") // 空行は除くように
                    listbox_list.Add(data.GetWorkName());

            AddWorkDialog dialog = new AddWorkDialog("", "アイテム追加", return_list);
            dialog.ExcludedTitles = listbox_list;

            dialog.StartPosition = startposition;
            dialog.Owner = owner;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Checks a second time that no work has exactly this title before creating it.
                int create_index = Data.works.FindIndex((_work) => _work.work == dialog.ResultTitle);
                if (create_index == -1)
                    work = MindMapWork_CreateData(owner, dialog.ResultTitle);
            }

            MindMapSave();
            return work;
        }

        //作業の作成に関するデータベースへの処理を行う
        WorkData MindMapWork_CreateData(Form owner, string input)
        {
            // By default the item is appended at the end; this is the top-level case.
            int create_index = Data.works.Count; // 次に表示する位置
            WorkData data = null; // returnする WorkData

            // 作成する WorkData
            data = new WorkData(input);

            // 各処理は順序が決まる。
            // つまり、create_indexを取得した時点のData.worksの状態と
            // 下のdataを挿入した状態を一致させなければならない。

            data.check = false;

            // 作業ウィンドウから呼ばれた場合
            if (owner.GetType() == typeof(MindMapItemForm))
            {
                MindMapItemForm window = (MindMapItemForm)owner;

                data.indent_count = window.CurrentWork.indent_count + 1;

                int current_index = Data.works.FindIndex(work => (work == window.CurrentWork));
                if (current_index >= 0)
                {
                    // 子供のWorksの数を取得する
                    // 差し込む位置を調整する
                    int child_works_size = Data.GetChildWorks(current_index).Count;
                    // A parent at index 2 with three children at 3, 4 and 5 gives 2 + 3 + 1 = 6,
                    // directly after its last child.
                    create_index = current_index + child_works_size + 1;
                }
            }
            // ルートから呼ばれた場合、特になにもしない

            Data.works.Insert(create_index, data);

            // ルートウィンドウから新規作成されたか判定している
            if (data.indent_count > 0)
            {
                //MindMapWindow取得の際にデータベースを検索するため、データベースに
                //追加を行った後に追加モードで作成を行う
                OpenWorkWindow(create_index, data);
            }

            // Top-level items get no window here; button_newMindMap_Click shows them through the
            // combo box.
            return data;
        }

        void MindMapSave()
        {
            // Stamps the version with one decimal, so 2 becomes "2.0", before the whole data set
            // is written.
            Data.version = CurrentVersion.value.ToString("0.0");
            NippoData2.SaveDB(Data, NippoData2.GetDefaultSaveFileName());
        }

        void MindMapTimerRun()
        {
            // Stopping before starting restarts the 5000 ms interval, so repeated calls push the
            // save back until edits pause.
            timer_save.Stop();
            timer_save.Start();
        }
        #endregion

        #region control
        /// <summary>
        /// CloseState is still End here, so the closing confirmation appears.
        /// </summary>
        void Exit_Click(object sender, EventArgs e)
        {
            // アプリを閉じる
            Close();
        }

        void MindMapForm_FormClosingConfirm(object sender, FormClosingEventArgs e)
        {
            // The confirmation appears only while CloseState is End. Answering no cancels the
            // close and nothing is saved.
            if (CloseState == AppCloseState.End)
                if (MessageBox.Show(this, "日報作成ツールを終了しますか", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    MindMapSave();
                else
                    e.Cancel = true;
        }

        // PrintWindow()でmindmapImageにUser32.DLL経由で出力
        public Bitmap CaptureControl(Control ctl)
        {
            // The bitmap takes the control's current size; the caller owns and disposes it.
            Bitmap mindmapImage = new Bitmap(ctl.Width, ctl.Height);
            Graphics mindmapImageGraphics = Graphics.FromImage(mindmapImage);

            IntPtr mindmapImageHandle = mindmapImageGraphics.GetHdc();
            PrintWindow(ctl.Handle, mindmapImageHandle, 0);

            // The device context is released before the Graphics object is disposed, and
            // PrintWindow has finished drawing into the bitmap by then.
            mindmapImageGraphics.ReleaseHdc(mindmapImageHandle);
            mindmapImageGraphics.Dispose();

            return mindmapImage;
        }

        void button_print_Click(object sender, EventArgs e)
        {
            // Captures the whole MdiClient area, with the windows and the connector lines, into a
            // file named by a relative path.
            Bitmap bmp = CaptureControl(FindMdiClient(this));
            bmp.Save("mindmap.bmp");
            bmp.Dispose();
            MessageBox.Show("mindmap.bmpを保存しました");
        }

        void timer_save_Tick(object sender, EventArgs e)
        {
            // Stopping after saving makes each timer run save only once.
            MindMapSave();
            timer_save.Stop();
        }

        void comboBoxWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the windows for the selected top-level work unless MindMapSetList is
            // reloading the list.
            if(!_isListUpdating)
            {
                WorkData current = (WorkData)comboBoxWork.SelectedItem;
                CloseAllWindows();
                ShowWorkWindows(current);

                Invalidate(true);
            }
        }

        /// <summary>
        /// Reloads the top-level list and then restores the previous index with the guard off, so
        /// the handler rebuilds windows only if the restored selection differs.
        /// </summary>
        void MindMapSetList()
        {
            // ルートウィンドウのルートリスト状態を変更する
            _isListUpdating = true;
            int selectedIndex = comboBoxWork.SelectedIndex;
            comboBoxWork.DataSource = Data.GetRootList();
            _isListUpdating = false;
            comboBoxWork.SelectedIndex = selectedIndex;
        }

        void button_newMindMap_Click(object sender, EventArgs e)
        {
            // A top-level work is appended at the end of Data.works, so the last element is the
            // one just created and is selected to show it.
            WorkData data = MindMapWork_New(this, FormStartPosition.CenterParent);

            // キャンセルが押されていなければ
            if (data != null)
            {
                MindMapSetList();
                comboBoxWork.SelectedItem = Data.works[Data.works.Count - 1];
            }
        }
        #endregion
	}
}
