/*
 * Edits a chat-account policy made of the shared normal settings plus a QQ and a WeChat account
 * list, each with an on/off check box. LoadLayout parses the policy's additional text into info,
 * binds both grids to its lists and syncs the toolbar buttons. The add, edit and delete handlers
 * then change those lists in place and refresh the matching grid. GetSaveValue checks the boxes
 * against the lists, writes the flags back into info and serializes it into additional.
 */
using DevExpress.XtraBars;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core2.Views.PolicySetting;
using NSEC.MP.Common;
using NSEC.View.Collection.View.DesktopManagement;
using System;
using System.Windows.Forms;

namespace NSEC.View.Policy.Views.DesktopManagement
{
	public partial class ChatAccountSettingView : BaseModule
	{
		/// <summary>
		/// Holds both account lists and both on/off flags; the grids are bound to its lists, so
		/// replacing it means rebinding the grids as LoadLayout does.
		/// </summary>
		private AccountParam info = new AccountParam();

		public ChatAccountSettingView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// An argument that is not a CommonParam leaves the view untouched; an empty additional
		/// string keeps the current info and check box values.
		/// </summary>
		public override void LoadLayout(object obj)
		{
			CommonParam commonParam = obj as CommonParam;
			if (commonParam == null)
			{
				return;
			}
			this.normalView.LoadLayout(commonParam);
			if (!string.IsNullOrEmpty(commonParam.additional))
			{
				this.info = AccountData.Getinfos(commonParam.additional);
				this.ceQQ.EditValue = this.info.QQOn;
				this.ceWechat.EditValue = this.info.WechatOn;
			}
			this.gcQQ.DataSource = this.info.QQinfos;
			this.gcWechat.DataSource = this.info.Wechatinfos;
			// Called directly so the button states match the data even when the check boxes did
			// not change and so raised no event.
			this.ceQQ_CheckedChanged(null, null);
			this.ceWechat_CheckedChanged(null, null);
		}

		private void ceQQ_CheckedChanged(object sender, EventArgs e)
		{
			this.bbiQQAdd.Enabled = this.ceQQ.Checked;
			// Delete also needs at least one row, so a checked box with an empty list leaves only
			// add usable.
			this.bbiQQDel.Enabled = (this.ceQQ.Checked && this.info.QQinfos.Count > 0);
		}

		private void gvQQ_RowCountChanged(object sender, EventArgs e)
		{
			this.bbiQQDel.Enabled = (this.info.QQinfos.Count > 0);
		}

		private void bbiQQAdd_ItemClick(object sender, ItemClickEventArgs e)
		{
			// QQ entries are created with accountType "0" and WeChat ones with "1"; the new object
			// joins the list only when the dialog returns OK.
			CommonDetailData commonDetailData = new CommonDetailData
			{
				accountType = "0"
			};
			ChatAccountSettingForm chatAccountSettingForm = new ChatAccountSettingForm(commonDetailData, true);
			DialogResult dialogResult = chatAccountSettingForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				this.info.QQinfos.Add(commonDetailData);
				this.gcQQ.RefreshDataSource();
			}
			chatAccountSettingForm.Dispose();
		}

		private void gvAccount_DoubleClick(object sender, EventArgs e)
		{
			CommonDetailData commonDetailData = this.gvQQ.GetFocusedRow() as CommonDetailData;
			if (commonDetailData == null)
			{
				return;
			}
			// The focused row object itself is handed to the dialog, with no copy made here, so on
			// OK only a grid refresh follows.
			ChatAccountSettingForm chatAccountSettingForm = new ChatAccountSettingForm(commonDetailData, true);
			DialogResult dialogResult = chatAccountSettingForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				this.gcQQ.RefreshDataSource();
			}
			chatAccountSettingForm.Dispose();
		}

		private void bbiQQDel_ItemClick(object sender, ItemClickEventArgs e)
		{
			CommonDetailData commonDetailData = this.gvQQ.GetFocusedRow() as CommonDetailData;
			if (commonDetailData == null)
			{
				return;
			}
			// Removes the focused object by reference from the list the grid is bound to, then
			// redraws the grid.
			this.info.QQinfos.Remove(commonDetailData);
			this.gcQQ.RefreshDataSource();
		}

		private void ceWechat_CheckedChanged(object sender, EventArgs e)
		{
			this.bbiWechatAdd.Enabled = this.ceWechat.Checked;
			this.bbiWechatDel.Enabled = (this.ceWechat.Checked && this.info.Wechatinfos.Count > 0);
		}

		private void gvWechat_RowCountChanged(object sender, EventArgs e)
		{
			this.bbiWechatDel.Enabled = (this.info.Wechatinfos.Count > 0);
		}

		private void bbiWechatAdd_ItemClick(object sender, ItemClickEventArgs e)
		{
			CommonDetailData commonDetailData = new CommonDetailData
			{
				accountType = "1"
			};
			ChatAccountSettingForm chatAccountSettingForm = new ChatAccountSettingForm(commonDetailData, true);
			DialogResult dialogResult = chatAccountSettingForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				this.info.Wechatinfos.Add(commonDetailData);
				this.gcWechat.RefreshDataSource();
			}
			chatAccountSettingForm.Dispose();
		}

		private void gvWechat_DoubleClick(object sender, EventArgs e)
		{
			CommonDetailData commonDetailData = this.gvWechat.GetFocusedRow() as CommonDetailData;
			if (commonDetailData == null)
			{
				return;
			}
			ChatAccountSettingForm chatAccountSettingForm = new ChatAccountSettingForm(commonDetailData, true);
			DialogResult dialogResult = chatAccountSettingForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				this.gcWechat.RefreshDataSource();
			}
			chatAccountSettingForm.Dispose();
		}

		private void bbiWechatDel_ItemClick(object sender, ItemClickEventArgs e)
		{
			CommonDetailData commonDetailData = this.gvWechat.GetFocusedRow() as CommonDetailData;
			if (commonDetailData == null)
			{
				return;
			}
			this.info.Wechatinfos.Remove(commonDetailData);
			this.gcWechat.RefreshDataSource();
		}

		/// <summary>
		/// Checks run in order and the first failure returns: no box checked (ChatBlock003), QQ
		/// checked with no accounts (ChatBlock001), WeChat checked with no accounts (ChatBlock002).
		/// Each failure selects the tab holding the problem and sets retError to PARAM. For
		/// example, QQ off and WeChat on with two accounts passes all three.
		/// </summary>
		public override object GetSaveValue()
		{
			CommonParam commonParam = this.normalView.GetSaveValue() as CommonParam;
			if (commonParam == null)
			{
				commonParam = new CommonParam();
			}
			if (!this.ceQQ.Checked && !this.ceWechat.Checked)
			{
				this.bvcmain.SelectedTab = this.bvtiQQ;
				commonParam.retError = CommonError.PARAM;
				commonParam.retValue = TextResources.ChatBlock003;
				return commonParam;
			}
			if (this.ceQQ.Checked && this.info.QQinfos.Count <= 0)
			{
				this.bvcmain.SelectedTab = this.bvtiQQ;
				commonParam.retError = CommonError.PARAM;
				commonParam.retValue = TextResources.ChatBlock001;
				return commonParam;
			}
			if (this.ceWechat.Checked && this.info.Wechatinfos.Count <= 0)
			{
				this.bvcmain.SelectedTab = this.bvtiWeChat;
				commonParam.retError = CommonError.PARAM;
				commonParam.retValue = TextResources.ChatBlock002;
				return commonParam;
			}
			// The check boxes map checked to "1" and unchecked to "0"; that text is stored as the
			// flags before info is serialized into additional.
			this.info.QQOn = this.ceQQ.EditValue.ToString();
			this.info.WechatOn = this.ceWechat.EditValue.ToString();
			commonParam.retError = CommonError.NONE;
			commonParam.additional = AccountData.CreateXML(this.info);
			return commonParam;
		}
	}
}
