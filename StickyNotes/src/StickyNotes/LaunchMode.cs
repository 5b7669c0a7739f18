namespace StickyNotes
{
    /// <summary>
    /// 日報画面の起動方法
    /// </summary>
    public enum LaunchMode
    {
        /// <summary>
        /// 未選択
        /// </summary>
        None,
        /// <summary>
        /// 空の日報を新規作成する
        /// </summary>
        Blank,
        /// <summary>
        /// 前回の日報を元に新規作成する
        /// </summary>
        CopyLast,
        /// <summary>
        /// 保存された日報を開く
        /// </summary>
        Open
    }

    /// <summary>
    /// 画面を閉じた後に開く画面
    /// </summary>
    public enum AppCloseState
    {
        /// <summary>
        /// 日報画面（アウトライン）
        /// </summary>
        Normal,
        /// <summary>
        /// 付箋モード
        /// </summary>
        Fusen,
        /// <summary>
        /// マインドマップ
        /// </summary>
        MindMap,
        /// <summary>
        /// 終了（日付選択に戻る）
        /// </summary>
        End
    }
}
