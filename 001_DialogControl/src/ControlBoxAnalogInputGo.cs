/*
 * Checks whether the current user may control an analog input tag and, if so, opens a modal
 * control dialog for it. The tag's record is looked up first, then its protection flag, the user's
 * tag right and, for link types 0 and 1, an AO setpoint tag are checked in turn. Each failed check
 * shows a message in Korean, Chinese or English and stops without opening the dialog.
 */
using System.Windows.Forms;
using AutoLibLocal;
using NetTools;
using AutoLib;

namespace DialogControl
{
    public class ControlBoxAnalogInputGo
    {
        public ControlBoxAnalogInputGo()
        {
        }

        public void Go(Form owner, string tag)
        {
            // One-element array passed by ref to receive the lookup index.
            int[] nIndex = new int[1];
            TagAiClass structTag = TagLib.GetStructAI(tag, ref nIndex);
            // Tests the value-2 bit, so flags of 3 give 3 & 2 = 2 and block control.
            if ((structTag.wProtectFlags & 2) > 0)
            {
                if (Tools.IsLangKorean())
                    MessageBox.Show("이 태그는 제어 금지가 설정되어 있습니다.", structTag.tag);
                else if (Tools.IsLangChinese())
                    MessageBox.Show("这个标记已设置为禁止控制。", structTag.tag);
                else
                    MessageBox.Show("This tag protect to control.", structTag.tag);
                return;
            }
            // Denial needs no return because the dialog is only reached in the else branch.
            if (!SharedData.userInfo.IsHaveTagRight(structTag.tag))
            {
                string str;
                if (Tools.IsLangKorean())
                {
                    str = string.Format("이 태그를 수동 작동할 권한이 없습니다.\n값을 변경하려면 권한이 있는 사용자 이름으로\nLOGIN 하시기 바랍니다.\n\n태그={0}", structTag.tag);
                    MessageBox.Show(str, "작동 권한 없음");
                }
                else if (Tools.IsLangChinese())
                {
                    str = string.Format("没有权限把这个标记以非自动方式启动。\n想要更改值，请以有权限的用户名登录。\n\n标记={0}", structTag.tag);
                    MessageBox.Show(str, "没有启动权限");
                }
                else
                {
                    str = string.Format("Access to the TAG is denied.\nLOGIN another username to control the TAG\n\nTAG name={0}", structTag.tag);
                    MessageBox.Show(str, "Access denied");
                }
            }
            else
            {
                if (structTag.cTagLinkType == 0 ||
                    structTag.cTagLinkType == 1)
                {
                    // The lookup writes its result into the tag record's own setpoint index array.
                    TagLib.GetStructAI(structTag.sSubOutAnalogSP, ref structTag.nSubOutAnalogSP);
                    if (structTag.nSubOutAnalogSP[0] == TagLib.TAG_NOT_FOUND)
                    {
                        if (Tools.IsLangKorean())
                            MessageBox.Show("AO-SV 부분에 태그를 설정하지 않았습니다.");
                        else if (Tools.IsLangChinese())
                            MessageBox.Show("AO-SV 部分没有设置标记。");
                        else
                            MessageBox.Show("AO SetPoint Tag is not defined.");
                        return;
                    }
                }

                // The dialog receives the caller's tag string rather than structTag.tag.
                ControlBoxAnalogInput analogInput = new ControlBoxAnalogInput(tag);
                analogInput.ShowDialog(owner);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                analogInput.Dispose();
            }
        }
    }
}
