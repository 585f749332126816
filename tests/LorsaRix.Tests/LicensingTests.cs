using System;
using System.Globalization;
using System.Windows.Forms;
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using Microsoft.Win32;
using Xunit;

namespace LorsaRix.Tests
{
    public class LicensingTests : IDisposable
    {
        private readonly string strProductCode = "Test-" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(LicensingLibrary.REGISTRY_KEY + strProductCode, false);
        }

        private LicensingLibrary NewLicense()
        {
            return new LicensingLibrary(strProductCode, "lorsaRix Test", "http://localhost", string.Empty, string.Empty) { TrialDays = 14 };
        }

        private void RecordFirstStart(DateTime dtmFirst)
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(LicensingLibrary.REGISTRY_KEY + strProductCode))
            {
                objKey.SetValue(LicensingLibrary.FIRST_START_VALUE, dtmFirst.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void FirstStartRecordsTheTrialWithAllDaysLeft()
        {
            Assert.True(NewLicense().CheckLicense());
            LicensingLibrary objLater = NewLicense();
            Assert.Equal(DateTime.Today, objLater.FirstStart);
            Assert.Equal(14, objLater.RemainingDays);
            Assert.False(objLater.LicensedUser);
            Assert.Contains("14 of 14 days left", objLater.AdditionalInfo);
        }

        [Fact]
        public void TrialEndsAfterTrialDaysAndNoRecordedDatePassesIt()
        {
            RecordFirstStart(DateTime.Today.AddDays(-10));
            Assert.Equal(4, NewLicense().RemainingDays);
            RecordFirstStart(DateTime.Today.AddDays(-14));
            Assert.False(NewLicense().CheckLicense());
            Assert.Contains("over", NewLicense().AdditionalInfo);
            RecordFirstStart(DateTime.Today.AddDays(30));
            Assert.False(NewLicense().CheckLicense());
        }

        [Fact]
        public void KeyEnteredInRegistrationIsRefused()
        {
            LicensingLibrary objLicense = NewLicense();
            using (frmRegistration frm = new frmRegistration(objLicense))
            {
                frm.Show();
                frm.Controls["txtEmail"].Text = "user@example.com";
                frm.Controls["txtKey"].Text = "AAAA-BBBB-CCCC-DDDD";
                ((Button)frm.Controls["cmdRegister"]).PerformClick();
                Assert.Equal("Invalid License Information!", frm.Controls["lblMessage"].Text);
            }
            Assert.False(objLicense.LicensedUser);
        }
    }
}
