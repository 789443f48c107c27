using JALRERO.Core595;
using LORSANIA.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FX.Core;
using JALRERO.Core595.Domain.D02_TS;
using JALRERO.Core595.Model;
using JALRERO.Utils;
using JALRERO.Enum;
using JALRERO.Interfaces595;
using JALRERO.Service595;

namespace JALRERO.Interfaces595.Model
{
    /// <summary>
    /// Nguyên tắc áp dụng:
    /// - Service không thao tác tới UI
    /// - Service chỉ trả về dữ liệu sau import và thực hiện insert, update, delete,...
    /// - Service xử lý theo yêu cầu Phía View (sử dụng 1 số biến bool, int,...)
    /// </summary>
    [Serializable]
    public partial class D02TS_Model_595_HNService : BaseModel
    {
        public D02TS_Model_595_HNService()
        {
            _itkD02_NSLaoDong_595Service = FX.Core.IoC.Resolve<ItkD02TS_LaoDong_595Service>();
            _itkD02_ThongTinKhac_595Service = FX.Core.IoC.Resolve<ItkD02TS_ThongTinKhac_595Service>();
            _itkTK1_NSLaoDong_595Service = FX.Core.IoC.Resolve<ItkTK1TS_LaoDong_595Service>();
            _itkTK1_PhuLuc_595Service = FX.Core.IoC.Resolve<ItkTK1TS_PhuLuc_595Service>();
            _itkTK1_ThanhVien_595Service = FX.Core.IoC.Resolve<ItkTK1TS_ThanhVien_595Service>();
        }

        public D02TS_Model_595_HNService(JALRERO.Core595.Domain.tkDotKeKhai tkDotKeKhai) : this()
        {
            dot_ke_khai = tkDotKeKhai;
        }

        ItkD02TS_LaoDong_595Service _itkD02_NSLaoDong_595Service;
        ItkD02TS_ThongTinKhac_595Service _itkD02_ThongTinKhac_595Service;

        ItkTK1TS_LaoDong_595Service _itkTK1_NSLaoDong_595Service;
        ItkTK1TS_PhuLuc_595Service _itkTK1_PhuLuc_595Service;
        ItkTK1TS_ThanhVien_595Service _itkTK1_ThanhVien_595Service;
        PropertyDefault<D02TS_LaoDong_595_HN_Model> d02PropertyDefault = new PropertyDefault<D02TS_LaoDong_595_HN_Model>();
        PropertyDefault<PhuLuc_TK1TS_Model> model_phulucPropertyDefault = new PropertyDefault<PhuLuc_TK1TS_Model>(); 

        public override bool Update(Dictionary<int, List<Guid>> deletedId, object lstUpdate, object info, object transaction, out string message, Action<int> updateProcess = null)
        {
            ESave result = ESave.isInserted;
            var flag = true;
            var session_tran = _itkD02_NSLaoDong_595Service.BeginTran();
            #region try catch
            try
            {
                //Tạo phiếu kê khai
                UpdateInfo(info, session_tran);
                //Xóa từng mục trong danh sách được markdelete trước khi insert
                Delete(deletedId, session_tran); 
                //Update từng nhân sự
                var count = 0;
                var data_update = ((List<D02TS_LaoDong_595_HN_Model>)lstUpdate).CloneObject();
                foreach (D02TS_LaoDong_595_HN_Model item in data_update)
                {
                    var dienthoai = item.Dienthoai_LH;
                    if (string.IsNullOrEmpty(dienthoai))
                    {
                        dienthoai = item.SoDienThoai;
                    }
                    item.Dienthoai_LH = string.IsNullOrEmpty(item.Dienthoai_LH) ? dienthoai : item.Dienthoai_LH;
                    item.SoDienThoai = string.IsNullOrEmpty(item.SoDienThoai) ? dienthoai : item.SoDienThoai;

                    bool isInserted = false;
                    //Kiểm tra tồn tại
                    var d02_NSLaoDong_595_InDb = _itkD02_NSLaoDong_595Service.Getbykey(item.IDD02);

                    if (d02_NSLaoDong_595_InDb == null)
                    {
                        isInserted = true;
                    }
                    count++;
                    var d02_stt_str = count.ToString();

                    NsLaoDongModel nsLaoDongModel = new NsLaoDongModel();
                  
                     
                    {
                        ConvertProcess.ConvertOneParent(item, nsLaoDongModel, maPropertyDefault.NameProperty(d => d.ID), maPropertyDefault.NameProperty(d => d.amnd_state)); 
                    };
                    nsLaoDongModel.ToChucID = dot_ke_khai.to_chuc_id;
                    nsLaoDongModel.ID = item.ID_LaoDong_595;
                    modelLaoDong.UpdateNhanSuAndSearch(nsLaoDongModel);
                    if (isInserted)
                    {
                        var d02_LaoDong_595 = new D02TS_LaoDong_595();
                        ConvertProcess.ConvertOneParent(item, d02_LaoDong_595);
                        d02_LaoDong_595.ID = Guid.NewGuid();
                        d02_LaoDong_595.dot_ke_khai_id = new Guid(dot_ke_khai.ID);
                        d02_LaoDong_595.ID_D02TS_STR = d02_stt_str;
                        d02_LaoDong_595.ID_LaoDong_595 = nsLaoDongModel.ID;
                        _itkD02_NSLaoDong_595Service.CreateNew(d02_LaoDong_595);
                    }
                    else
                    {
                        ConvertProcess.ConvertOneParent(item, d02_NSLaoDong_595_InDb, maPropertyDefault.NameProperty(d => d.ID));
                        d02_NSLaoDong_595_InDb.ID_LaoDong_595 = nsLaoDongModel.ID;
                        _itkD02_NSLaoDong_595Service.Update(d02_NSLaoDong_595_InDb);
                    }
                    if (count % 100 == 0)
                    {
                        _itkD02_NSLaoDong_595Service.CommitTran(session_tran);
                        if (count < data_update.Count)
                        {
                            session_tran = _itkD02_NSLaoDong_595Service.BeginTran();
                        }
                    }
                }
                if (count == 0 || count % 100 != 0)
                {
                    _itkD02_NSLaoDong_595Service.CommitTran(session_tran);
                }
                result = ESave.isUpdated;
            }
            catch (Exception ex)
            {
                _itkD02_NSLaoDong_595Service.RolbackTran(session_tran);
                LogFile.LogExceptionToFile(ex, LogFileType.APPLICATION, "");
                result = ESave.isError;
                flag = false;
            }
            #endregion
            message = result.GetDescription();
            return flag;
        }

        public override bool UpdateInfo(object info, object tran)
        {
            #region chỉ được có duy nhất các dòng này xuất hiện ở phần update thông tin tờ khai

            var interfaces595 = info as D02TS_ThongTinKhac_595;
            Guid id = new Guid(dot_ke_khai.ID);
            var bool_insert = false;
            var model_595_db = _itkD02_ThongTinKhac_595Service.GetInfoByDotID(id);
            if (model_595_db == null)
            {
                model_595_db = new D02TS_ThongTinKhac_595 { ID = Guid.NewGuid() };
                bool_insert = true;
            }
            #endregion
            {
                {
                    model_595_db.SoToBiaSoJALRERO = interfaces595.SoToBiaSoJALRERO;
                }
                {
                    model_595_db.SoToBiaSoJALRERO = interfaces595.SoToBiaSoJALRERO;
                }
                {
                    model_595_db.SoToRoiSoJALRERO = interfaces595.SoToRoiSoJALRERO;
                }
                {
                    model_595_db.SoToRoiSoJALRERO = interfaces595.SoToRoiSoJALRERO;
                }
                {
                    model_595_db.SoTheDRAROLOR = interfaces595.SoTheDRAROLOR;
                }
                {
                    model_595_db.SoTheDRAROLOR = interfaces595.SoTheDRAROLOR;
                }
            };
            {
#if D02TS_DONGBO_THONGTIN
                //0. Đồng bộ thông tin tờ khai
                model_595_db.ToChucID = dot_ke_khai.to_chuc_id;
                model_595_db.Year = dot_ke_khai.year;
                model_595_db.Quy = dot_ke_khai.quy;
                model_595_db.Thang = dot_ke_khai.thang;
                model_595_db.LoaiToKhai = dot_ke_khai.phan_loai_to_khai;
                model_595_db.DaiDienLoaiHinh = dot_ke_khai.id_dv_ld;
                model_595_db.cer_serial = dot_ke_khai.cer_serial ?? "";
                //1. Thông tin đại diện
                model_595_db.FullName = MyUserInfo.FullnameUnicode;
                model_595_db.PositionName = MyUserInfo.division_name;
#endif
                model_595_db.dot_ke_khai_id = id;
            }
            //2. Lưu xuống database
            if (bool_insert)
            {
                _itkD02_ThongTinKhac_595Service.CreateNew(model_595_db);
            }
            else
            {
                _itkD02_ThongTinKhac_595Service.Update(model_595_db);
            }
            return true;
        }

        /// <summary>
        /// Xóa toàn bộ dữ liệu
        /// </summary>
        public override bool DeleteAll(string idDonVi, object transaction)
        {
            Guid id = new Guid(dot_ke_khai.ID);
            var tran = _itkD02_NSLaoDong_595Service.BeginTran();
            try
            {
                _itkD02_NSLaoDong_595Service.DeleteByDotID(id, idDonVi);
                {
                    _itkD02_ThongTinKhac_595Service.DeleteByDotID(id, idDonVi);
                }
                _itkD02_NSLaoDong_595Service.CommitTran(tran);
                return true;
            }
            catch (Exception ex)
            {
                _itkD02_NSLaoDong_595Service.RolbackTran(tran);
                LogFile.LogExceptionToFile(ex, LogFileType.APPLICATION, "");
                return false;
            }
        }

        public override bool Delete(Dictionary<int, List<Guid>> dsId, object transaction)
        {
            if (dsId.ContainsKey((int)ETableName.eTK1TS_PhuLuc))
            {
                 IoC.Resolve<ItkTK1TS_PhuLuc_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_PhuLuc]);
            }
            if (dsId.ContainsKey((int)ETableName.eTK1TS_ThanhVien))
            {
                 IoC.Resolve<ItkTK1TS_ThanhVien_595Service>().DeleteByListID(dsId[(int)ETableName.eTK1TS_ThanhVien]);
            }
            if (dsId.ContainsKey((int)ETableName.eD02TS_LaoDong))
            {
                 _itkD02_NSLaoDong_595Service.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
                return _itkD02_NSLaoDong_595Service.DeleteByListID(dsId[(int)ETableName.eD02TS_LaoDong]);
            }
            return true;
        }

        public override object ImportExcel(DataTable dataTable, object dataGrid, bool add_new, Action<int> updateProcess = null, DataSet dataTable_PhuLuc = null)
        {
            var data = dataGrid == null ? new List<D02TS_LaoDong_595_HN_Model>() : ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject();
            if (!add_new)
            {
                AddDictoryDelete(data.Select(x => x.ID).ToList());
                data.Clear();
            }
            List<D02TS_LaoDong_595_HN_Model> totalList = (List<D02TS_LaoDong_595_HN_Model>)Import_Convert_NSLaoDong(dataTable, updateProcess, dataTable_PhuLuc); //1. Import danh sách cơ bản
            foreach ( D02TS_LaoDong_595_HN_Model item in totalList )
            {
                item.Ghichu = "Imported!" + item.PA + " " + item.Ghichu;
            }
            data.AddRange(totalList); //2. Thêm mới vào bảng Grid
            return data;
        }

        public override object ImportNsLaoDongToGrid(object dataGrid, Dictionary<Guid, NsLaoDongModel> list)
        {
            List<D02TS_LaoDong_595_HN_Model> totalList = new List<D02TS_LaoDong_595_HN_Model>();
            List<D02TS_LaoDong_595_HN_Model> dataOld = ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject();
            totalList.AddRange((List<D02TS_LaoDong_595_HN_Model>)SetNhanSu(list)); //1. Đồng bộ dữ liệu từ Ns Lao động sang
            if (dataGrid != null && dataGrid is List<D02TS_LaoDong_595_HN_Model> && ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).Count > 0)
            {
                dataOld = ((List<D02TS_LaoDong_595_HN_Model>)dataOld).Where(x => x.ID_LaoDong_595 == Guid.Empty).ToList();
                totalList.AddRange(dataOld); //2. Thêm mới vào bảng Grid
            }
            return totalList;
        }

        public override object CopyData(string id_dot_sao_chep, object dataGrid, bool add_new)
        {
            var data = dataGrid == null ? new List<D02TS_LaoDong_595_HN_Model>() : ((List<D02TS_LaoDong_595_HN_Model>)dataGrid).CloneObject();

            if (!add_new)
            {
                AddDictoryDelete(data.Select(x => x.ID).ToList());
                data.Clear();
            }

            data.AddRange((List<D02TS_LaoDong_595_HN_Model>)LoadData(id_dot_sao_chep, false));
            return data;
        }
    }
}
