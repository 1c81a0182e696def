/*
 * Lets the current user manually control a string tag only if the shared user info grants rights
 * to that tag. A user without rights gets a denial message in Korean, Chinese or English. A user
 * with rights gets a modal ControlBoxStringTag dialog for the tag, which is disposed once it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace DialogControl
{
    public class ControlBoxStringTagGo
    {
        public ControlBoxStringTagGo()
        {
        }

        public void Go(Form owner, string tag)
        {
            // The rights check runs before any form is created, so a user without rights never
            // reaches the edit dialog.
            if (!AutoLib.SharedData.userInfo.IsHaveTagRight(tag))
            {
                string strmsg;
                // Korean is tested first, then Chinese, and any other language falls through to
                // the English message.
                if (NetTools.Tools.IsLangKorean())
                {
                    strmsg = String.Format("이 태그를 수동 작동할 권한이 없습니다.\n값을 변경하려면 권한이 있는 사용자 이름으로\nLOGIN 하시기 바랍니다.\n\n태그={0}", tag);
                    MessageBox.Show(strmsg, "작동 권한 없음");
                }
                else if (NetTools.Tools.IsLangChinese())
                {
                    strmsg = String.Format("没有权限把这个标记以非自动方式启动。\n想要更改值，请以有权限的用户名登录。\n\n标记={0}", tag);
                    MessageBox.Show(strmsg, "没有启动权限");
                }
                else
                {
                    strmsg = String.Format("Access to the TAG is denied.\nLOGIN another username to control the TAG\n\nTAG name={0}", tag);
                    MessageBox.Show(strmsg, "Access denied");
                }
            }
            else
            {
                ControlBoxStringTag frm = new ControlBoxStringTag(tag);
                // ShowDialog blocks until the dialog closes, and a modal form is not disposed on
                // closing, so the next line disposes it explicitly.
                frm.ShowDialog(owner);
                frm.Dispose();
            }
        }
    }
}
