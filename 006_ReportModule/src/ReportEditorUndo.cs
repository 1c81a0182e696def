/*
 * Keeps a per-form undo/redo history of whole-report snapshots in form.undoList, with
 * form.nUndoPos counting how many entries can be undone. A save drops every entry at or after the
 * cursor and, if the list is full, the oldest one. It then appends the result of Tools.CopyObject
 * on reportEdit and moves the cursor to the end. Undo and redo swap the snapshot at the cursor
 * with the live report, so one entry serves both directions.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices; // For FileStruct
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Web.Services.Protocols;
using NetTools;
using ReportBasicLib;

namespace ReportModule
{
	/// <summary>
	/// ReportEditorUndo에 대한 요약 설명입니다.
	/// </summary>
	public class ReportEditorUndo
	{
		/// <summary>
		/// Caps the history: once the list holds 20 entries, the oldest is removed before the new
		/// entry is added, so the count stays at 20.
		/// </summary>
		static readonly int MAX_UNDO = 20;
		enum EnumUndoType
		{
			ALL,
			SELECTED_OBJECT,
			ADD,
			DELETE,
			CHANGE_POS,
			MULTI_TO_ONE,
			ONE_TO_MULTI,
		}
		/// <summary>
		/// The title is shown in the Undo/Redo menu text; for an ALL entry, undo[0] holds the
		/// report snapshot.
		/// </summary>
		class UNDO_ITEM
		{
			public string title;
			public EnumUndoType undo_type;
			public ArrayList undo = new ArrayList();
		}

		public ReportEditorUndo()
		{
		}

		/// <summary>
		/// Redo entries are lost here. With 5 entries and nUndoPos 3, indexes 3 and 4 are removed
		/// before trimming the oldest.
		/// </summary>
		static void PublicUndoSave(FormReportChild form)
		{
			// form.nUndoPos 위치에 undo가 들어간다.
			while (form.nUndoPos < form.undoList.Count)
				form.undoList.RemoveAt(form.nUndoPos);
			if (form.undoList.Count >= MAX_UNDO)
				form.undoList.RemoveAt(0);
		}

		static void UndoSave_All(FormReportChild form, string title)
		{
			PublicUndoSave(form);

			UNDO_ITEM u = new UNDO_ITEM();
			u.title = title;
			u.undo_type = EnumUndoType.ALL;
			object o = Tools.CopyObject(form.reportEdit);
			u.undo.Add(o);

			form.undoList.Add(u);
			// Setting the cursor to the count leaves nothing to redo.
			form.nUndoPos = form.undoList.Count;
		}
		public static void UndoSave(FormReportChild form, string title)
		{
			UndoSave_All( form, title);
		}
		public static void UndoSave_Selected(FormReportChild form, string title)
		{
		}
		public static void UndoSave_MultiToOne(FormReportChild form, string title)
		{
		}
		public static void UndoSave_OneToMulti(FormReportChild form, string title)
		{
		}

		public static void UndoSave_Add(FormReportChild form, string title, int []addpos)
		{
		}

		public static void UndoSave_ChangePos(FormReportChild form, string title, int[] chpos)
		{
		}
		public static void UndoSave_Delete(FormReportChild form, string title)
		{
		}



		/// <summary>
		/// The localized title is set even when the method returns false; with a history, it gets
		/// the name of the entry that would be undone appended.
		/// </summary>
		public static bool IsPossibleEditUndo(FormReportChild form, ref string title)
		{
			if (NetTools.Tools.IsLangKorean()) title = "작업 취소";
			else if (Tools.IsLangChinese()) title = "撤销";
			else title = "Undo";

			if (form.nUndoPos == 0)
				return false;

			UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos - 1];
			title += " [" + item.title + "]";
			return true;
		}

		static void UndoGo(FormReportChild work, UNDO_ITEM item)
		{
			// Only ALL entries are acted on; entries of any other type leave the form unchanged.
			if (item.undo_type == EnumUndoType.ALL)
			{
				REPORT_STRUCT r = work.reportEdit;
				// After the swap, the entry holds the report that was replaced, so undoing and
				// then redoing the same entry restores the edited state.
				work.reportEdit = (REPORT_STRUCT)item.undo[0];
				item.undo[0] = r;
			}
		}

		public static void menuItemEditUndo_Click(FormReportChild form)
		{
			string title = "";
			if (IsPossibleEditUndo(form, ref title) == false)
				return;

			UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos - 1];
			UndoGo(form, item);
			// Decrementing after the swap makes the just-undone entry the next redo target at
			// index nUndoPos.
			form.nUndoPos--;

			// The report object was replaced, so both the view and the scroll range are refreshed.
			form.Invalidate();
			form.ScrollUpdate();
		}

		public static bool IsPossibleEditRedo(FormReportChild form, ref string title)
		{
			if (NetTools.Tools.IsLangKorean()) title = "취소 복구";
			else if (Tools.IsLangChinese()) title = "恢复";
			else title = "Redo";

			// Redo is possible only while undone entries remain past the cursor.
			if (form.nUndoPos >= form.undoList.Count)
				return false;

			UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos];
			title += " [" + item.title+"]";
			return true;
		}
		public static void menuItemEditRedo_Click(FormReportChild form)
		{
			string title = "";
			if (IsPossibleEditRedo(form, ref title) == false)
				return;

			UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos];
			UndoGo(form, item);
			form.nUndoPos++;

			form.Invalidate();
			form.ScrollUpdate();
		}

	}
}
