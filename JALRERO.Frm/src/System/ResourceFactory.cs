/*
 * Serves lookup catalogs and translation messages to the UI from one shared object. Each catalog
 * list is fetched from its service, resolved through IoC, on first read and kept for the object's
 * lifetime. The ValueList properties and the GetList...ByMa filters read those cached lists, so
 * the first call to any of them also triggers the load. Enum value lists are built on every read
 * and touch no cache. Translation entries are built once in the constructor, and the same list is
 * returned each time. The IoC container must be able to resolve a catalog's service before that
 * catalog is first read, not before the object is created.
 */
namespace System
{
    using JALRERO.Core595.DanhMuc;
    using JALRERO.Enum;
    using JALRERO.Frm.Utils;
    using JALRERO.Interfaces595;
    using JALRERO.Interfaces595.Base;
    using FX.Core;
    using LORSANIA.Data;
    using Infragistics.Win;
    using System.Collections.Generic;
    using System.Linq;

    public class ResourceFactory
    {
        /// <summary>
        /// Set once by the static constructor; Instance only reads it.
        /// </summary>
        private static ResourceFactory _instance;
        /// <summary>
        /// Each cache field stays null until its property is first read, and null means not yet
        /// loaded. If GetAll returns null, the field stays null and the next read calls the service
        /// again.
        /// </summary>
        private List<dmTinh> _lstDanhMucTinhCache;
        private List<dmHuyen> _lstDanhMucHuyenCache;
        private List<dmXa> _lstDanhMucXaCache;
        private List<dmThonXom> _lstDanhMucThonXomCache;
        private List<dmBenhVien> _lstDanhMucBenhVienCache;
        private List<dmMucHuongDRAROLOR> _lstDanhMucMucHuongDRAROLORCache;
        private List<dmLoaiGiayTo> _lstDanhMucLoaiGiayToCache;
        private List<dmQuocGia> _lstDanhMucQuocGiaCache;
        private List<dmDanToc> _lstDanhMucDanTocCache;
        private List<dmQuanHe> _lstDanhMucMoiQuanHeCache;
        private List<dmNhomHuong> _lstDanhMucNhomHuongCache;
        private List<dmNganHang> _lstDanhMucNganHangCache;
        private List<dmPhuongThucDong> _lstDanhMucPhuongThucDongCache;
        private List<dmHinhThucNhan> _lstHinhThucNhanCache;

        /// <summary>
        /// Filled by the constructor, so unlike the catalog caches it is never null after
        /// construction.
        /// </summary>
        private List<TranslateLanguage> _lstTranslateLanguage;

        /// <summary>
        /// Returns the object made by the static constructor. Objects made with the public
        /// constructor keep their own separate caches and are not reachable through this property.
        /// </summary>
        public static ResourceFactory Instance
        {
            get { return ResourceFactory._instance; }
        }

        /// <summary>
        /// Load-once pattern shared by every catalog property below: resolve the service, cast it
        /// with as, call GetAll and store the list. Later reads return the same list object, so an
        /// item any caller adds to or removes from it is seen by all later readers.
        /// </summary>
        public List<dmTinh> ListDanhMucTinhCache
        {
            get
            {
                if (this._lstDanhMucTinhCache == null)
                {
                    // If the resolved service does not implement IBaseDmService for dmTinh, the as
                    // cast yields null and the GetAll call throws NullReferenceException; the same
                    // holds for every catalog property.
                    this._lstDanhMucTinhCache = (IoC.Resolve<IdmTinhService>() as IBaseDmService<dmTinh, string>).GetAll();
                }

                return this._lstDanhMucTinhCache;
            }
        }

        public List<dmHuyen> ListDanhMucHuyenCache
        {
            get
            {
                if (this._lstDanhMucHuyenCache == null)
                {
                    // Huyen, Xa, ThonXom, BenhVien and NganHang cast to IBaseService, while the
                    // other catalogs cast to IBaseDmService. A change to either interface's GetAll
                    // affects only its own group of properties.
                    this._lstDanhMucHuyenCache = (IoC.Resolve<IdmHuyenService>() as IBaseService<dmHuyen, string>).GetAll();
                }

                return this._lstDanhMucHuyenCache;
            }
        }

        public List<dmXa> ListDanhMucXaCache
        {
            get
            {
                if (this._lstDanhMucXaCache == null)
                {
                    this._lstDanhMucXaCache = (IoC.Resolve<IdmXaService>() as IBaseService<dmXa, string>).GetAll();
                }

                return this._lstDanhMucXaCache;
            }
        }

        public List<dmThonXom> ListDanhMucThonXomCache
        {
            get
            {
                if (this._lstDanhMucThonXomCache == null)
                {
                    this._lstDanhMucThonXomCache = (IoC.Resolve<IdmThonXomService>() as IBaseService<dmThonXom, string>).GetAll();
                }

                return this._lstDanhMucThonXomCache;
            }
        }

        public List<dmBenhVien> ListDanhMucBenhVienCache
        {
            get
            {
                if (this._lstDanhMucBenhVienCache == null)
                {
                    this._lstDanhMucBenhVienCache = (IoC.Resolve<IdmBenhVienService>() as IBaseService<dmBenhVien, string>).GetAll();
                }

                return this._lstDanhMucBenhVienCache;
            }
        }

        public List<dmMucHuongDRAROLOR> ListDanhMucMucHuongDRAROLORCache
        {
            get
            {
                if (this._lstDanhMucMucHuongDRAROLORCache == null)
                {
                    this._lstDanhMucMucHuongDRAROLORCache = (IoC.Resolve<IdmMucHuongDRAROLORService>() as IBaseDmService<dmMucHuongDRAROLOR, string>).GetAll();
                }

                return this._lstDanhMucMucHuongDRAROLORCache;
            }
        }

        public List<dmLoaiGiayTo> ListDanhMucLoaiGiayToCache
        {
            get
            {
                if (this._lstDanhMucLoaiGiayToCache == null)
                {
                    this._lstDanhMucLoaiGiayToCache = (IoC.Resolve<IdmLoaiGiayToService>() as IBaseDmService<dmLoaiGiayTo, string>).GetAll();
                }

                return this._lstDanhMucLoaiGiayToCache;
            }
        }

        public List<dmQuocGia> ListDanhMucQuocGiaCache
        {
            get
            {
                if (this._lstDanhMucQuocGiaCache == null)
                {
                    this._lstDanhMucQuocGiaCache = (IoC.Resolve<IdmQuocGiaService>() as IBaseDmService<dmQuocGia, string>).GetAll();
                }

                return this._lstDanhMucQuocGiaCache;
            }
        }

        public List<dmDanToc> ListDanhMucDanTocCache
        {
            get
            {
                if (this._lstDanhMucDanTocCache == null)
                {
                    this._lstDanhMucDanTocCache = (IoC.Resolve<IdmDanTocService>() as IBaseDmService<dmDanToc, string>).GetAll();
                }

                return this._lstDanhMucDanTocCache;
            }
        }

        public List<dmQuanHe> ListDanhMucMoiQuanHeCache
        {
            get
            {
                if (this._lstDanhMucMoiQuanHeCache == null)
                {
                    this._lstDanhMucMoiQuanHeCache = (IoC.Resolve<IdmQuanHeService>() as IBaseDmService<dmQuanHe, string>).GetAll();
                }

                return this._lstDanhMucMoiQuanHeCache;
            }
        }

        public List<dmNhomHuong> ListDanhMucNhomHuongCache
        {
            get
            {
                if (this._lstDanhMucNhomHuongCache == null)
                {
                    this._lstDanhMucNhomHuongCache = (IoC.Resolve<IdmNhomHuongService>() as IBaseDmService<dmNhomHuong, string>).GetAll();
                }

                return this._lstDanhMucNhomHuongCache;
            }
        }

        public List<dmNganHang> ListDanhMucNganHangCache
        {
            get
            {
                if (this._lstDanhMucNganHangCache == null)
                {
                    this._lstDanhMucNganHangCache = (IoC.Resolve<IdmNganHangService>() as IBaseService<dmNganHang, string>).GetAll();
                }

                return this._lstDanhMucNganHangCache;
            }
        }

        public List<dmPhuongThucDong> ListDanhMucPhuongThucDongCache
        {
            get
            {
                if (this._lstDanhMucPhuongThucDongCache == null)
                {
                    this._lstDanhMucPhuongThucDongCache = (IoC.Resolve<IdmPhuongThucDongService>() as IBaseDmService<dmPhuongThucDong, string>).GetAll();
                }

                return this._lstDanhMucPhuongThucDongCache;
            }
        }

        public List<dmHinhThucNhan> ListHinhThucNhanCache
        {
            get
            {
                if (this._lstHinhThucNhanCache == null)
                {
                    this._lstHinhThucNhanCache = (IoC.Resolve<IdmHinhThucNhanService>() as IBaseDmService<dmHinhThucNhan, string>).GetAll();
                }

                return this._lstHinhThucNhanCache;
            }
        }

        /// <summary>
        /// Computed on every read: UIValueList builds the ValueList from the enum each time, and
        /// nothing is cached here.
        /// </summary>
        public ValueList ListGioiTinh
        {
            get
            {
                return UIValueList.GetValueListEnum<GioiTinh>();
            }
        }

        public ValueList ListPhuongThucDongJALRERO
        {
            get
            {
                return UIValueList.GetValueListEnum<PhuongThucDongJALRERO>();
            }
        }

        public ValueList ListCCNS
        {
            get
            {
                return UIValueList.GetValueListEnum<ECCNS>();
            }
        }

        public ValueList ListNguoiThamGia
        {
            get
            {
                return UIValueList.GetValueListEnum<NguoiThamGia>();
            }
        }

        /// <summary>
        /// The first read also loads the Tinh catalog through ListDanhMucTinhCache. The dmBase
        /// member names ma and ten are passed as strings via nameof, so renaming either member in
        /// dmBase is caught at compile time.
        /// </summary>
        public ValueList ValueListDanhMucTinhCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucTinhCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        /// <summary>
        /// Like the other catalog ValueList properties, this calls CreateValueList again on each
        /// read, while the list underneath comes from the cache.
        /// </summary>
        public ValueList ValueListDanhMucHuyenCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucHuyenCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucXaCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucXaCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucThonXomCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucThonXomCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucBenhVienCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucBenhVienCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucMucHuongDRAROLORCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucMucHuongDRAROLORCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucLoaiGiayToCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucLoaiGiayToCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucQuocGiaCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucQuocGiaCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucDanTocCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucDanTocCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucMoiQuanHeCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucMoiQuanHeCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucNhomHuongCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucNhomHuongCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucNganHangCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucNganHangCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        public ValueList ValueListDanhMucPhuongThucDongCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListDanhMucPhuongThucDongCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        /// <summary>
        /// Built from ListHinhThucNhanCache, which loads through IdmHinhThucNhanService on first
        /// use.
        /// </summary>
        public ValueList ValueListDanhMucHinhThucNhanCache
        {
            get
            {
                return UIValueList.CreateValueList(this.ListHinhThucNhanCache, nameof(dmBase.ma), nameof(dmBase.ten));
            }
        }

        /// <summary>
        /// Filters the cached Huyen list using C# string ==, which is ordinal and case-sensitive. A
        /// null code matches only items whose ma_tinh_thanh is null, and no match gives an empty
        /// list. ToList returns a new list, so the caller may add or remove entries without
        /// touching the cache, though the items themselves are shared.
        /// </summary>
        public List<dmHuyen> GetListQuanHuyenByMa(string ma_tinh_thanh)
        {
            return this.ListDanhMucHuyenCache.Where(c => c.ma_tinh_thanh == ma_tinh_thanh).ToList();
        }

        /// <summary>
        /// Both codes must match. For example, with items (T1, H1) and (T2, H1), calling with T1
        /// and H1 returns only the first, because the second item's ma_tinh_thanh differs.
        /// </summary>
        public List<dmXa> GetListXaPhuongByMa(string ma_tinh_thanh, string ma_quan_huyen)
        {
            return this.ListDanhMucXaCache.Where(c => c.ma_tinh_thanh == ma_tinh_thanh && c.ma_quan_huyen == ma_quan_huyen).ToList();
        }

        /// <summary>
        /// Matches on all three codes at once; if any one differs, including a null compared
        /// against a filled value, the item is dropped.
        /// </summary>
        public List<dmThonXom> GetListThonXomByMa(string ma_tinh_thanh, string ma_quan_huyen, string ma_phuong_xa)
        {
            return this.ListDanhMucThonXomCache.Where(c => c.ma_tinh_thanh == ma_tinh_thanh && c.ma_quan_huyen == ma_quan_huyen && c.ma_phuong_xa == ma_phuong_xa).ToList();
        }

        /// <summary>
        /// Filters hospitals by ma_tinh_thanh alone, the same way GetListQuanHuyenByMa filters
        /// Huyen items.
        /// </summary>
        public List<dmBenhVien> GetListBenhVienByMa(string ma_tinh_thanh)
        {
            return this.ListDanhMucBenhVienCache.Where(c => c.ma_tinh_thanh == ma_tinh_thanh).ToList();
        }

        /// <summary>
        /// Selects by ma_che_do. Calling it loads the NhomHuong catalog first if it is not yet
        /// cached.
        /// </summary>
        public List<dmNhomHuong> GetListNhomHuongByMa(string ma_che_do)
        {
            return this.ListDanhMucNhomHuongCache.Where(e => e.ma_che_do == ma_che_do).ToList();
        }

        /// <summary>
        /// Compares against ma_tinh, a different member name from the ma_tinh_thanh used by the
        /// other filters.
        /// </summary>
        public List<dmNganHang> GetListNganHangByMa(string ma_tinh)
        {
            return this.ListDanhMucNganHangCache.Where(e => e.ma_tinh == ma_tinh).ToList();
        }

        /// <summary>
        /// Returns the internal list itself, not a copy, so entries a caller adds or changes are
        /// seen by all later callers.
        /// </summary>
        public List<TranslateLanguage> GetListTranslateLanguage()
        {
            return _lstTranslateLanguage;
        }

        public void ReleaseCache()
        {
        }

        /// <summary>
        /// Runs once before the first use of the type, such as reading Instance. It calls the
        /// public constructor, which resolves no services, so creating the instance does not need
        /// the IoC container ready.
        /// </summary>
        static ResourceFactory()
        {
            ResourceFactory._instance = new ResourceFactory();
        }

        /// <summary>
        /// Builds only the translation list; every catalog cache starts null and loads on demand.
        /// </summary>
        public ResourceFactory()
        {
            // Ten fixed entries, each with a dotted Key plus Message and TranslationToVietnamese
            // text. No method in this class adds, removes or looks up entries by Key.
            this._lstTranslateLanguage = new List<TranslateLanguage>
            {
                new TranslateLanguage()
                {
                    // Key values are distinct within this list.
                    Key = "Common.Msg.Alert.Title",
                    Message = "Thông báo",
                    TranslationToVietnamese = "Thông báo"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Alert.Message_",
                    Message = "Thành công",
                    TranslationToVietnamese = "Đại ca bảo chữ này em cũng chả hiểu gì hết, mọi người cứ overide Message thôi bỏ qua cái text này nhé!!!"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Query.Title",
                    Message = "Xác nhận",
                    TranslationToVietnamese = "Xác nhận"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Query.Message",
                    Message = "Dữ liệu bạn nhập chưa được lưu hoặc kiểm tra lại. Bạn có chắc chắn muốn bỏ qua",
                    TranslationToVietnamese = "Dữ liệu bạn nhập chưa được lưu hoặc kiểm tra lại. Bạn có chắc chắn muốn bỏ qua"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Alert.Error",
                    Message = "Lỗi khi lưu thông tin  ",
                    TranslationToVietnamese = "Lỗi khi lưu thông tin "
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Query.Delete.Message",
                    Message = "Bạn có chắc chắn muốn xoá bản ghi này",
                    TranslationToVietnamese = "Bạn có chắc chắn muốn xoá bản ghi này"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.DeleteSuccess",
                    Message = "Xoá bản ghi thành công",
                    TranslationToVietnamese = "Xoá bản ghi thành công"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Query.Change.Message",
                    Message = "Dữ liệu bạn đang sửa chưa được lưu hoặc kiểm tra lại. Bạn có chắc chắn muốn chuyển dữ liệu?",
                    TranslationToVietnamese = "Dữ liệu bạn đang sửa chưa được lưu hoặc kiểm tra lại. Bạn có chắc chắn muốn chuyển dữ liệu?"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Warning.Title",
                    Message = "Cảnh báo",
                    TranslationToVietnamese = "Cảnh báo"
                },
                new TranslateLanguage()
                {
                    Key = "Common.Msg.Alert.MaThe",
                    Message = "Hiển thị thông tin thẻ sau khi đăng ký thành công.",
                    TranslationToVietnamese = "Hiển thị thông tin thẻ sau khi đăng ký thành công."
                }
            };
        }
    }
}
