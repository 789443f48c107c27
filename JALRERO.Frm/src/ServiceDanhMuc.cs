/*
 * Gives static, shared access to eight catalogue services, each resolved through
 * FX.Core.IoC.Resolve and cached in a private static field. The static constructor resolves four
 * of them eagerly. The getters resolve any of the eight on first access if its field is still
 * null, then reuse the cached instance.
 */
using JALRERO.Interfaces595;

namespace JALRERO.Frm
{
    public static class ServiceDanhMuc
    {
        /// <summary>
        /// Runs once before the class is first used, filling the bench, commune, district and
        /// hamlet services. The getters still re-check these fields for null, so a null result from
        /// Resolve here is retried on the next access.
        /// </summary>
        static ServiceDanhMuc()
        {
            _idmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>();
            _idmXaService = FX.Core.IoC.Resolve<IdmXaService>();
            _idmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>();
            _idmThonXomService = FX.Core.IoC.Resolve<IdmThonXomService>();
        }

        private static IdmBenhVienService _idmBenhVienService;
        public static IdmBenhVienService IdmBenhVienService => _idmBenhVienService ??
                                                               (_idmBenhVienService = FX.Core.IoC.Resolve<IdmBenhVienService>());

        private static IdmThonXomService _idmThonXomService;
        public static IdmThonXomService IdmThonXomService => _idmThonXomService ??
                                                              (_idmThonXomService = FX.Core.IoC.Resolve<IdmThonXomService>());

        private static IdmXaService _idmXaService;
        public static IdmXaService IdmXaService => _idmXaService ??
                                                   (_idmXaService = FX.Core.IoC.Resolve<IdmXaService>());

        private static IdmHuyenService _idmHuyenService;
        public static IdmHuyenService IdmHuyenService => _idmHuyenService ??
                                                         (_idmHuyenService = FX.Core.IoC.Resolve<IdmHuyenService>());

        /// <summary>
        /// The province, type, direction-group and bank services are not touched by the static
        /// constructor. Each is resolved only when its property is first read, and the ??= pattern
        /// stores the result for later reads.
        /// </summary>
        private static IdmTinhService _idmTinhService;
        public static IdmTinhService IdmTinhService => _idmTinhService ??
                                                       (_idmTinhService = FX.Core.IoC.Resolve<IdmTinhService>());

        private static IdmLoaiService _idmLoaiService;
        public static IdmLoaiService IdmLoaiService => _idmLoaiService ??
                                                       (_idmLoaiService = FX.Core.IoC.Resolve<IdmLoaiService>());

        private static IdmNhomHuongService _idmNhomHuongService;
        public static IdmNhomHuongService IdmNhomHuongService => _idmNhomHuongService ??
                                                                 (_idmNhomHuongService = FX.Core.IoC.Resolve<IdmNhomHuongService>());

        private static IdmNganHangService _idmNganHangService;
        public static IdmNganHangService IdmNganHangService => _idmNganHangService ??
                                                               (_idmNganHangService = FX.Core.IoC.Resolve<IdmNganHangService>());
    }
}
