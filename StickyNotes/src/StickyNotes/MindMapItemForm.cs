/*
 * Holds the WorkData that ApplyWorkState reads and the toggle handlers change.
 */
using NippoEnvironment;
namespace StickyNotes {
	public partial class MindMapItemForm {

		/// <summary>
		/// 関連づけられたデータ
		/// </summary>
		public WorkData CurrentWork {
			get { return workData; }
			set {
				workData = value;
			}
		}
		private WorkData workData;
	}
}
