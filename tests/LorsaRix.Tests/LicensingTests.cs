/*
 * Tests LicensingLibrary's trial bookkeeping, and its nag and registration forms, against the
 * current user's registry. Each instance uses a fresh product code, so its registry key is its
 * own, and Dispose deletes that key. AfterTheTrial and WithoutUrlHandler are shared helpers: other
 * test classes call them to run code with an ended trial or without any program that opens web
 * addresses.
 */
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
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes.
        /// </summary>
        private readonly string strProductCode = "Test-" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            // Passing false means no exception is thrown when a test never created the key.
            Registry.CurrentUser.DeleteSubKeyTree(LicensingLibrary.REGISTRY_KEY + strProductCode, false);
        }

        private LicensingLibrary NewLicense()
        {
            return new LicensingLibrary(strProductCode, "lorsaRix Test", "http://localhost", string.Empty, string.Empty) { TrialDays = 14 };
        }

        private void RecordFirstStart(DateTime dtmFirst)
        {
            // Writes a four-digit year, month and day, whatever the machine's culture is.
            RecordFirstStart(dtmFirst.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        private void RecordFirstStart(string strFirst)
        {
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(LicensingLibrary.REGISTRY_KEY + strProductCode))
            {
                objKey.SetValue(LicensingLibrary.FIRST_START_VALUE, strFirst);
            }
        }

        [Fact]
        public void FirstStartRecordsTheTrialWithAllDaysLeft()
        {
            // The first check on an empty key records today's date and passes. A second instance
            // reads that date back.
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
            // Ten days used of 14 leaves 14 − 10 = 4.
            Assert.Equal(4, NewLicense().RemainingDays);
            RecordFirstStart(DateTime.Today.AddDays(-14));
            // At 14 days none are left, and the check fails.
            Assert.False(NewLicense().CheckLicense());
            Assert.Contains("over", NewLicense().AdditionalInfo);
            // A first start dated in the future fails, and so does a value that isn't a date.
            RecordFirstStart(DateTime.Today.AddDays(30));
            Assert.False(NewLicense().CheckLicense());
            RecordFirstStart("garbled");
            Assert.False(NewLicense().CheckLicense());
        }

        [Fact]
        public void BuyNowThatCannotOpenTheSiteIsReportedAndTheNagStays()
        {
            using (frmNag frm = new frmNag(NewLicense(), "http://localhost/buy"))
            {
                frm.Show();
                string strReport = "";
                // With no URL handler, opening the buy link fails. The error dialog's text is
                // captured, and the nag must not be disposed.
                WithoutUrlHandler(() => FormDriver.Answer(() => FormDriver.Find<Button>(frm, b => b.Text.Replace("&", "") == "Buy Now").PerformClick(),
                    frmError => { strReport = FormDriver.AllText(frmError); frmError.Close(); }));
                Assert.NotEqual("", strReport.Trim());
                Assert.False(frm.IsDisposed);
            }
        }

        /// <summary>
        /// Runs an action with the program's trial over: its first start recorded 30 days ago.
        /// </summary>
        public static void AfterTheTrial(string strProgramCode, Action subAction)
        {
            string strKey = LicensingLibrary.REGISTRY_KEY + strProgramCode;
            using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(strKey))
            {
                // Writes the same date format that RecordFirstStart uses, set 30 days back.
                objKey.SetValue(LicensingLibrary.FIRST_START_VALUE, DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            try
            {
                subAction();
            }
            finally
            {
                // The key was just created, so deleting it without the missing-key flag doesn't
                // throw.
                Registry.CurrentUser.DeleteSubKeyTree(strKey);
            }
        }

        /// <summary>
        /// Runs an action where no program opens a web address.
        /// </summary>
        public static void WithoutUrlHandler(Action subAction)
        {
            string strPath = Environment.GetEnvironmentVariable("PATH");
            // With PATH pointing to a missing directory, no helper program can be found by name.
            // The finally block restores PATH even if the action throws.
            Environment.SetEnvironmentVariable("PATH", "/nonexistent");
            try
            {
                subAction();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", strPath);
            }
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
                // A made-up key is rejected with this message, and the licence stays unregistered.
                Assert.Equal("Invalid License Information!", frm.Controls["lblMessage"].Text);
            }
            Assert.False(objLicense.LicensedUser);
        }
    }
}
