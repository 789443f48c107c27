using JALRERO.Core595.Domain;
using JALRERO.Interfaces595;
using FX.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcPhongBan : UserControl
    {
        /// <summary>
        /// mã phòng ban cha của phòng ban gốc
        /// </summary>
        private const string ParentIdPhongBanGoc = "0";

        private List<nsPhongBan595> phongBans = new List<nsPhongBan595>();
        private InsLaoDongService _laoDongService;
        public UcPhongBan()
        {
            InitializeComponent();
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                //load thông tin cho user control này
                LoadThongTinPhongBan();
            }
            _laoDongService = IoC.Resolve<InsLaoDongService>();
        }

        /// <summary>
        /// load thông tin danh sách phòng ban theo đơn vị
        /// </summary>
        public void LoadThongTinPhongBan()
        {
            //danh sách phòng ban
            var donViService = IoC.Resolve<InsPhongBan595Service>();
            phongBans = donViService.LayDanhSachPhongBan(CurrentContext.ThongTinChung.IdDonVi);
            //phòng ban gốc
            var phongBanGoc = phongBans.SingleOrDefault(t => t.parent_id == ParentIdPhongBanGoc);
            if (phongBanGoc != null)
            {
                //load dữ liệu treeview
                TreeNode root = new TreeNode(phongBanGoc.ten);
                root.Tag = phongBanGoc.ID;
                root.ContextMenuStrip = contextMenuPhongBan;
                //khởi tạo dữ liệu đệ quy cho treeview
                BuildTreeMenu(root);
                treePhongBan.Nodes.Clear();
                treePhongBan.Nodes.Add(root);
                treePhongBan.ExpandAll();
            }
            treePhongBan.Refresh();
            Application.DoEvents();
            if (treePhongBan.Nodes.Count > 0)
            {
                treePhongBan.SelectedNode = treePhongBan.Nodes[0];
            }
        }

        /// <summary>
        /// lấy dữ liệu tree phòng ban
        /// </summary>
        /// <param name="top"></param>
        private void BuildTreeMenu(TreeNode top)
        {
            var ParentPhongBan = new { node = top };
            foreach (var row in phongBans.Where(t => t.parent_id == ParentPhongBan.node.Tag.ToString()).ToList())
            {
                TreeNode node = new TreeNode(row.ten);
                node.Tag = row.ID;
                node.ContextMenuStrip = contextMenuPhongBan;
                ParentPhongBan.node.Nodes.Add(node);
                //build menu con
                BuildTreeMenu(node);
            }
        }

        #region Menu Right Click

        /// <summary>
        /// sự kiện click nút thêm phòng ban
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuThemPhongBan_Click(object sender, EventArgs e)
        {
            var nodeselect = (TreeNode)treePhongBan.SelectedNode;
            if (nodeselect != null)
            {
                FUpdatePhongBan f = new FUpdatePhongBan(nodeselect.Tag.ToString(), false);
                f.ShowInTaskbar = false;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    var newPhongBan = f.PhongBanNew;
                    TreeNode node = new TreeNode(newPhongBan.ten);
                    node.Tag = newPhongBan.ID;
                    node.ContextMenuStrip = contextMenuPhongBan;
                    nodeselect.Nodes.Add(node);
                    nodeselect.ExpandAll();
                }
            }
        }

        /// <summary>
        /// sự kiện click nút sửa phòng ban
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCapNhatPhongBan_Click(object sender, EventArgs e)
        {
            var nodeselect = (TreeNode)treePhongBan.SelectedNode;
            if (nodeselect != null)
            {
                FUpdatePhongBan f = new FUpdatePhongBan(nodeselect.Tag.ToString(), true);
                f.ShowInTaskbar = false;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    nodeselect.Text = f.PhongBanUpdateStr;
                }
            }
        }

        /// <summary>
        /// sự kiện click nút xóa phòng ban  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuXoaPhongBan_Click(object sender, EventArgs e)
        {
            var nodeselect = (TreeNode)treePhongBan.SelectedNode;
            if (nodeselect == null)
            {
                return;
            }
            var donViService = IoC.Resolve<InsPhongBan595Service>();
            IoC.Resolve<InsLaoDongService>();
            var IDnodeselect = nodeselect.Tag.ToString();
            var pbSelect = donViService.Getbykey(IDnodeselect);
            if (ZMessageNotify.YesNoQuestion("Bạn chắc chắn sẽ không xóa phòng ban mặc định," + "bạn sẽ phải chuyển lao động sang phòng ban khác trước khi chức năng này có ý nghĩa!   " + pbSelect.ten, "Thông Báo") == DialogResult.No)
            {
                return;
            }
            if (pbSelect.parent_id == ParentIdPhongBanGoc)
            {
                ZMessageNotify.OkError("Không thể xóa phòng ban gốc.", "Thông Báo");
                return;
            }
            var beginTran1 = donViService.BeginTran();
            try
            {
                //chuyển phòng ban con sang phòng ban cha
                var lstPBCons = donViService.LayDanhSachPhongBanCon(CurrentContext.ThongTinChung.IdDonVi, IDnodeselect);
                if (lstPBCons != null && lstPBCons.Count > 0)
                {
                    foreach (var item in lstPBCons)
                    {
                        //update lại phòng ban cha  của phòng ban cần xóa
                        var pbCon = donViService.Getbykey(item.ID);
                        pbCon.parent_id = pbSelect.parent_id;
                        donViService.Update(pbCon);
                    }
                }
                int totalRecord;
                //lao động thuộc phòng ban này
                var nsLDs = _laoDongService.SearchDataActive(CurrentContext.ThongTinChung.IdDonVi, string.Empty, IDnodeselect, 1, int.MaxValue, out totalRecord);
                //bỏ phòng ban của lao động thuộc phòng ban này
                for (int i = 0; i < nsLDs.Count; i++)
                {
                    nsLDs[i].MaPhongBan = string.Empty;
                    _laoDongService.Update(nsLDs[i]);
                }
                //thực hiện xóa phòng ban này
                donViService.Delete(pbSelect);
                donViService.CommitTran(beginTran1);
                //load lại thông tin
                LoadThongTinPhongBan();
            }
            catch (Exception ex)
            {
                LogFile.LogExceptionToFile(ex);
                donViService.RolbackTran(beginTran1);
                ZMessageNotify.OkError("Có lỗi xảy ra! \r\n", "Thông Báo");
            }
        }

        #endregion Menu Right Click

        #region properties :: phục vụ cho việc lấy thông tin

        /// <summary>
        /// lấy thông tin phòng ban đang được chọn
        /// </summary>
        /// <returns>Trả về id của phòng ban được chọn</returns>
        public string GetPhongBanSelectId()
        {
            var nodeselect = (TreeNode)treePhongBan.SelectedNode;
            if (nodeselect != null)
            {
                return nodeselect.Tag.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// lấy tên phòng ban được chọn hiện tại
        /// </summary>
        /// <returns></returns>
        public string GetPhongBanSelectText()
        {
            var nodeselect = (TreeNode)treePhongBan.SelectedNode;
            if (nodeselect != null)
            {
                return nodeselect.Text.ToString();
            }
            return string.Empty;
        }

        #endregion properties :: phục vụ cho việc lấy thông tin

        #region inherited member :: đè lên các phương thức ban đầu

        /// <summary>
        /// Hủy bỏ các đối tượng
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion inherited member :: đè lên các phương thức ban đầu
    }
}
