/*
 * Exports the current unit's staff whose state is "Nghi" to two sheets of one Excel file. Each
 * person becomes an NsLaoDongModel with a running sequence number and a department name in place
 * of the department code. Every household member on that person's appendix becomes a row tagged
 * with the same sequence number. Each list gets a property-to-column map. Registry setting
 * ExportTenDiaDanh can swap the birth and residence place codes for names. HoSo is written to the
 * path first, then Muc2 is written to the same path.
 */
using FX.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRERO.Interfaces595;
using JALRERO.Core595.Domain;
using JALRERO.Core595.Model;
using JALRERO.Frm.Utils;

namespace JALRERO.Frm.ModuleNhanSu
{
    public partial class UcNhanSuNghi : UserControl
    {
        /// <summary>
        /// path names the target workbook; both sheets are written into it.
        /// </summary>
        public void CreateExcelTeamplate(string path)
        {
            IdmTinhService serviceDmTinh = IoC.Resolve<IdmTinhService>();
            IdmHuyenService serviceDmHuyen = IoC.Resolve<IdmHuyenService>();
            IdmXaService serviceDmXa = IoC.Resolve<IdmXaService>();
            IoC.Resolve<InsLaoDongService>();
            ItkTK1TS_PhuLuc_595Service serviceTK1TS_Muc2 = IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            ItkTK1TS_ThanhVien_595Service serviceTK1TS_Muc2TV = IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
            InsPhongBan595Service servicePhuongBan = IoC.Resolve<InsPhongBan595Service>();

            PropertyDefault<NsLaoDongModel> propertyNsLaoDongModel = new PropertyDefault<NsLaoDongModel>();
            PropertyDefault<PhuLuc_TK1TS_Model> propertyTK1TS_PhuLuc = new PropertyDefault<PhuLuc_TK1TS_Model>();

            List<NsLaoDongModel> msgList = new List<NsLaoDongModel>();
            List<PhuLuc_TK1TS_Model> listMuc2 = new List<PhuLuc_TK1TS_Model>();

            // Sequence number shared by both sheets. It rises once per person even when the person
            // has no appendix, so Muc2 numbers can skip. For example, members of the first and
            // third person carry STT 1 and 3, and nothing carries 2.
            int index = 1;

            // svLaoDong is queried through its IBaseService interface. Only records whose ToChucID
            // matches the current unit's IdDonVi and whose amnd_state is exactly "Nghi" are taken.
            // ToList loads them all before the loop.
            List<nsLaoDong> nsLaoDongs = ((LORSANIA.Data.IBaseService<nsLaoDong, Guid>)svLaoDong).Query
                .Where(x => x.ToChucID == CurrentContext.ThongTinChung.IdDonVi && x.amnd_state == "Nghi")
                .ToList();
            foreach (var d in nsLaoDongs)
            {
                NsLaoDongModel nSLaoDongModel = new NsLaoDongModel();
                // The model is filled from the entity first; the sequence number and department
                // fields are then overwritten.
                ConvertProcess.ConvertOneParent<nsLaoDong, NsLaoDongModel>(d, nSLaoDongModel, new string[0]);
                nSLaoDongModel.STT = index;
                // From here on, MaPhongBan holds the department name rather than its code. An
                // empty code, or a code with no department record, becomes "N/A", and that is what
                // appears in the department column of HoSo.
                if (string.IsNullOrEmpty(nSLaoDongModel.MaPhongBan))
                {
                    nSLaoDongModel.MaPhongBan = "N/A";
                }
                else
                {
                    nsPhongBan595 nsPhongBan595 = ((LORSANIA.Data.IBaseService<nsPhongBan595, string>)servicePhuongBan).Getbykey(nSLaoDongModel.MaPhongBan);
                    if (nsPhongBan595 != null)
                    {
                        nSLaoDongModel.MaPhongBan = nsPhongBan595.ten;
                    }
                    else
                    {
                        nSLaoDongModel.MaPhongBan = "N/A";
                    }
                }
                msgList.Add(nSLaoDongModel);

                // Member rows are produced only when an appendix exists for the person's ID. A
                // person without an appendix adds nothing to Muc2.
                TK1TS_PhuLuc_595 tk1TS_PhuLuc_595 = (TK1TS_PhuLuc_595)serviceTK1TS_Muc2.GetByIDLaoDong(d.ID);
                if (tk1TS_PhuLuc_595 != null)
                {
                    foreach (TK1TS_ThanhVien_595 item in serviceTK1TS_Muc2TV.GetByIDLaoDong(d.ID))
                    {
                        // Every member row gets its own model, filled from the shared appendix
                        // first and then from that member's record.
                        PhuLuc_TK1TS_Model phuLuc_TK1TS_Model = new PhuLuc_TK1TS_Model();
                        ConvertProcess.ConvertOneParent<TK1TS_PhuLuc_595, PhuLuc_TK1TS_Model>(tk1TS_PhuLuc_595, phuLuc_TK1TS_Model, new string[0]);
                        ConvertProcess.ConvertOneParent<TK1TS_ThanhVien_595, PhuLuc_TK1TS_Model>(item, phuLuc_TK1TS_Model, new string[0]);
                        phuLuc_TK1TS_Model.STT = index;
                        // The member's NguoiThamGia is read through ThanhVien and stored in CCNS.
                        // A null value becomes 0.
                        int? nguoiThamGia = ((JALRERO.Core595.Domain.TK1_TS.ThanhVien)item).NguoiThamGia;
                        phuLuc_TK1TS_Model.CCNS = nguoiThamGia.GetValueOrDefault();
                        listMuc2.Add(phuLuc_TK1TS_Model);
                    }
                }
                index++;
            }

            //Hồ sơ
            TeamplateExcel _ho = new TeamplateExcel();
            // Each entry pairs a model property name with a target column. HoSo's first block runs
            // from A to T in the order listed.
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.STT), Cell = CellExcel.A });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MasoJALRERO), Cell = CellExcel.B });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.HoTen), Cell = CellExcel.C });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.NgaySinh), Cell = CellExcel.D });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.CCNS), Cell = CellExcel.E });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.GioiTinh), Cell = CellExcel.F });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.QuocTich), Cell = CellExcel.G });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.DanToc), Cell = CellExcel.H });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Matinh_KS), Cell = CellExcel.I });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Mahuyen_KS), Cell = CellExcel.J });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Maxa_KS), Cell = CellExcel.K });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Diachi_NN), Cell = CellExcel.L });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Matinh_NN), Cell = CellExcel.M });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Mahuyen_NN), Cell = CellExcel.N });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Maxa_NN), Cell = CellExcel.O });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Ten_ChaMe_Giamho), Cell = CellExcel.P });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.SoDienThoai), Cell = CellExcel.Q });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.CMND), Cell = CellExcel.R });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.NgayCapCMND), Cell = CellExcel.S });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaTinh_CMND), Cell = CellExcel.T });

            // Adding columnOffset moves each letter two columns right, assuming CellExcel values
            // run in letter order. For example, S + 2 lands on U right after MaTinh_CMND in T, and
            // the block ends with TenChuTaiKhoan at AT. AM is not used in the letters, so the
            // shifted layout leaves AO empty between TyleNSNN at AN and HinhThucNhan at AP.
            int columnOffset = 2;
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.Maho_Giadinh), Cell = CellExcel.S + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaTinhBenhVien), Cell = CellExcel.T + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaBenhVien), Cell = CellExcel.U + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.ChucVu), Cell = CellExcel.V + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TienLuong), Cell = CellExcel.W + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.HeSoChenhLechBaoLuu), Cell = CellExcel.X + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.PhuCapCV), Cell = CellExcel.Y + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.PhuCapTNVK), Cell = CellExcel.Z + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.PhuCapTNNghe), Cell = CellExcel.AA + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.PhuCapLuong), Cell = CellExcel.AB + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.PhuCapBosung), Cell = CellExcel.AC + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TuThang), Cell = CellExcel.AD + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.DenThang), Cell = CellExcel.AE + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TyleDong), Cell = CellExcel.AF + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MucHuong), Cell = CellExcel.AG + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaPhongBan), Cell = CellExcel.AH + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MavungSS), Cell = CellExcel.AI + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MavungLTT), Cell = CellExcel.AJ + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TienTudong), Cell = CellExcel.AK + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TyleNSNN), Cell = CellExcel.AL + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.HinhThucNhan), Cell = CellExcel.AN + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaTinhNganHang), Cell = CellExcel.AO + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.MaNganHang), Cell = CellExcel.AP + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.SoTaiKhoan), Cell = CellExcel.AQ + columnOffset });
            _ho.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyNsLaoDongModel.NameProperty(x => x.TenChuTaiKhoan), Cell = CellExcel.AR + columnOffset });

            // Name export is on only when the stored value converts to the exact string "True". A
            // missing value converts to an empty string and leaves the codes unchanged. The swap
            // changes the HoSo models in place just before they are written; Muc2 rows keep their
            // codes.
            if (string.Equals(Convert.ToString(Application.UserAppDataRegistry.GetValue("ExportTenDiaDanh", null)), "True"))
            {
                using (var enume = msgList.GetEnumerator())
                {
                    while (enume.MoveNext())
                    {
                        var item = enume.Current;

                        // Each of the six place fields is replaced by the ten of the record that
                        // GetByMa returns for its code. Empty fields are skipped and stay empty.
                        string ma_Tinh_KS = item.Matinh_KS;
                        if (string.IsNullOrEmpty(ma_Tinh_KS) == false)
                        {
                            item.Matinh_KS = serviceDmTinh.GetByMa(ma_Tinh_KS).ten;
                        }
                        string ma_Huyen_KS = item.Mahuyen_KS;
                        if (string.IsNullOrEmpty(ma_Huyen_KS) == false)
                        {
                            item.Mahuyen_KS = serviceDmHuyen.GetByMa(ma_Huyen_KS).ten;
                        }
                        string ma_Xa_KS = item.Maxa_KS;
                        if (string.IsNullOrEmpty(ma_Xa_KS) == false)
                        {
                            item.Maxa_KS = serviceDmXa.GetByMa(ma_Xa_KS).ten;
                        }

                        string ma_Tinh_NN = item.Matinh_NN;
                        if (string.IsNullOrEmpty(ma_Tinh_NN) == false)
                        {
                            item.Matinh_NN = serviceDmTinh.GetByMa(ma_Tinh_NN).ten;
                        }
                        string ma_Huyen_NN = item.Mahuyen_NN;
                        if (string.IsNullOrEmpty(ma_Huyen_NN) == false)
                        {
                            item.Mahuyen_NN = serviceDmHuyen.GetByMa(ma_Huyen_NN).ten;
                        }
                        string ma_Xa_NN = item.Maxa_NN;
                        if (string.IsNullOrEmpty(ma_Xa_NN) == false)
                        {
                            item.Maxa_NN = serviceDmXa.GetByMa(ma_Xa_NN).ten;
                        }
                    }
                }
            }

            // HoSo goes into the workbook at path using the mapping built above, with 2 and two
            // nulls as the remaining arguments.
            new ExcelWrite().WriteList<NsLaoDongModel>(path, "HoSo",
                                            msgList,
                                            _ho.DanhSachTeamplateExcel,
                                            2,
                                            null,
                                            null);

            //Mục2
            TeamplateExcel _muc2 = new TeamplateExcel();
            // Muc2 entries are created without a column. The loop below assigns columns purely by
            // list position, so the order of these lines sets the sheet layout.
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.STT) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.NguoiThamGia) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.Hoten_Chuho) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.DienThoai) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.LoaiGiayTo_) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.SoGiayTo) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MaTinh) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MaHuyen) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MaXa) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MaThon) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.HoTen) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MasoJALRERO) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.SoSoJALRERO) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.NgaySinh) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.CCNS) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.GioiTinh) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.Matinh_KS) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.Mahuyen_KS) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.Maxa_KS) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.MoiQuanHe) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.CMND) });
            _muc2.DanhSachTeamplateExcel.Add(new DictonaryWriteExcel() { Property = propertyTK1TS_PhuLuc.NameProperty(x => x.Ghichu) });

            // Columns are assigned consecutively from A: 22 entries fill A through V. Inserting an
            // entry shifts every later column by one.
            int cellIndex = 0;
            foreach (DictonaryWriteExcel column in _muc2.DanhSachTeamplateExcel)
            {
                column.Cell = CellExcel.A + cellIndex++;
            }

            // Muc2 is written last, to the same path and with the same trailing arguments as HoSo.
            new ExcelWrite().WriteList<PhuLuc_TK1TS_Model>(path, "Muc2", listMuc2,
					_muc2.DanhSachTeamplateExcel,
					2,
					null,
					null);
        }
    }
}
