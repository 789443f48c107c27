-- Reference-list database of the program (Data\DanhMuc.sdb), in its plainest form: one table per NHibernate mapping of
-- JALRERO.ListOfItems with the mapped columns (SQLite columns need no declared type), and a few real rows for the
-- lists the dm* services read from it (districts, communes, hospitals and their levels, insurance offices, banks,
-- benefit groups by regime: ma_che_do 1 sickness, 2 maternity, 3 convalescence, as the claims' LoaiCheDo; long-term
-- illnesses, ID = ma as C70a-HD stores the ID and M01B-HSB the code, under the codes of the welcome screen's list).
-- Provinces and the other lists are read from the Json folder (BaseDmServiceWinFormFileJson), not from here.
-- Bootstrapper.InitializeDanhMuc creates the database from it when it is absent.
CREATE TABLE [dmHuyen] ([ID] PRIMARY KEY, [ma], [ma_cu], [ten], [ma_tinh_thanh], [ma_hanh_chinh]);
CREATE TABLE [XA] ([ID] PRIMARY KEY, [ma], [ten], [he_so_khu_vuc], [ma_quan_huyen], [ma_tinh_thanh], [ma_hanh_chinh], [khu_vuc], [ma_cu], [ma_quan_huyen_cu]);
CREATE TABLE [DM_ThonXom] ([ID] PRIMARY KEY, [ma], [ten], [ma_phuong_xa], [ma_hanh_chinh], [ma_quan_huyen], [ma_tinh_thanh]);
CREATE TABLE [dmBenhVien] ([ID] PRIMARY KEY, [ma], [ten], [viet_tat], [ma_tinh_thanh], [ma_quan_huyen], [ma_cap_tren], [tuyen], [ma_hanh_chinh], [dia_chi], [loai]);
CREATE TABLE [DM_TUYEN_BENHVIEN] ([ID] PRIMARY KEY, [ma], [ten]);
CREATE TABLE [dmCQBHXH] ([ID] PRIMARY KEY, [ma], [ten], [ma_tinh], [ma_huyen], [ma_vung_hn], [ma_hanh_chinh], [ma_sms], [ma_cha], [ma_quan_ly], [ma_cu], [ten_tinh_viet_tat], [ten_dia_ban_hanh_chinh], [ky_hieu_thu], [ten_cq_jalrero_viet_tat], [dia_chi]);
CREATE TABLE [DM_NGANHANG] ([ID] PRIMARY KEY, [ma], [ten], [ma_ngan_hang], [ma_ngan_hang_jalrero], [ma_tinh], [ma_cha], [ten_chi_nhanh]);
CREATE TABLE [DM_NhomHuong] ([ID] PRIMARY KEY, [ma], [ten], [ma_che_do], [loai_nhom_huong], [ds_ma_cot_lien_quan], [tinh_trang], [thoi_diem], [tu_ngay], [den_ngay]);
CREATE TABLE [dmBenhDaiNgay] ([ID] PRIMARY KEY, [ma], [ten], [ma_benh_icd10], [ma_benh_tt33], [ma_benh_tt34], [ma_benh_tt46]);

INSERT INTO [dmHuyen] ([ID], [ma], [ten], [ma_tinh_thanh], [ma_hanh_chinh]) VALUES
 ('001', '001', 'Quận Ba Đình', '01', '001'),
 ('002', '002', 'Quận Hoàn Kiếm', '01', '002'),
 ('006', '006', 'Quận Đống Đa', '01', '006'),
 ('760', '760', 'Quận 1', '79', '760'),
 ('774', '774', 'Quận 5', '79', '774');

INSERT INTO [XA] ([ID], [ma], [ten], [ma_quan_huyen], [ma_tinh_thanh], [ma_hanh_chinh]) VALUES
 ('00001', '00001', 'Phường Phúc Xá', '001', '01', '00001'),
 ('00004', '00004', 'Phường Trúc Bạch', '001', '01', '00004'),
 ('00037', '00037', 'Phường Phúc Tân', '002', '01', '00037'),
 ('26734', '26734', 'Phường Tân Định', '760', '79', '26734'),
 ('26737', '26737', 'Phường Đa Kao', '760', '79', '26737');

INSERT INTO [DM_TUYEN_BENHVIEN] ([ID], [ma], [ten]) VALUES
 ('1', '1', 'Tuyến trung ương'),
 ('2', '2', 'Tuyến tỉnh'),
 ('3', '3', 'Tuyến huyện'),
 ('4', '4', 'Tuyến xã');

INSERT INTO [dmBenhVien] ([ID], [ma], [ten], [ma_tinh_thanh], [ma_quan_huyen], [tuyen], [dia_chi]) VALUES
 ('01929', '01929', 'Bệnh viện Bạch Mai', '01', '006', '1', '78 Giải Phóng, Đống Đa, Hà Nội'),
 ('01913', '01913', 'Bệnh viện Hữu nghị Việt Đức', '01', '002', '1', '40 Tràng Thi, Hoàn Kiếm, Hà Nội'),
 ('01013', '01013', 'Bệnh viện Đa khoa Xanh Pôn', '01', '001', '2', '12 Chu Văn An, Ba Đình, Hà Nội'),
 ('79001', '79001', 'Bệnh viện Chợ Rẫy', '79', '774', '1', '201B Nguyễn Chí Thanh, Quận 5, TP Hồ Chí Minh');

INSERT INTO [dmCQBHXH] ([ID], [ma], [ten], [ma_tinh], [ma_huyen], [ma_cha], [ma_quan_ly]) VALUES
 ('01', '01', 'Bảo hiểm xã hội thành phố Hà Nội', '01', NULL, NULL, '01'),
 ('00101', '00101', 'Bảo hiểm xã hội quận Ba Đình', '01', '001', '01', '00101'),
 ('00102', '00102', 'Bảo hiểm xã hội quận Hoàn Kiếm', '01', '002', '01', '00102'),
 ('79', '79', 'Bảo hiểm xã hội Thành phố Hồ Chí Minh', '79', NULL, NULL, '79'),
 ('07901', '07901', 'Bảo hiểm xã hội Quận 1', '79', '760', '79', '07901');

INSERT INTO [DM_NGANHANG] ([ID], [ma], [ten], [ma_ngan_hang], [ma_tinh], [ten_chi_nhanh]) VALUES
 ('201', '201', 'Ngân hàng TMCP Công thương Việt Nam (VietinBank)', '201', '01', 'Hội sở chính'),
 ('202', '202', 'Ngân hàng TMCP Đầu tư và Phát triển Việt Nam (BIDV)', '202', '01', 'Hội sở chính'),
 ('203', '203', 'Ngân hàng TMCP Ngoại thương Việt Nam (Vietcombank)', '203', '01', 'Hội sở chính'),
 ('204', '204', 'Ngân hàng Nông nghiệp và Phát triển Nông thôn Việt Nam (Agribank)', '204', '01', 'Hội sở chính');

INSERT INTO [DM_NhomHuong] ([ID], [ma], [ten], [ma_che_do]) VALUES
 ('21', '21', 'Ốm đau dài ngày', '1'),
 ('42', '42', 'Thai sản khi sinh con', '2'),
 ('C01', 'C01', 'Dưỡng sức phục hồi sức khỏe', '3');

INSERT INTO [dmBenhDaiNgay] ([ID], [ma], [ten], [ma_benh_icd10], [ma_benh_tt33], [ma_benh_tt34], [ma_benh_tt46]) VALUES
 ('BDN001', 'BDN001', 'Lao các loại', 'A15', '1', '1', '1'),
 ('BDN002', 'BDN002', 'Đái tháo đường', 'E11', '2', '2', '2'),
 ('BDN003', 'BDN003', 'Tăng huyết áp', 'I10', '3', '3', '3');
