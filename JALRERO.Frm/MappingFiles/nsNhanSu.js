[
 {
  "PropertyName": "ma_so",
  "source": "ma_so",
  "destination": "ma_so",
  "title": "Mã số BHXH",
  "Column": {
   "Key": "ma_so",
   "Value": "Mã số BHXH"
  }
 },
 {
  "PropertyName": "ho_ten",
  "source": "ho_ten",
  "destination": "ho_ten",
  "title": "Họ và tên",
  "Column": {
   "Key": "ho_ten",
   "Value": "Họ và tên"
  }
 },
 {
  "PropertyName": "ho",
  "source": "ho",
  "destination": "ho",
  "title": "Họ",
  "Column": {
   "Key": "ho",
   "Value": "Họ"
  }
 },
 {
  "PropertyName": "ten",
  "source": "ten",
  "destination": "ten",
  "title": "Tên",
  "Column": {
   "Key": "ten",
   "Value": "Tên"
  }
 },
 {
  "PropertyName": "ngay_sinh",
  "source": "ngay_sinh",
  "destination": "ngay_sinh",
  "title": "Ngày sinh",
  "Column": {
   "Key": "ngay_sinh",
   "Value": "Ngày sinh"
  }
 },
 {
  "PropertyName": "gioi_tinh",
  "source": "gioi_tinh",
  "destination": "gioi_tinh",
  "title": "Giới tính",
  "Column": {
   "Key": "gioi_tinh",
   "Value": "Giới tính"
  }
 },
 {
  "PropertyName": "dan_toc",
  "source": "dan_toc",
  "destination": "dan_toc",
  "title": "Dân tộc",
  "Column": {
   "Key": "dan_toc",
   "Value": "Dân tộc"
  }
 },
 {
  "PropertyName": "quoc_tich",
  "source": "quoc_tich",
  "destination": "quoc_tich",
  "title": "Quốc tịch",
  "Column": {
   "Key": "quoc_tich",
   "Value": "Quốc tịch"
  }
 },
 {
  "PropertyName": "dinh_danh",
  "source": "dinh_danh",
  "destination": "dinh_danh",
  "title": "Số CMND/CCCD",
  "Column": {
   "Key": "dinh_danh",
   "Value": "Số CMND/CCCD"
  }
 },
 {
  "PropertyName": "ma_phong_ban",
  "source": "ma_phong_ban",
  "destination": "ma_phong_ban",
  "title": "Phòng ban",
  "Column": {
   "Key": "ma_phong_ban",
   "Value": "Phòng ban"
  }
 },
 {
  "PropertyName": "chuc_vu",
  "source": "chuc_vu",
  "destination": "chuc_vu",
  "title": "Chức vụ",
  "Column": {
   "Key": "chuc_vu",
   "Value": "Chức vụ"
  }
 },
 {
  "PropertyName": "tu_thang",
  "source": "tu_thang",
  "destination": "tu_thang",
  "title": "Từ tháng",
  "Column": {
   "Key": "tu_thang",
   "Value": "Từ tháng"
  }
 },
 {
  "PropertyName": "den_thang",
  "source": "den_thang",
  "destination": "den_thang",
  "title": "Đến tháng",
  "Column": {
   "Key": "den_thang",
   "Value": "Đến tháng"
  }
 },
 {
  "PropertyName": "muc_luong",
  "source": "muc_luong",
  "destination": "muc_luong",
  "title": "Mức lương",
  "Column": {
   "Key": "muc_luong",
   "Value": "Mức lương"
  }
 },
 {
  "PropertyName": "he_so_luong",
  "source": "he_so_luong",
  "destination": "he_so_luong",
  "title": "Hệ số lương",
  "Column": {
   "Key": "he_so_luong",
   "Value": "Hệ số lương"
  }
 }
]