[
 {
  "Key": "STT",
  "MappingName": "STT",
  "title": "STT",
  "Column": {
   "Key": "STT",
   "Value": "STT"
  }
 },
 {
  "Key": "MasoJALRERO",
  "MappingName": "MasoJALRERO",
  "title": "Mã số BHXH",
  "Column": {
   "Key": "MasoJALRERO",
   "Value": "Mã số BHXH"
  }
 },
 {
  "Key": "HoTen",
  "MappingName": "HoTen",
  "title": "Họ và tên",
  "Column": {
   "Key": "HoTen",
   "Value": "Họ và tên"
  }
 },
 {
  "Key": "NgaySinh",
  "MappingName": "NgaySinh",
  "title": "Ngày sinh",
  "Column": {
   "Key": "NgaySinh",
   "Value": "Ngày sinh"
  }
 },
 {
  "Key": "GioiTinh",
  "MappingName": "GioiTinh",
  "title": "Giới tính",
  "Column": {
   "Key": "GioiTinh",
   "Value": "Giới tính"
  }
 },
 {
  "Key": "DanToc",
  "MappingName": "DanToc",
  "title": "Dân tộc",
  "Column": {
   "Key": "DanToc",
   "Value": "Dân tộc"
  }
 },
 {
  "Key": "QuocTich",
  "MappingName": "QuocTich",
  "title": "Quốc tịch",
  "Column": {
   "Key": "QuocTich",
   "Value": "Quốc tịch"
  }
 },
 {
  "Key": "CMND",
  "MappingName": "CMND",
  "title": "Số CMND/CCCD",
  "Column": {
   "Key": "CMND",
   "Value": "Số CMND/CCCD"
  }
 },
 {
  "Key": "SoDienThoai",
  "MappingName": "SoDienThoai",
  "title": "Số điện thoại",
  "Column": {
   "Key": "SoDienThoai",
   "Value": "Số điện thoại"
  }
 },
 {
  "Key": "Matinh_KS",
  "MappingName": "Matinh_KS",
  "title": "Tỉnh khai sinh",
  "Column": {
   "Key": "Matinh_KS",
   "Value": "Tỉnh khai sinh"
  }
 },
 {
  "Key": "Mahuyen_KS",
  "MappingName": "Mahuyen_KS",
  "title": "Huyện khai sinh",
  "Column": {
   "Key": "Mahuyen_KS",
   "Value": "Huyện khai sinh"
  }
 },
 {
  "Key": "Maxa_KS",
  "MappingName": "Maxa_KS",
  "title": "Xã khai sinh",
  "Column": {
   "Key": "Maxa_KS",
   "Value": "Xã khai sinh"
  }
 },
 {
  "Key": "Matinh_NN",
  "MappingName": "Matinh_NN",
  "title": "Tỉnh hộ khẩu",
  "Column": {
   "Key": "Matinh_NN",
   "Value": "Tỉnh hộ khẩu"
  }
 },
 {
  "Key": "Mahuyen_NN",
  "MappingName": "Mahuyen_NN",
  "title": "Huyện hộ khẩu",
  "Column": {
   "Key": "Mahuyen_NN",
   "Value": "Huyện hộ khẩu"
  }
 },
 {
  "Key": "Maxa_NN",
  "MappingName": "Maxa_NN",
  "title": "Xã hộ khẩu",
  "Column": {
   "Key": "Maxa_NN",
   "Value": "Xã hộ khẩu"
  }
 },
 {
  "Key": "Diachi_NN",
  "MappingName": "Diachi_NN",
  "title": "Địa chỉ hộ khẩu",
  "Column": {
   "Key": "Diachi_NN",
   "Value": "Địa chỉ hộ khẩu"
  }
 },
 {
  "Key": "MaPhongBan",
  "MappingName": "MaPhongBan",
  "title": "Phòng ban",
  "Column": {
   "Key": "MaPhongBan",
   "Value": "Phòng ban"
  }
 },
 {
  "Key": "ChucVu",
  "MappingName": "ChucVu",
  "title": "Chức vụ",
  "Column": {
   "Key": "ChucVu",
   "Value": "Chức vụ"
  }
 },
 {
  "Key": "TienLuong",
  "MappingName": "TienLuong",
  "title": "Tiền lương",
  "Column": {
   "Key": "TienLuong",
   "Value": "Tiền lương"
  }
 },
 {
  "Key": "PhuCapCV",
  "MappingName": "PhuCapCV",
  "title": "Phụ cấp chức vụ",
  "Column": {
   "Key": "PhuCapCV",
   "Value": "Phụ cấp chức vụ"
  }
 },
 {
  "Key": "PhuCapTNVK",
  "MappingName": "PhuCapTNVK",
  "title": "Phụ cấp TNVK",
  "Column": {
   "Key": "PhuCapTNVK",
   "Value": "Phụ cấp TNVK"
  }
 },
 {
  "Key": "PhuCapTNNghe",
  "MappingName": "PhuCapTNNghe",
  "title": "Phụ cấp TN nghề",
  "Column": {
   "Key": "PhuCapTNNghe",
   "Value": "Phụ cấp TN nghề"
  }
 },
 {
  "Key": "PhuCapLuong",
  "MappingName": "PhuCapLuong",
  "title": "Phụ cấp lương",
  "Column": {
   "Key": "PhuCapLuong",
   "Value": "Phụ cấp lương"
  }
 },
 {
  "Key": "PhuCapBosung",
  "MappingName": "PhuCapBosung",
  "title": "Phụ cấp bổ sung",
  "Column": {
   "Key": "PhuCapBosung",
   "Value": "Phụ cấp bổ sung"
  }
 },
 {
  "Key": "TuThang",
  "MappingName": "TuThang",
  "title": "Từ tháng",
  "Column": {
   "Key": "TuThang",
   "Value": "Từ tháng"
  }
 },
 {
  "Key": "DenThang",
  "MappingName": "DenThang",
  "title": "Đến tháng",
  "Column": {
   "Key": "DenThang",
   "Value": "Đến tháng"
  }
 },
 {
  "Key": "TyleDong",
  "MappingName": "TyleDong",
  "title": "Tỷ lệ đóng",
  "Column": {
   "Key": "TyleDong",
   "Value": "Tỷ lệ đóng"
  }
 },
 {
  "Key": "MucHuong",
  "MappingName": "MucHuong",
  "title": "Mức hưởng",
  "Column": {
   "Key": "MucHuong",
   "Value": "Mức hưởng"
  }
 },
 {
  "Key": "MavungSS",
  "MappingName": "MavungSS",
  "title": "Mã vùng SS",
  "Column": {
   "Key": "MavungSS",
   "Value": "Mã vùng SS"
  }
 },
 {
  "Key": "MavungLTT",
  "MappingName": "MavungLTT",
  "title": "Mã vùng LTT",
  "Column": {
   "Key": "MavungLTT",
   "Value": "Mã vùng LTT"
  }
 },
 {
  "Key": "Maho_Giadinh",
  "MappingName": "Maho_Giadinh",
  "title": "Mã hộ gia đình",
  "Column": {
   "Key": "Maho_Giadinh",
   "Value": "Mã hộ gia đình"
  }
 },
 {
  "Key": "Ten_ChaMe_Giamho",
  "MappingName": "Ten_ChaMe_Giamho",
  "title": "Cha mẹ/giám hộ",
  "Column": {
   "Key": "Ten_ChaMe_Giamho",
   "Value": "Cha mẹ/giám hộ"
  }
 },
 {
  "Key": "MaBenhVien",
  "MappingName": "MaBenhVien",
  "title": "Mã bệnh viện",
  "Column": {
   "Key": "MaBenhVien",
   "Value": "Mã bệnh viện"
  }
 },
 {
  "Key": "MaTinhBenhVien",
  "MappingName": "MaTinhBenhVien",
  "title": "Tỉnh bệnh viện",
  "Column": {
   "Key": "MaTinhBenhVien",
   "Value": "Tỉnh bệnh viện"
  }
 }
]