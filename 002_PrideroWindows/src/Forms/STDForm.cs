/*
 * Gives forms that derive from it a shared way to show message dialogs and to check the text of
 * input controls. Every ShowMessage overload ends in the four-argument one. That overload moves
 * the call onto the form's UI thread when needed, maps the message type to an icon, and hands
 * display to one STDMessageForm that this form creates lazily and keeps. The check methods read a
 * control's trimmed Text, report failures through ShowMessage as error dialogs, and return whether
 * the value passed.
 */
using System;
using System.Windows.Forms;

namespace Pridero.Windows.Forms
{
    /// <summary>
    /// 用于一些公共业务的一些实现过程
    /// 
    /// 统一的消息提示对话框
    /// </summary>
    public partial class STDForm : Form
    {
        #region 该部分用于实现消息对话框
        /// <summary>
        /// STDMessageForm
        /// </summary>
        private STDMessageForm msgForm;
        /// <summary>
        /// STDMessageForm
        /// </summary>
        protected STDMessageForm MsgForm
        {
            get
            {
                // The dialog form is built on first use only, so a form that never shows a message
                // never creates one; later calls reuse the same instance, which is tied to this
                // form.
                if (msgForm == null)
                {
                    msgForm = new STDMessageForm(this);
                }
                return msgForm;
            }
        }
        #endregion

        /// <summary>
        /// Matches the four-argument ShowMessage so that method can be re-invoked on the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate DialogResult ShowMessageDelegate(MessageTypeEnum type, MessageBoxButtons buttons, string title, string msg);

        public STDForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 消息对话框
        /// </summary>
        /// <param name="type">对话框类型</param>
        /// <param name="title">消息标题</param>
        /// <param name="msg">消息内容</param>
        /// <returns>点击按钮返回</returns>
        public DialogResult ShowMessage(MessageTypeEnum type, string title, string msg)
        {
            // Defaults to a single OK button.
            return ShowMessage(type, MessageBoxButtons.OK, title, msg);
        }

        /// <summary>
        /// 消息对话框
        /// </summary>
        /// <param name="type">对话框类型</param>
        /// <param name="buttons">按钮信息</param>
        /// <param name="msg">消息内容</param>
        /// <returns>点击按钮返回</returns>
        public DialogResult ShowMessage(MessageTypeEnum type, MessageBoxButtons buttons, string msg)
        {
            // The title is left empty.
            return ShowMessage(type, buttons, "", msg);
        }

        /// <summary>
        /// 消息对话框
        /// </summary>
        /// <param name="type">对话框类型</param>
        /// <param name="buttons">按钮信息</param>
        /// <param name="title">消息标题</param>
        /// <param name="msg">消息内容</param>
        /// <returns>点击按钮返回</returns>
        public DialogResult ShowMessage(MessageTypeEnum type, MessageBoxButtons buttons, string title, string msg)
        {
            // When called from another thread, the same call is repeated on the thread that owns
            // the form's handle. The caller blocks until the user closes the dialog, and Invoke
            // returns the boxed DialogResult.
            if (this.InvokeRequired)
            {
                ShowMessageDelegate d = new ShowMessageDelegate(ShowMessage);
                return (DialogResult)this.Invoke(d, new object[] { type, buttons, title, msg });
            }

            // Any type other than Info, Error or Warning keeps this value and shows no icon.
            MessageBoxIcon icon = MessageBoxIcon.None;
            switch (type)
            {
                case MessageTypeEnum.Info:
                    icon = MessageBoxIcon.Information;
                    break;
                case MessageTypeEnum.Error:
                    icon = MessageBoxIcon.Error;
                    break;
                case MessageTypeEnum.Warning:
                    icon = MessageBoxIcon.Warning;
                    break;
            }
            return MsgForm.Show(title, msg, buttons, icon);
        }

        #region 用于实现一些界面常用的检查和判断

        /// <summary>
        /// 判断是否有值
        /// </summary>
        /// <param name="name">要显示提示的名称</param>
        /// <param name="c">要检查值的控件</param>
        /// <returns>有值返回true</returns>
        public bool CheckRequiredValue(string name, Control c)
        {
            // Whitespace-only text counts as empty: "  " trims to length 0 and fails.
            bool isChecked = c.Text.Trim().Length > 0;
            if (!isChecked)
            {
                ShowMessage(MessageTypeEnum.Error, "", "\"" + name + "\", " + ModuleResources.required_value);
            }
            return isChecked;
        }

        /// <summary>
        /// 判断长整型数值
        /// </summary>
        /// <param name="name">要显示提示的名称</param>
        /// <param name="c">要检查值的控件</param>
        /// <param name="required">是否必须的</param>
        /// <returns></returns>
        public bool CheckLongValue(string name, Control c, bool required)
        {
            bool isChecked = true;
            if (required)
            {
                isChecked = CheckRequiredValue(name, c);
            }
            // An optional empty field passes without parsing. A required empty field has already
            // failed and shown its own message, so only one dialog appears.
            if (isChecked && c.Text.Trim().Length > 0)
            {
                try
                {
                    // Text such as "1.5", "abc" or "9223372036854775808" (one past long.MaxValue)
                    // throws, is caught below, and is reported as not numeric.
                    long.Parse(c.Text);
                    isChecked = true;
                }
                catch
                {
                    isChecked = false;
                }
                if (!isChecked)
                {
                    ShowMessage(MessageTypeEnum.Error, "", "\"" + name + "\", " + ModuleResources.only_numeric);
                }
            }
            return isChecked;
        }

        #endregion
    }
}
