-- Empty business database of the program (bhxh595.v6), in its plainest form: one table per NHibernate
-- mapping of JALRERO.Mapping595 with the mapped columns (SQLite columns need no declared type).
-- Program.InitializeDatabase creates the database from it when absent; AutoSQLiteHelper then adds its own tables/columns.
-- C70aHD_595Map.cs
CREATE TABLE [tk595_C70aHD] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595_Str], [LoaiDeNghi], [LoaiCheDo], [HoTen], [MaNhomHuong], [SoSoJALREROHienCo], [SoCon], [SoCMND], [TuyenBenhVien], [TuNgayBacSi], [DenNgayBacSi], [NgaySinhCon], [MaBenhDaiNgay], [SoNgayDonViDeNghi], [NgayNghiTuan], [DotBoSung], [DuyetSai], [HinhThucNhan], [TenHinhThucNhan], [SoTaiKhoan], [TenChuTaiKhoan], [MaNganHang], [MaTinh], [MaNhanVien], [GhiChu], [DieuKienKhamThai], [BienPhapKHHGD], [TuoiThai], [DieuKienSinhCon], [NghiDuongThai], [ChaNghiChamCon], [NgayNhanNuoi], [NgayDiLamThucTe], [NgayConChet], [SoBHXHNND], [PhauThuatThai32], [NgayGiamDinh], [TyLeSuyGiam], [TuNgayDonViDeNghi], [DienGiaiNoiDung], [LyDo], [DieuKienLamViec], [ThoiDiemTinh], [TinhTrang_DKTinhHuong], [ThoiDiem_DKTinhHuong], [TenNganHang], [DenNgayDonViDeNghi], [LoaiDieuKien], [TenGiaTriLoaiDieuKien]);
-- C70aHD_ThongTinKhac_595Map.cs
CREATE TABLE [tk595_C70aHD_Info] ([ID] PRIMARY KEY, [dot_ke_khai_id], [MaDonVi], [SoDienThoai], [SoTaiKhoan], [MoTai], [ChiNhanh], [DotXetDuyet], [CoDinhKem]);
-- D01TS_NoiDung_595Map.cs
CREATE TABLE [tk595_D01TS_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [TenBangKe], [KemTheo]);
-- D01TS_ThongTin_595Map.cs
CREATE TABLE [tk595_D01TS_ThongTin] ([ID] PRIMARY KEY, [dot_ke_khai_id], [HoTen], [MasoJALRERO], [TenLoaiVanBan], [DuongDanFile], [SoVanBan], [NgayBanHanh], [NgayHieuLuc], [CoQuanBanHanh], [TrichYeu], [NoiDungThamDinh], [ID_LaoDong_595]);
-- D02TS_LaoDong_595Map.cs
CREATE TABLE [tk595_D02TS_LaoDong] ([ID] PRIMARY KEY, [dot_ke_khai_id], [HoTen], [MasoJALRERO], [ChucVu], [TienLuong], [PhuCapCV], [PhuCapTNVK], [PhuCapTNNghe], [PhuCapLuong], [PhuCapBosung], [TuThang], [DenThang], [Ghichu], [PA], [TyleDong], [TinhLai], [DaCoSo], [MucHuong], [MaPhongBan], [MavungSS], [MavungLTT], [Loai], [ID_D02TS_STR], [ID_LaoDong_595], [TraThe], [SoTheDRAROLOR], [TienLuong_DK], [PhuCapCV_DK], [PhuCapTNVK_DK], [PhuCapTNNghe_DK], [NoiLamViec], [MaToKhai], [SoDienThoai]);
-- D02TS_ThongTinKhac_595Map.cs
CREATE TABLE [tk595_D02TS_ThongTinKhac] ([ID] PRIMARY KEY, [dot_ke_khai_id], [SoToBiaSoJALRERO], [SoToRoiSoJALRERO], [SoTheDRAROLOR], [NguoiLapBieu]);
-- D03TS_LaoDong_595Map.cs
CREATE TABLE [tk595_D03TS_LaoDong] ([ID] PRIMARY KEY, [dot_ke_khai_id], [HoTen], [MasoJALRERO], [NgaySinh], [GioiTinh], [MaTinhBenhVien], [MaBenhVien], [NgayBienLai], [SoBienLai], [Tiendong], [TiendongHienThi], [TyleNSNN], [Tungay], [Sothang], [TuThang], [DenThang], [Ghichu], [CCNS], [PA], [MavungSS], [MaPhongBan], [MucHuong], [Loai], [ID_D03TS_STR], [ID_LaoDong_595], [NguoiThamGiaDRAROLORSo]);
-- D03TS_ThongTinKhac_595Map.cs
CREATE TABLE [tk595_D03TS_ThongTinKhac] ([ID] PRIMARY KEY, [dot_ke_khai_id], [SoTheDRAROLOR], [LuongCoSo], [LoaiDoiTuong], [HinhThucTinh]);
-- D05TS_LaoDong_595Map.cs
CREATE TABLE [tk595_D05TS_LaoDong] ([ID] PRIMARY KEY, [dot_ke_khai_id], [HoTen], [MasoJALRERO], [MucTien], [Tuthang], [Sothang], [Tongtien], [TienTudong], [TienHotro], [Ghichu], [PA], [Tyle], [TyleNSNN], [Heso], [Phuongthuc], [CCNS], [Loai], [ID_D05TS_STR], [ID_LaoDong_595]);
-- D05TS_ThongTinKhac_595Map.cs
CREATE TABLE [tk595_D05TS_ThongTinKhac] ([ID] PRIMARY KEY, [dot_ke_khai_id], [SoSoJALRERO]);
-- GCN2_NoiDung_595Map.cs
CREATE TABLE [tk595_GCN2_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [MaTinhBenhVien], [MaBenhVien], [SoKCB], [SoLuuTru], [HoTen], [NgaySinh], [SoTheDRAROLOR], [GioiTinh], [DonViLamViec], [ChanDoan], [SoNgayNghi], [TuNgay], [DenNgay], [HoTenCha], [HoTenMe], [TenBenhVien]);
-- GCS_NoiDung_595Map.cs
CREATE TABLE [tk595_GCS_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [MaTinhBenhVien], [MaBenhVien], [So], [Quyen], [HoTenMe], [NamSinh], [DiaChiThuongTru], [SoCMND], [MaDanToc], [ThoiGianSinh], [SoConSinh], [HinhThucSinh], [GioiTinhCon], [CanNangCon], [TenConDuKien], [GhiChu], [HoTenCha]);
-- GDYK_NoiDung_595Map.cs
CREATE TABLE [tk595_GDYK_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [SoGDYK], [HDGDYK], [NgayGDYK], [HoTen], [NgaySinh], [DiaChi], [DinhDanh], [SoSoJALREROHienCo], [NguoiDeNghi], [VanBanDeNghi], [KhamGiamDinh], [BenhCanGiamDinh], [DangHuongCheDo], [KetLuanGiamDinh], [TyLeSuyGiam], [DeNghi]);
-- GKSTL_NoiDung_595Map.cs
CREATE TABLE [tk595_GKSTL_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [So], [HoTen], [NgaySinh], [GioiTinh], [DanToc], [QuocTich], [NoiSinh], [QueQuan], [SoDinhDanh], [HoTenMe], [NamSinhMe], [DanTocMe], [QuocTichMe], [NoiCuTruMe], [HoTenCha], [NamSinhCha], [DanTocCha], [QuocTichCha], [NoiCuTruCha]);
-- GKTTL_NoiDung_595Map.cs
CREATE TABLE [tk595_GKTTL_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [So], [HoTen], [NgaySinh], [GioiTinh], [MaDanToc], [MaQuocTich], [SoDinhDanh], [GiayToTuyThan], [ThoiGianChet], [NoiChet], [NguyenNhanChet], [MaSoGiayBaoTu], [CoQuanCapGBT], [NgayCapGBT]);
-- GRV_NoiDung_595Map.cs
CREATE TABLE [tk595_GRV_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [MaTinhBenhVien], [TenTinhBenhVien], [MaBenhVien], [TenBenhVien], [Khoa], [SoLuuTru], [MaYTe], [HoTen], [Tuoi], [GioiTinh], [MaDanToc], [TenDanToc], [NgheNghiep], [SoTheDRAROLOR], [GiaTriTuNgay], [GiaTriDenNgay], [DiaChi], [NgayGioVaoVien], [NgayGioRaVien], [ChuanDoan], [PhuongPhapDieuTri], [GhiChu], [TrucThuoc]);
-- LichSuGuiGiaoDichMap.cs
CREATE TABLE [LichSuGuiGiaoDich] ([ID] PRIMARY KEY, [amnd_date], [amnd_officer], [dot_ke_khai_id], [folder_ket_xuat], [so_ho_so_ao], [so_ho_so], [ten_loi], [file_export_signed], [ma_to_khai], [LichSuGuiGiaoDich_ID]);
-- M01BHSB_595Map.cs
CREATE TABLE [tk595_M01BHSB] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_M01B_595_Str], [LoaiDeNghi], [LoaiCheDo], [HoTen], [MaNhomHuong], [SoSoJALREROHienCo], [SoCon], [SoCMND], [TuyenBenhVien], [NgaySinhCon], [MaBenhDaiNgay], [TongSoNgay], [DotDaGiaiQuyet], [ChiTieuXacDinh], [NgayNghiTuan], [DotBoSung], [DuyetSai], [SoCCHoacThaiCL], [HinhThucNhan], [TenHinhThucNhan], [SoTaiKhoan], [TenChuTaiKhoan], [MaNganHang], [MaTinhNganHang], [MaNhanVien], [GhiChu], [DieuKienKhamThai], [SoSeriCT], [NgayTroLaiLamviec], [BienPhapKHHGD], [TuoiThai], [DieuKienSinhCon], [NghiDuongThai], [ChaNghiChamCon], [NgayNhanCon], [NgayDiLamThucTe], [NgayConChet], [SoBHXHNND], [PhauThuatThai32], [NgayGiamDinh], [TyLeSuyGiam], [TuNgay], [TuNgayDonVi], [LyDoDieuChinh], [TuNgayDuyetTruoc], [DieuKienLamViec], [NgayMeChet], [MangThaiHo], [NgayKetLuan], [TenNganHang], [DenNgay], [LoaiDieuKien], [TenGiaTriLoaiDieuKien], [MasoJALREROCuaCon], [MasoJALREROCuaMe], [TheDRAROLORCuaCon], [TheDRAROLORCuaMe], [SoCMNDCuaMe], [PhiGiamDinhYKhoa], [TenBenh]);
-- M01BHSB_ThongTinKhac_595Map.cs
CREATE TABLE [tk595_M01BHSB_Info] ([ID] PRIMARY KEY, [dot_ke_khai_id], [MaDonVi], [SoDienThoai], [SoTaiKhoan], [MoTai], [ChiNhanh], [DotXetDuyet], [ThuTruongDonVi], [KemHoSoGiay], [LyDoGiaiTrinh]);
-- NNC_NoiDung_595Map.cs
CREATE TABLE [tk595_NNC_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [NoiCapTrichLuc], [SoTrichLuc], [TenChaNuoi], [SoDinhDanhChaNuoi], [TenMeNuoi], [SoDinhDanhMeNuoi], [TenConNuoi], [NgaySinhConNuoi], [NoiDKNhanNuoi], [TrichLucTuSoDK], [NgayNhanCon]);
-- TDGDT_NoiDung_595Map.cs
CREATE TABLE [tk595_TDGDT_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [TenVoNMTH], [CMNDVoNMTH], [TenChongNMTH], [CMNDChongNMTH], [TenVoMTH], [CMNDVoMTH], [TenChongMTH], [CMNDChongMTH], [TenDuaTre], [NgaySinhDuaTre], [NoiBanGiao]);
-- TK1TS_LaoDong_595Map.cs
CREATE TABLE [tk595_TK1TS_LaoDong] ([ID] PRIMARY KEY, [dot_ke_khai_id], [HoTen], [NgaySinh], [GioiTinh], [QuocTich], [TenQuocTich], [DanToc], [TenDanToc], [Matinh_KS], [TenTinh_KS], [Mahuyen_KS], [TenHuyen_KS], [Maxa_KS], [TenXa_KS], [Diachi_NN], [Matinh_NN], [TenTinh_NN], [Mahuyen_NN], [TenHuyen_NN], [Maxa_NN], [TenXa_NN], [Ten_ChaMe_Giamho], [MasoJALRERO], [Dienthoai_LH], [CMND], [Maho_Giadinh], [Mucdong], [Phuongthuc], [StrPhuongthuc], [MaTinhBenhVien], [TenTinhBenhVien], [MaBenhVien], [TenBenhVien], [Noidung_Thaydoi], [HosoKemtheo], [CCNS], [reference_id], [ID_TK1TS_STR], [ID_LaoDong_595], [SoSoJALREROHienCo], [NgayCapCMND], [NoiCapCMND], [MaTinh_CMND], [NoiKhaiSinh], [DiaChiHoKhau], [NangNhocDocHai], [MaDonViDC], [TraThe], [MaPhongBan], [Matinh_HK], [Mahuyen_HK], [Maxa_HK], [SoTheDRAROLOR], [amnd_type], [LaChuHo], [LayDiaChiHKTheoKH], [LayDiaChiHKTheoKH_TV], [LayDiaChiHKTheoNN]);
-- TK1TS_PhuLuc_595Map.cs
CREATE TABLE [tk595_TK1TS_PhuLuc] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_LaoDong_595], [Hoten_Chuho], [DienThoai], [SoGiayTo], [LoaiGiayTo], [MaTinh], [TenTinh], [MaHuyen], [TenHuyen], [MaXa], [TenXa], [MaThon], [TenThon], [IDServer]);
-- TK1TS_PhuLuc_595SynMap.cs
CREATE TABLE [tk595_TK1TS_PhuLuc_Syn] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_LaoDong_595], [Hoten_Chuho], [DienThoai], [SoGiayTo], [LoaiGiayTo], [MaTinh], [TenTinh], [MaHuyen], [TenHuyen], [MaXa], [TenXa], [MaThon], [TenThon]);
-- TK1TS_ThanhVien_595Map.cs
CREATE TABLE [tk595_TK1TS_ThanhVien] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_PhuLuc_595], [ID_LaoDong_595], [HoTen], [MasoJALRERO], [NgaySinh], [GioiTinh], [Matinh_KS], [TenTinh_KS], [Mahuyen_KS], [TenHuyen_KS], [Maxa_KS], [TenXa_KS], [MoiQuanHe], [TenMoiQuanHe], [CMND], [Ghichu], [CCNS], [NguoiThamGia], [SoSoJALRERO], [ID_ThanhVien_In_DB], [ID_LaoDong_Binding], [IDServer]);
-- TK1TS_ThanhVien_595SynMap.cs
CREATE TABLE [tk595_TK1TS_ThanhVien_Syn] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_PhuLuc_595], [ID_LaoDong_595], [HoTen], [MasoJALRERO], [NgaySinh], [GioiTinh], [Matinh_KS], [TenTinh_KS], [Mahuyen_KS], [TenHuyen_KS], [Maxa_KS], [TenXa_KS], [MoiQuanHe], [TenMoiQuanHe], [CMND], [Ghichu], [CCNS], [NguoiThamGia], [SoSoJALRERO]);
-- TK3TS_NoiDung_595Map.cs
CREATE TABLE [tk595_TK3TS_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [MaDonVi], [TenDonVi], [MaSoThue], [DiaChi], [DiaChiDKKD], [LoaiHinh], [DienThoai], [Email], [SoQuyetDinh], [NoiCapQuyetDinh], [PhuongThucDong], [NoiDungs], [HoSoKemTheo]);
-- TTBA_NoiDung_595Map.cs
CREATE TABLE [tk595_TTBA_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [MaTinhBenhVien], [MaBenhVien], [HoTen], [GioiTinh], [DanToc], [SoTheDRAROLOR], [NgheNghiep], [NoiCongTac], [DiaChi], [NgayGioVaoVien], [NgayGioRaVien], [ChanDoanLucVao], [ChanDoanLucRa], [TomTatBenhAn], [GhiChu], [TenBenhVien]);
-- TTMTH_NoiDung_595Map.cs
CREATE TABLE [tk595_TTMTH_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [NgayLap], [ChungThuc], [TenVoNMTH], [CMNDVoNMTH], [TenChongNMTH], [CMNDChongNMTH], [TenVoMTH], [CMNDVoMTH], [TenChongMTH], [CMNDChongMTH]);
-- XNDT_NoiDung_595Map.cs
CREATE TABLE [tk595_XNDT_NoiDung] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ID_C70a_595], [ID_C70a_595_Str], [HoTen], [NgaySinh], [SoTheDRAROLOR], [DonViLamViec], [ChanDoan], [SoNgayNghi], [TuNgay], [DenNgay]);
-- cfgThongTinChungMap.cs
CREATE TABLE [cfgThongTinChung] ([ID] PRIMARY KEY, [amnd_date], [amnd_state], [amnd_officer], [amnd_prev], [amnd_type], [to_chuc_id], [cach_tinh_luong], [ma_vung], [muc_luong_co_so], [phuong_thuc_nhap], [ma_nghanh_nghe], [SoTaiKhoan], [MoTai], [ChiNhanh], [LuuLoaiD03]);
-- nsLaoDongMap.cs
CREATE TABLE [nsLaoDong] ([ID] PRIMARY KEY, [ToChucID], [HoTen], [NgaySinh], [GioiTinh], [QuocTich], [DanToc], [Matinh_KS], [Mahuyen_KS], [Maxa_KS], [Diachi_NN], [Matinh_NN], [Mahuyen_NN], [Maxa_NN], [Ten_ChaMe_Giamho], [MasoJALRERO], [Dienthoai_LH], [CMND], [Maho_Giadinh], [Mucdong], [MucTien], [Phuongthuc], [MaTinhBenhVien], [MaBenhVien], [Noidung_Thaydoi], [HosoKemtheo], [CCNS], [ChucVu], [TienLuong], [PhuCapCV], [PhuCapTNVK], [PhuCapTNNghe], [PhuCapLuong], [PhuCapBosung], [TuThang], [DenThang], [Ghichu], [PA], [TyleDong], [TinhLai], [DaCoSo], [MucHuong], [MaPhongBan], [MavungSS], [MavungLTT], [Sothang], [Tongtien], [TienTudong], [TienHotro], [Tiendong], [Tyle], [TyleNSNN], [Heso], [NgayBienLai], [SoBienLai], [Tungay], [DaDongBo], [SoSoJALREROHienCo], [SoTheDRAROLOR], [SoDienThoai], [amnd_state], [IDServer], [HeSoChenhLechBaoLuu], [NgayCapCMND], [MaTinh_CMND], [Matinh_HK], [Mahuyen_HK], [Maxa_HK], [HinhThucNhan], [MaTinhNganHang], [MaNganHang], [SoTaiKhoan], [TenChuTaiKhoan]);
-- nsLaoDongSynMap.cs
CREATE TABLE [nsLaoDong_Syn] ([ID] PRIMARY KEY, [ToChucID], [HoTen], [NgaySinh], [GioiTinh], [QuocTich], [DanToc], [Matinh_KS], [Mahuyen_KS], [Maxa_KS], [Diachi_NN], [Matinh_NN], [Mahuyen_NN], [Maxa_NN], [Ten_ChaMe_Giamho], [MasoJALRERO], [Dienthoai_LH], [CMND], [Maho_Giadinh], [Mucdong], [MucTien], [Phuongthuc], [MaTinhBenhVien], [MaBenhVien], [Noidung_Thaydoi], [HosoKemtheo], [CCNS], [ChucVu], [TienLuong], [PhuCapCV], [PhuCapTNVK], [PhuCapTNNghe], [PhuCapLuong], [PhuCapBosung], [TuThang], [DenThang], [Ghichu], [PA], [TyleDong], [TinhLai], [DaCoSo], [MucHuong], [MaPhongBan], [MavungSS], [MavungLTT], [Sothang], [Tongtien], [TienTudong], [TienHotro], [Tiendong], [Tyle], [TyleNSNN], [Heso], [NgayBienLai], [SoBienLai], [Tungay], [DaDongBo], [SoSoJALREROHienCo]);
-- nsPhongBan595Map.cs
CREATE TABLE [nsPhongBan] ([ID] PRIMARY KEY, [amnd_date], [amnd_state], [amnd_officer], [amnd_prev], [amnd_type], [to_chuc_id], [ten], [ma], [phong_ban_id], [parent_id]);
-- nsQuaTrinhDong595Map.cs
CREATE TABLE [nsQuaTrinhDong595] ([ID] PRIMARY KEY, [NhanSuID], [NgayBatDau], [TienLuong], [PhuCapCV], [PhuCapTNVK], [PhuCapTNNghe], [PhuCapLuong], [PhuCapBosung], [PA], [TuThang], [DenThang]);
-- tk595_DKBHYTLT_595Map.cs
CREATE TABLE [tk595_DKBHYTLT] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ho_ten], [so_so_jalrero], [tu_thang], [den_thang], [so_thang_lien_tuc]);
-- tk595_DKBHYTLT_Info_595Map.cs
CREATE TABLE [tk595_DKBHYTLT_Info] ([ID] PRIMARY KEY, [dot_ke_khai_id], [nguoi_lap_bieu], [ten_don_vi], [ma_don_vi]);
-- tk595_DKBHYT_595Map.cs
CREATE TABLE [tk595_DKBHYT] ([ID] PRIMARY KEY, [dot_ke_khai_id], [ho_ten], [so_so_jalrero], [noi_dung_de_nghi], [ghi_chu], [loai]);
-- tk595_DKBHYT_Info_595Map.cs
CREATE TABLE [tk595_DKBHYT_Info] ([ID] PRIMARY KEY, [dot_ke_khai_id], [tong_so_lao_dong_cong_ty], [tong_so_lao_dong_de_nghi_cap_the], [gia_tri_su_dung_tu_ngay], [gia_tri_su_dung_den_ngay], [nguoi_lap_bieu], [ten_don_vi], [ma_don_vi]);
-- tkDotKeKhaiMap.cs
CREATE TABLE [tkDotKeKhai] ([ID] PRIMARY KEY, [amnd_date], [amnd_state], [amnd_officer], [amnd_prev], [amnd_type], [to_chuc_id], [dot_ke_khai_id], [ma_quy_trinh], [ma_to_khai], [ma], [ten], [thang], [nam], [so_ho_so], [da_gui], [da_ky], [folder_ket_xuat], [hasdata], [so_ho_so_ao], [trang_thai]);
-- tkDotKeKhai_ToKhaiMap.cs
CREATE TABLE [tkDotKeKhai_ToKhai] ([ID] PRIMARY KEY, [amnd_date], [amnd_state], [amnd_officer], [amnd_prev], [amnd_type], [to_chuc_id], [dot_ke_khai_id], [ma_quy_trinh], [ma_to_khai], [ma], [ten], [thang], [nam], [so_ho_so], [da_gui], [da_ky], [folder_ket_xuat], [hasdata]);
