/*
 * Opens the household look-up screen with two employees inside LookupFixture's client domain, so
 * its gateway calls go to the fixture's local gateway, whose only insured record matches the first
 * employee. The screen builds one look-up row per employee, read here through its private
 * lstViewTraCuu list. GetKQTraCuu then returns either the insured number on record or the screen's
 * not-found text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JALRERO;
using JALRERO.Core595.Model;
using Xunit;

namespace Security.Tests.Registration
{
    /// <summary>
    /// The household look-up FTraCuuHoGiaDinh, opened with employees as a declaration screen opens it, asks the stand-in
    /// gateway (LookupFixture's records) for each one's insured number.
    /// </summary>
    public class HouseholdLookupTests : IClassFixture<LookupFixture>
    {
        private readonly LookupFixture lookups;

        public HouseholdLookupTests(LookupFixture lookups)
        {
            this.lookups = lookups;
        }

        [Fact]
        public void EachEmployee_GetsTheInsuredNumberOnRecordOrTheScreensMessage()
        {
            // The body captures nothing, so the delegate can be run in the other domain.
            lookups.Run(() =>
            {
                var employees = new List<NsLaoDongModel>
                {
                    // birth place empty: the screen takes the permanent address instead
                    new NsLaoDongModel { HoTen = "Nguyễn Văn An", NgaySinh = "01/02/1990", GioiTinh = 1, Matinh_NN = "01", Mahuyen_NN = "001", Maxa_NN = "00001" },
                    new NsLaoDongModel { HoTen = "Trần Thị Bình", NgaySinh = "01/02/1990", GioiTinh = 0, Matinh_KS = "01", Mahuyen_KS = "001", Maxa_KS = "00001" }
                };
                using (var screen = new FTraCuuHoGiaDinh(employees))
                {
                    // The rows are private to the screen, so they are read by reflection.
                    var rows = (List<TraCuuHoGiaDinhViewModel>)typeof(FTraCuuHoGiaDinh)
                        .GetField("lstViewTraCuu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                    Assert.Equal(2, rows.Count);
                    // The first row's birth-place province is filled from the permanent-address
                    // fields.
                    Assert.Equal("01", rows[0].Matinh_KS);

                    bool found;
                    // This row matches the record: the number comes back and found is true.
                    Assert.Equal("0123456789", screen.GetKQTraCuu(rows[0], true, out found));
                    Assert.True(found);
                    // No record matches this row, so the screen's message comes back and found is
                    // false.
                    Assert.Equal("Không tìm thấy!", screen.GetKQTraCuu(rows[1], true, out found));
                    Assert.False(found);
                }
            });
        }
    }
}
