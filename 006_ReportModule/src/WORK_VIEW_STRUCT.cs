/*
 * Holds the workspace view mode, which starts in EDIT mode for every new instance.
 */
using System.Windows.Forms;

using AutoLib;
using DialogTag;
using NetTools;
using ReportBasicLib;


namespace ReportModule
{
    //--------------------------------------
    // 작업환경 정보를 저장해 두는 버퍼
    //--------------------------------------
    public class WORK_VIEW_STRUCT
    {
        public EnumViewMode nViewMode = EnumViewMode.EDIT;
    }

}
